/*
 * Contract keyed by web method name: a generic fetch that keeps status fields, a file fetch that
 * yields only counts and payload, and an object-to-list conversion.
 */
using System.Collections.Generic;
using QualaTec.Auth.Contract.Models;
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;

namespace QualaTec.Auth.Contract.SharedInterfaces
{
    public interface ISharedErpRequestService
    {
        ErpFetchData<T> GetData<T>(string webMethod);
        ErpFetchDataResult<FileContract> GetFileData(string webMethod);
        List<T> ConvertDynamicToListJson<T>(object data);
    }
}
