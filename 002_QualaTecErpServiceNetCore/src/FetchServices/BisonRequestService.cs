/*
 * Downloads data synchronously from a URL over HTTP and wraps it in a fetch-result envelope. For
 * files, the raw response bytes go into a single-row FetchData. For JSON calls, the body is read
 * as text and deserialized into BisonFetchData<T> through the injected converter. When the JSON
 * shape doesn't fit T, the envelope is rebuilt from a dynamic parse and deserialized again. Each
 * result that deserializes goes through CheckResponseForErrors, which turns success=false into a
 * BisonException.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Net;
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using QualaTec.Erp.Service.Data;
using QualaTec.Erp.Service._SharedInterfaces;

namespace QualaTec.Erp.Service.FetchServices
{
    public class BisonRequestService : IBisonRequestService
    {
        private readonly IConfigJsonConverter _configJsonConverter;

        public BisonRequestService(IConfigJsonConverter configJsonConverter)
        {
            _configJsonConverter = configJsonConverter;
        }

        public FetchData<FileContract> GetFileData(string webMethod)
        {
            WebRequest req = WebRequest.Create(webMethod);

            HttpWebResponse response = (HttpWebResponse) req.GetResponse();

            byte[] data = null;

            using (Stream input = response.GetResponseStream())
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    int read = 0;

                    // The body is copied in 1024-byte chunks until Read returns 0 at end of
                    // stream. Only the bytes actually read are written, so a short final chunk
                    // adds no padding.
                    do
                    {
                        byte[] buffer = new byte[1024];
                        read = input.Read(buffer, 0, 1024);

                        ms.Write(buffer, 0, read);

                    } while (input.CanRead && read > 0);

                    data = ms.ToArray();
                }
            }


            // The whole body is one file, so COUNT and NbrOfRows are fixed at 1.
            return new FetchData<FileContract>()
            {
                data = new FileContract
                {
                    Bytes = data,
                },
                COUNT = 1,
                NbrOfRows = 1
            };
        }


        public BisonFetchData<T> GetData<T>(string webMethod)
        {
            WebRequest request = WebRequest.Create(webMethod);
            request.ContentType = "application/json; charset=utf-8";

            HttpWebResponse response = (HttpWebResponse)request.GetResponse();

            string text;

            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
            {
                text = sr.ReadToEnd();
            }

            // Er det Json objekt er en liste?
            if (typeof(T).IsGenericType || typeof(T).IsArray)
            {

                // This is the collection branch. Any generic type counts here, not just lists, and
                // so does any array.
                try
                {
                    BisonFetchData<T> result =_configJsonConverter.DeserializeObject<BisonFetchData<T>>(text);
                    CheckResponseForErrors(result, webMethod);

                    if (result.data == null)
                    {                        
                        // A null data field becomes an empty value: a zero-length array for array
                        // types, or an instance from the parameterless constructor for generic
                        // types. Callers therefore get an empty collection instead of null.
                        result.data = typeof(T).IsArray ? (T)(object)Array.CreateInstance(typeof(T).GetElementType(), 0) : (T)Activator.CreateInstance(typeof(T));
                    }


                    return result;
                }
                catch (BisonException e)
                {

                    // Error responses are rethrown here so the general catch below never mistakes
                    // them for a shape mismatch.
                    throw e;
                }
                catch (Exception e)
                {

                    // This matches the deserializer's message prefix for a JSON object found where
                    // a list was expected. The single object is wrapped as a one-element array, so
                    // data:{...} becomes data:[{...}]. The rebuilt envelope is then serialized and
                    // deserialized again.
                    if (e.Message.StartsWith("Cannot deserialize the current JSON object"))
                    {
                        dynamic json = _configJsonConverter.DeserializeObject<dynamic>(text);

                        dynamic newJson = new
                        {
                            success = json.success,
                            message = json.message,
                            errorId = json.errorId,
                            warning = json.warning,
                            count = json.COUNT,
                            NbrOfRows = (json.NbrOfRows == null) ? 1 : json.NbrOfRows,
                            data = new[] { json.data },
                        };

                        BisonFetchData<T> result = _configJsonConverter.DeserializeObject<BisonFetchData<T>>(_configJsonConverter.SerializeObject(newJson));

                        CheckResponseForErrors(result, webMethod);

                        return result;
                    }
                    // Any other failure propagates unchanged.
                    throw e;
                }


            }
            // For a non-collection T, the text is deserialized directly.
            try
            {
                BisonFetchData<T> result = _configJsonConverter.DeserializeObject<BisonFetchData<T>>(text);

                CheckResponseForErrors(result, webMethod);

                return result;
            }
            catch (BisonException e)
            {

                throw e;
            }
            catch (Exception e)
            {

                // This handles the opposite mismatch, where data is a JSON array but T is a single
                // item. Only the first element is kept, and count becomes 1. The shorter prefix
                // here matches more deserializer messages than the one in the collection branch.
                if (e.Message.StartsWith("Cannot deserialize the current JSON"))
                {
                    dynamic json = _configJsonConverter.DeserializeObject<dynamic>(text);

                    dynamic newJson = new
                    {
                        success = json.success,
                        message = json.message,
                        errorId = json.errorId,
                        warning = json.warning,
                        count = 1,
                        NbrOfRows = (json.NbrOfRows == null) ? 1 : json.NbrOfRows,
                        data = json.data[0],
                    };

                    BisonFetchData<T> result = _configJsonConverter.DeserializeObject<BisonFetchData<T>>(_configJsonConverter.SerializeObject(newJson));
                    CheckResponseForErrors(result, webMethod);

                    return result;
                }
                throw e;
            }
        }

        /// <summary>
        /// Only a response with success=false throws. The URL and the server message, if it is
        /// non-empty, go into the exception.
        /// </summary>
        void CheckResponseForErrors<T>(BisonFetchData<T> data, string url)
        {
            if (!data.success)
            {
                List<string> listOfMessages = new List<string>();

                if (!string.IsNullOrEmpty(data.message))
                {
                    listOfMessages.Add(data.message);
                }

                // Argument {1} is the URL and {0} the newline. A url "GetItems" with message "Not
                // found" gives "Error when using request method: 'GetItems'" plus a newline plus
                // "Not found". The exception's second argument is the message with its newlines
                // removed.
                string sendMessage=String.Format("Error when using request method: \'{1}\'{0}", Environment.NewLine, url);
                throw new BisonException(sendMessage + string.Join(", ",listOfMessages), string.Join(", ", listOfMessages).Replace(Environment.NewLine, string.Empty), url);
            }
        }

    }
}
