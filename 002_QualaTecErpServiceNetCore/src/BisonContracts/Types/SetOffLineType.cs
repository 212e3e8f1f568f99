/*
 * Line kinds from 0 to 5; NoFilter is -1 and ErrorNotImplemented is -99, below the regular codes.
 */
namespace QualaTec.Erp.Service.BisonContracts.Types
{
    public enum SetOffLineType
    {
        ErrorNotImplemented = -99,
        NoFilter = -1,
        None = 0,
        Fee = 1,
        Freight = 2,
        Expense = 3,
        Market = 4,
        MarketDontShow = 5
    };
}
