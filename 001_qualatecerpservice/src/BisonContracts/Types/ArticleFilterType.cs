namespace QualaTec.Erp.Service.BisonContracts.Types
{
    /// <summary>
    /// All is 0 and therefore the default value of this enum.
    /// </summary>
    public enum ArticleFilterType
    {
        /// <summary>
        /// Article.Salgsanvisning = 1, both primary and secondary articles
        /// </summary>
        All = 0,
    
        /// <summary>
        /// Article.Salgsanvisning = 1
        /// </summary>
        Articles = 1,
    
        /// <summary>
        /// Article.Salgsanvisning = 2
        /// </summary>
        AlternativeArticles = 2,
    }
}
