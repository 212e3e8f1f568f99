/*
 * Wraps one quality PDF date: the constructor passes DATE through ConvertBisonDateToDateTime and
 * stores the result in Date without any further check.
 */
using System;
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Documents
{
    public class QualityPdfDocumentDateContract
    {
        public QualityPdfDocumentDateContract(QualityPdfDocumentDateBisonContract bisonContract)
        {
            Date = bisonContract.DATE.ConvertBisonDateToDateTime();
        }

        /// <summary>
        /// Throws unless isUsedOnlyForTesting is true, so calling it with no argument always fails.
        /// </summary>
        public QualityPdfDocumentDateContract(bool isUsedOnlyForTesting = false)
        {
            if( !isUsedOnlyForTesting ) throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public DateTime Date { get; set; }
    }
}
