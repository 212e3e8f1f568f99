namespace QualaTec.Erp.Service.PostServices
{
    public interface ISendDataService
    {
        object PostData(string webService, string method, string xmlString);
        ResponseData PostBodyData(string webService, string method, string xmlString);
        object PostBodyDataJson(string webService, string method, string xmlString);
    }
}
