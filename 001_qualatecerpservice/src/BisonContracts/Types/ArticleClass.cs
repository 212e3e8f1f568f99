/*
 * Article classes, with None as the zero value that any unset field takes.
 */
namespace QualaTec.Erp.Service.BisonContracts.Types
{
    public enum ArticleClass
    {
        None = 0,
        WarehouseClass = 1,
    }
}
