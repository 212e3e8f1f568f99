/*
 * None is -1, so an uninitialised SalesRowStatus defaults to Active (0), not None.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public enum SalesRowStatus
    {
        None = -1,
        Active = 0,
        Deleted = 9
    }
}
