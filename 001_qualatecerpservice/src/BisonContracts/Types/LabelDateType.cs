/*
 * Label date kinds 1 to 5; None is 0 and ErrorNotImplemented -99, so the default value is None.
 */
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Types
{
    public enum LabelDateType
    {
        ErrorNotImplemented = -99,
        None = 0,
        PackingDay = 1,
        BestBefore = 2,
        YearDay = 3,
        WeekDay = 4,
        WeekDayReduceDay = 5,
    }
}
