/*
 * Defines two quality PDF document fixtures with fixed shipment dates one day apart and
 * consecutive document numbers. These dates do not depend on the current day, unlike the other
 * fixtures, and the date fixtures take their values from them.
 */
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using System;
using System.Collections.Generic;

namespace QualaTec.Erp.Service.TestData
{
    public class TestQualityPdfDocuments
    {
        public static QualityPdfDocumentContract SolriliaOctoberFirst = new QualityPdfDocumentContract(true)
        {
            ShipmentDate  = new DateTime(2018, 10, 1),
            DocumentNo = "1234567890"
        };
        public static QualityPdfDocumentContract SolriliaOctoberSecond = new QualityPdfDocumentContract(true)
        {            
            ShipmentDate  = new DateTime(2018, 10, 2),
            DocumentNo = "1234567891"
        };

        /// <summary>
        /// Builds a fresh list on each call with both documents, earlier shipment first.
        /// </summary>
        public static List<QualityPdfDocumentContract> GetAll()
        {
            return new List<QualityPdfDocumentContract>()
            {
                SolriliaOctoberFirst,
                SolriliaOctoberSecond
            };
        }
    }
}
