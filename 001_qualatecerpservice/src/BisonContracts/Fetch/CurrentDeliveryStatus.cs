/*
 * Delivery status codes: Active is stored as 0 and Canceled as 9, not consecutively.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch
{
    public enum CurrentDeliveryStatus
    {
        Active = 0,
        Canceled = 9,
    }
}
