/*
 * Pallet status codes 1 to 3; no member has the value 0.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Label
{
    public enum ProducePalletStatus
    {
        Storage = 1,
        Delivered = 2,
        Removed = 3,
    }
}
