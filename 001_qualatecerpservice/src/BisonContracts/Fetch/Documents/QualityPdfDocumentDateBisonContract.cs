/*
 * Holds the single int Bison date field DATE for a quality PDF.
 */
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Documents
{
    public class QualityPdfDocumentDateBisonContract
    {
        public int DATE { get; set; }
    }
}
