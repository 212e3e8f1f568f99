/*
 * Order origins 1 to 3, plus NoFilter -1, None 0 and ErrorNotImplemented -99.
 */
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Types
{
    public enum OrderOriginType
    {
        ErrorNotImplemented = -99,
        NoFilter = -1,
        None = 0,
        Bison = 1,
        WebOrder = 2,
        CentralOrderBison = 3,
    }
}
