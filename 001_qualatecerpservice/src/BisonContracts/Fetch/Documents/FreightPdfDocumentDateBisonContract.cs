/*
 * Holds only the int Bison date SHIPD of a freight PDF document.
 */
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Documents
{
    public class FreightPdfDocumentDateBisonContract
    {
        public int SHIPD { get; set; }
    }
}
