/*
 * Checks the quality-document reads of the fetch service against ERP data served by ErpStandIn:
 * the list of document dates for a vendor, the documents for one vendor and date, and the PDF
 * bytes of one document. The second test shows that when only the WEB3800 table is present, the
 * date read throws SharedApiException.
 */
using System;
using System.Linq;
using System.Text;
using QualaTec.Auth.Contract;
using QualaTec.Erp.Service.FetchServices.Filters;
using Xunit;

namespace QualaTec.Erp.Service.Tests
{
    public class QualityDocumentTests
    {
        private const string Data = """
        {
          "WEB3800/listdat": [ { "LNR": "1", "DATE": 20240105 }, { "LNR": "2", "DATE": 20240106 } ],
          "WEB3800": [
            { "QCID": "Q1", "CDAT": 20240105, "DAT": 20240105, "LNR": "1", "AID": "A1", "BEN": "Apple", "FILE": "JVBERi0xLjQ=" },
            { "QCID": "Q2", "CDAT": 20240105, "DAT": 20240105, "LNR": "2", "AID": "A2", "BEN": "Pear" },
            { "QCID": "Q3", "CDAT": 20240106, "DAT": 20240106, "LNR": "1", "AID": "A3", "BEN": "Plum" } ]
        }
        """;

        [Fact]
        public void QualityDocumentDatesListAndPdfBytes()
        {
            using var erp = new ErpStandIn(Data);

            // Vendor 1 has one WEB3800/listdat row, dated 20240105, so exactly one date comes back
            // even though WEB3800 holds vendor 1 documents on two days. The dates therefore come
            // from the listdat entries, with the yyyyMMdd integer read as a date.
            var dates = erp.Fetch.GetQualityPdfDocumentDates(null, new QualityPdfDocumentDateFilter { VendorId = "1" }).data;
            Assert.Equal(new DateTime(2024, 1, 5), dates.Single().Date);

            // Filtering on vendor 1 and 5 January leaves only Q1, because Q2 belongs to vendor 2
            // and Q3 is dated the 6th.
            var doc = erp.Fetch.GetQualityPdfDocuments(null, new QualityPdfDocumentFilter { VendorId = "1", Date = new DateTime(2024, 1, 5) }).data.Single();
            Assert.Equal(("Q1", "A1", "Apple", new DateTime(2024, 1, 5)), (doc.DocumentNo, doc.ArticleId, doc.ArticleDescription, doc.ShipmentDate));

            // The FILE field is base64, and the returned Bytes are expected to read as a PDF
            // header.
            Assert.Equal("%PDF-1.4", Encoding.ASCII.GetString(erp.Fetch.GetQualityPdfBytes("1", "Q1").data.Bytes));
            // An empty document number throws ArgumentException.
            Assert.Throws<ArgumentException>(() => erp.Fetch.GetQualityPdfBytes("1", ""));
        }

        [Fact]
        public void QualityDocumentDatesErrorReplyIsSharedApiException()
        {
            using var erp = new ErpStandIn("""{ "WEB3800": [] }""");
            Assert.Throws<SharedApiException>(() => erp.Fetch.GetQualityPdfDocumentDates());
        }
    }
}
