/*
 * Wraps a single freight PDF date: the constructor converts SHIPD with ConvertBisonDateToDateTime
 * into Date, and whatever that helper returns is stored unchanged.
 */
using System;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Documents
{
    public class FreightPdfDocumentDateContract
    {
        public FreightPdfDocumentDateContract(FreightPdfDocumentDateBisonContract bisonContract)
        {
            Date = bisonContract.SHIPD.ConvertBisonDateToDateTime();
        }

        /// <summary>
        /// Throws unless called with true, so a call with no argument always fails.
        /// </summary>
        public FreightPdfDocumentDateContract(bool isUsedOnlyForTesting = false)
        {
            if( !isUsedOnlyForTesting ) throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public DateTime Date { get; set; }
    }
}
