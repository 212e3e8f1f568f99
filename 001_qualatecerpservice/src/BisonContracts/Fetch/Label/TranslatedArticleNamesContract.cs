/*
 * Wraps one translated article name: AID becomes ArticleId, SPRK becomes ErpLanguageString and AB1
 * becomes TranslatedArticleName, copied without conversion.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class TranslatedArticleNamesContract
    {
        public TranslatedArticleNamesContract(TranslatedArticleNamesBisonContract bisonContract)
        {
            ArticleId = bisonContract.AID;
            ErpLanguageString = bisonContract.SPRK;
            TranslatedArticleName = bisonContract.AB1;
        }

        /// <summary>
        /// With no argument the constructor throws; tests pass true to get an instance whose three
        /// strings are null.
        /// </summary>
        public TranslatedArticleNamesContract(bool isUsedOnlyForTesting = false)
        {
            if( !isUsedOnlyForTesting ) throw new Exception("Can't use empty constructor. \r\nOnly used with BisonContract or for testing purpose!");
        }

        public string ArticleId { get; set; }
        public string ErpLanguageString { get; set; }
        public string TranslatedArticleName { get; set; }
    }
}
