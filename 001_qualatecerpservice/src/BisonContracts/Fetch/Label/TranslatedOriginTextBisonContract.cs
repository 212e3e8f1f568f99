/*
 * Carries one translated text record from the Bison service; the TranslatedOriginTextContract
 * constructor copies its four fields into descriptively named properties.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class TranslatedOriginTextBisonContract
    {
        public string LANG { get; set; }
        public string APP { get; set; }
        /// <summary>
        /// KOD becomes LanguageCode, while LANG becomes ErpLanguageString.
        /// </summary>
        public string KOD { get; set; }
        public string TXT { get; set; }
    }
}
