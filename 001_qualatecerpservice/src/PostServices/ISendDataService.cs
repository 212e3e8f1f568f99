// ReSharper disable once CheckNamespace
namespace QualaTec.Erp.Service.PostServices
{
    public interface ISendDataService
    {
        /// <summary>
        /// Returns dynamic, so members of the result are resolved only at run time.
        /// </summary>
        dynamic PostData(string webService, string method, string xmlString);

        /// <summary>
        /// Same inputs as PostData but gives a typed ResponseData result.
        /// </summary>
        ResponseData PostBodyData(string webService, string method, string xmlString);

        dynamic PostBodyDataJson(string webService, string method, string xmlString);
    }
}
