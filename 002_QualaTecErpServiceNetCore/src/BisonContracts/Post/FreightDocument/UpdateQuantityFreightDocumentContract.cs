/*
 * Freight-document quantity update: a caller-facing contract with pallet counts and a Bison record
 * that copies them into PLN, ANTEUR, ANTGREY, ANTTRUCK and LNR for XML serialization under a
 * Record root. The quantities stay decimal end to end, with no rounding.
 */
using System.Xml.Serialization;

namespace QualaTec.Erp.Service.BisonContracts.Post.FreightDocument
{
    public class UpdateQuantityFreightDocumentContract
    {
        public string DocumentNumber { get; set; }
        public decimal QtyEurPallets { get; set; }
        public decimal QtyGreyPlasticPallets { get; set; }
        public decimal QtyPalletsOnTruck { get; set; }
        public string VendorId { get; set; }
    }

    /// <summary>
    /// XmlSerializer names the root element Record instead of the class name.
    /// </summary>
    [XmlRoot("Record")]
    public class UpdateQuantityFreightDocumentBisonContract
    {
        /// <summary>
        /// Parameterless constructor needed by XmlSerializer.
        /// </summary>
        public UpdateQuantityFreightDocumentBisonContract() { }

        public UpdateQuantityFreightDocumentBisonContract (UpdateQuantityFreightDocumentContract contract)
        {
            PLN = contract.DocumentNumber;
            ANTEUR = contract.QtyEurPallets;
            ANTGREY = contract.QtyGreyPlasticPallets;
            ANTTRUCK = contract.QtyPalletsOnTruck;
            LNR = contract.VendorId;
        }

        public string LNR { get; set; }
        public string PLN { get; set; }
        public decimal ANTEUR { get; set; }
        public decimal ANTGREY { get; set; }
        public decimal ANTTRUCK { get; set; }
    }
}
