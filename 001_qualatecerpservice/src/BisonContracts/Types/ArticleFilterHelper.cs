/*
 * Maps each article filter choice to a fixed code string: ALLA, ART or ALT_ART. Any other value,
 * such as an arbitrary integer cast to the enum, throws ArgumentOutOfRangeException instead of
 * returning a fallback, so a new enum member needs its own case here.
 */
using System;

namespace QualaTec.Erp.Service.BisonContracts.Types
{
    public static class ArticleFilterHelper
    {
        public static string GetArticleFilterTypeString(ArticleFilterType articleFilterType)
        {
            string returnValue;
            switch (articleFilterType)
            {
                case ArticleFilterType.All:
                    returnValue = "ALLA";
                    break;
                case ArticleFilterType.Articles:
                    returnValue = "ART";
                    break;
                case ArticleFilterType.AlternativeArticles:
                    returnValue = "ALT_ART";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("articleFilterType", articleFilterType, null);
            }

            return returnValue;
        }
    }
}
