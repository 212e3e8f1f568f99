/*
 * Sort direction; Asc is 0, so default(SortTypes) sorts ascending.
 */
namespace QualaTec.Erp.Service.Data
{
    public enum SortTypes
    {
        Asc = 0,
        Desc = 1
    }
}
