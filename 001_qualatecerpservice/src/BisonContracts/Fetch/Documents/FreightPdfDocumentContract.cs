/*
 * Turns a FreightPdfDocumentBisonContract into a freight PDF document: PLN becomes DocumentNo,
 * TONAM becomes ShipToName, and the int SHIPD goes through ConvertBisonDateToDateTime into
 * ShipmentDate.
 */
using System;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Documents
{
    public class FreightPdfDocumentContract
    {
        public FreightPdfDocumentContract(FreightPdfDocumentBisonContract bisonContract)
        {
            DocumentNo = bisonContract.PLN;
            ShipmentDate = bisonContract.SHIPD.ConvertBisonDateToDateTime();
            ShipToName = bisonContract.TONAM;
        }

        /// <summary>
        /// Only an explicit true avoids the exception; the default false makes new
        /// FreightPdfDocumentContract() throw.
        /// </summary>
        public FreightPdfDocumentContract(bool isUsedOnlyForTesting = false)
        {
            if( !isUsedOnlyForTesting ) throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public string DocumentNo { get; set; }
        public DateTime ShipmentDate { get; set; }
        public string ShipToName { get; set; }
    }
}
