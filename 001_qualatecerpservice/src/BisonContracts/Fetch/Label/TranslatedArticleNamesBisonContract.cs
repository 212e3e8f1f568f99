/*
 * Raw translated article name row: AID, SPRK and AB1, all strings.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public class TranslatedArticleNamesBisonContract
    {
        public string AID { get; set; }
        public string SPRK { get; set; }
        public string AB1 { get; set; }
    }
}
