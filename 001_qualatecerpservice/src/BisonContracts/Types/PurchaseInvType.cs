/*
 * None is 0, so a default PurchaseInvType is neither Invoice nor Credit.
 */
namespace QualaTec.Erp.Service.BisonContracts.Types
{
    public enum PurchaseInvType
    {
        None = 0,
        Invoice = 1,
        Credit = 2,
    }
}
