/*
 * Contract for converting a list or a single object to an XML string; both removal flags default
 * to true.
 */
using System.Collections.Generic;

namespace QualaTec.Auth.Contract.SharedInterfaces
{
    public interface ISharedXmlHelper
    {
        string ConvertListfObjectsToXmlString<T>(IList<T> objs);
        string ConvertObjectToXmlString<T>(object obj, bool removeRootRecord = true, bool removeRecord = true);
    }
}
