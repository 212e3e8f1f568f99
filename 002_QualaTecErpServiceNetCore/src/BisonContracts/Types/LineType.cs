/*
 * Enumeration whose single member, Item, has the explicit value 2.
 */
namespace QualaTec.Erp.Service.BisonContracts.Types
{
    public enum LineType
    {
        Item = 2
    }
}
