/*
 * Fetches by web method name: GetData returns the raw envelope, and GetFileData returns file bytes
 * already wrapped in FetchData.
 */
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using QualaTec.Erp.Service.Data;

// ReSharper disable once CheckNamespace
namespace QualaTec.Erp.Service.FetchServices
{
    public interface IBisonRequestService
    {
        BisonFetchData<T> GetData<T>(string webMethod);

        FetchData<FileContract> GetFileData(string webMethod);
    }
}
