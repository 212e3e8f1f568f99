/*
 * Order type codes 1 to 4, with None as 0 and therefore the default.
 */
namespace QualaTec.Erp.Service.BisonContracts.Post
{
    public enum BisonOrderType
    {
// ReSharper disable once InconsistentNaming
        None = 0,
        ET = 1,
        ED = 2,
        KO = 3,
        IL = 4
    }
}
