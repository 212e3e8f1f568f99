/*
 * Carries a freight document line number to Bison: the converting constructor copies LineNumber
 * into RRN, and the record serializes under the root element Record.
 */
using System.Xml.Serialization;

namespace QualaTec.Erp.Service.BisonContracts.Post.FreightDocument
{
    public class DeleteFreightDocumentLineContract
    {
        public int LineNumber { get; set; }
    }

    [XmlRoot("Record")]
    public class DeleteFreightDocumentLineBisonContract
    {
        public DeleteFreightDocumentLineBisonContract()
        {

        }

        public DeleteFreightDocumentLineBisonContract(DeleteFreightDocumentLineContract contract)
        {
            RRN = contract.LineNumber;
        }

        public int RRN { get; set; }
    }
}
