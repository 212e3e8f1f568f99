/*
 * Company codes 1 and 2 with None at -1, so default(CompanyType), which is 0, matches no member.
 */
namespace QualaTec.Erp.Service.BisonContracts.Fetch.Sync
{
    public enum CompanyType
    {
        None = -1,
        QualaTec = 1,
        MiriTec = 2
    }
}
