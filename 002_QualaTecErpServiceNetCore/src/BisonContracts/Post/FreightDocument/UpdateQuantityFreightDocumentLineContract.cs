/*
 * Freight-document line quantity update: the caller's line number and decimal quantity are copied
 * into RRN and ANTK on a Bison record, which is serialized as XML under a Record root.
 */
using System.Xml.Serialization;

namespace QualaTec.Erp.Service.BisonContracts.Post.FreightDocument
{
    public class UpdateQuantityFreightDocumentLineContract
    {
        public int LineNumber { get; set; }
        public decimal LineQuantity { get; set; }
    }

    [XmlRoot("Record")]
    public class UpdateQuantityFreightDocumentLineBisonContract
    {
        public UpdateQuantityFreightDocumentLineBisonContract() { }

        /// <summary>
        /// Two-field copy with no checks; a null contract throws NullReferenceException.
        /// </summary>
        public UpdateQuantityFreightDocumentLineBisonContract(UpdateQuantityFreightDocumentLineContract contract)
        {
            RRN = contract.LineNumber;
            ANTK = contract.LineQuantity;
        }
        public int RRN { get; set; }
        public decimal ANTK { get; set; }
    }
}
