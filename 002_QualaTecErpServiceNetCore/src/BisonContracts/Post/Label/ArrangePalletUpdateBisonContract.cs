/*
 * Maps a pallet arrangement request onto the Record-rooted Bison shape. Callers fill
 * ArrangePalletUpdateContract, and the converting constructor copies FreightDocumentNumber into
 * PLN, Sscc into SSCC and RowId into ROWID unchanged.
 */
using System.Xml.Serialization;

namespace QualaTec.Erp.Service.BisonContracts.Post.Label
{
    [XmlRoot("Record")]
    public class ArrangePalletUpdateBisonContract
    {
        public string PLN { get; set; }
        public string ROWID { get; set; }
        public string SSCC { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create the type.
        /// </summary>
        public ArrangePalletUpdateBisonContract()
        {
        }

        public ArrangePalletUpdateBisonContract(ArrangePalletUpdateContract contract)
        {
            PLN = contract.FreightDocumentNumber;
            SSCC = contract.Sscc;
            ROWID = contract.RowId;
        }
    }

    public class ArrangePalletUpdateContract
    {
        public string FreightDocumentNumber { get; set; }
        public string Sscc { get; set; }
        public string RowId { get; set; }
    }
}
