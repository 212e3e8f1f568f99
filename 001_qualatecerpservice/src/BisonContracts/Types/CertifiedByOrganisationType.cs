/*
 * Certifying organisation codes 1 to 4, with None at 0 and ErrorNotImplemented at -99 as separate
 * markers.
 */
using QualaTec.Erp.Service.Helpers;

namespace QualaTec.Erp.Service.BisonContracts.Types
{
    public enum CertifiedByOrganisationType
    {
        ErrorNotImplemented = -99,
        None = 0,
        Kiwa = 1,
        Smak = 2,
        Valiguard = 3,
        Other = 4
    }
}
