/*
 * Values skip 2 and 3: Vendor is 1 and InHouse 4, while NoFilter is -1.
 */
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Types
{
    public enum LabelOrderType
    {
        ErrorNotImplemented = -99,
        NoFilter = -1,
        None = 0,
        Vendor = 1,
        InHouse = 4,
    }
}
