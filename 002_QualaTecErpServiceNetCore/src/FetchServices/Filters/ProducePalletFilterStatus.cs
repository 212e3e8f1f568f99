/*
 * Pallet status choices in declaration order: All is 0, Storage 1, Delivered 2, Removed 3.
 */
namespace QualaTec.Erp.Service.FetchServices.Filters
{
    public enum ProducePalletFilterStatus
    {
        All,
        Storage,
        Delivered,
        Removed
    }
}
