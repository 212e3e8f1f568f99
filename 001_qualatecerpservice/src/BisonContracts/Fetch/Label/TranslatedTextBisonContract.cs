/*
 * Raw translated text row with four string fields: LANG, APP, KOD and TXT.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class TranslatedTextBisonContract
    {
        public string LANG { get; set; }
        public string APP { get; set; }
        public string KOD { get; set; }
        public string TXT { get; set; }
    }
}
