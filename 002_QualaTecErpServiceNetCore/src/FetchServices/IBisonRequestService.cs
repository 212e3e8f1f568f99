/*
 * Provides generic access by web method name, returning typed BisonFetchData or file data.
 */
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using QualaTec.Erp.Service.Data;

namespace QualaTec.Erp.Service.FetchServices
{
    public interface IBisonRequestService
    {
        BisonFetchData<T> GetData<T>(string webMethod);
        FetchData<FileContract> GetFileData(string webMethod);
    }
}
