/*
 * Contract with two methods that send a string payload to a named web service and method, both
 * returning ErpResponseData.
 */
using QualaTec.Auth.Contract.Models;

namespace QualaTec.Auth.Contract.SharedInterfaces
{
    public interface ISharedErpSendDataService
    {
        ErpResponseData PostData(string webService, string method, string xmlString);
        ErpResponseData PostBodyDataJson(string webService, string method, string xmlString);
    }
}
