/*
 * Label types, where None is zero, so an unset value reads as None.
 */
namespace QualaTec.Erp.Service.BisonContracts.Types
{
    public enum LabelType
    {
        None = 0,
        Dole = 8,
    }
}
