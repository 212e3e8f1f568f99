/*
 * Wraps one translated text resource: LANG becomes ErpLanguageString, APP becomes
 * RequestedResourceName, KOD becomes LanguageCode and TXT becomes TranslatedResouceText, all
 * strings copied unchanged.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class TranslatedTextContract
    {
        /// <summary>
        /// A null bisonContract throws NullReferenceException at the first property read.
        /// </summary>
        public TranslatedTextContract(TranslatedTextBisonContract bisonContract)
        {
            ErpLanguageString = bisonContract.LANG;
            RequestedResourceName = bisonContract.APP;
            LanguageCode = bisonContract.KOD;
            TranslatedResouceText = bisonContract.TXT;
        }

        /// <summary>
        /// A call without arguments throws; passing true builds an empty instance for tests.
        /// </summary>
        public TranslatedTextContract(bool isUsedOnlyForTesting = false)
        {
            if( !isUsedOnlyForTesting ) throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public string ErpLanguageString { get; set; }
        public string RequestedResourceName { get; set; }
        public string LanguageCode { get; set; }
        public string TranslatedResouceText { get; set; }
    }
}
