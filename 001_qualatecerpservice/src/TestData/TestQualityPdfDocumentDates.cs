/*
 * Supplies quality PDF document date fixtures whose dates are read from the shipment dates of the
 * quality PDF document fixtures, so each date matches a document.
 */
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.TestData
{
    public class TestQualityPdfDocumentDates
    {
        public static QualityPdfDocumentDateContract OctoberFirst = new QualityPdfDocumentDateContract(true)
        {
            Date = TestQualityPdfDocuments.SolriliaOctoberFirst.ShipmentDate
        };
        public static QualityPdfDocumentDateContract OctoberSecond = new QualityPdfDocumentDateContract(true)
        {
            Date = TestQualityPdfDocuments.SolriliaOctoberSecond.ShipmentDate
        };

        /// <summary>
        /// Builds a fresh list on each call holding the two date fixtures, in the same order as the
        /// document fixtures.
        /// </summary>
        public static List<QualityPdfDocumentDateContract> GetAll()
        {
            return new List<QualityPdfDocumentDateContract>()
            {
                OctoberFirst,
                OctoberSecond
            };
        }
    }
}
