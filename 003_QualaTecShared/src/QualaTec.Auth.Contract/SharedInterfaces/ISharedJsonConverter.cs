/*
 * Declares JSON conversion in both directions, plus a string conversion of XML response text.
 */
namespace QualaTec.Auth.Contract.SharedInterfaces
{
    public interface ISharedJsonConverter
    {
        T DeserializeObject<T>(string value);
        string SerializeObject(object value);
        string SerializeXmlResponse(string xmlResponse);
    }
}
