/*
 * Two sort keys, by article id or by date: ArticleId is 0, Date is 1.
 */
namespace QualaTec.Erp.Service.FetchServices.Sorts
{
    public enum PricePerDayAndCultureSort
    {
        ArticleId,
        Date
    }
}
