/*
 * Fetches data from ERP web methods over HTTP and turns the replies into typed results. GetData
 * changes process-wide TLS and Expect-100 settings, reads the whole reply as text and deserializes
 * it into ErpFetchData<T> through the injected JSON converter. It then passes the result to
 * CheckResponseForErrors, which throws SharedApiException when success is false. When the shape of
 * the reply's data does not match T, GetData rebuilds the envelope with the data wrapped or
 * unwrapped and deserializes it again. GetFileData downloads raw bytes into a FileContract, and
 * ConvertDynamicToListJson turns a JSON object or array into a List<T>.
 */
using Newtonsoft.Json.Linq;
using QualaTec.Auth.Contract;
using QualaTec.Auth.Contract.Models;
using QualaTec.Auth.Contract.SharedInterfaces;
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace QualaTec.Shared.SharedImplementations
{
    public class SharedErpRequestService : ISharedErpRequestService
    {
        /// <summary>
        /// Serializer used by every method, except for the JToken parse and the ToObject call in
        /// ConvertDynamicToListJson.
        /// </summary>
        private ISharedJsonConverter _jsonConverter;
        public SharedErpRequestService(ISharedJsonConverter jsonConverter)
        {
            _jsonConverter = jsonConverter;
        }
        /// <summary>
        /// Null input gives an empty list, a JSON object gives a one-element list, and any other
        /// JSON shape is deserialized as a list by the converter.
        /// </summary>
        public List<T> ConvertDynamicToListJson<T>(object data)
        {
            if (data == null)
            {
                return new List<T>();
            }

            // Serializing first lets the JSON shape of the value be inspected whatever its runtime
            // type is.
            string json = _jsonConverter.SerializeObject(data);

            JToken token = JToken.Parse(json);

            if (token.Type == JTokenType.Object)
            {
                // Del är ett JSON-objekt
                Console.WriteLine("Datat är ett JSON-objekt.");
                // ToObject is Newtonsoft's own conversion, not the injected converter.
                T singleObject = token.ToObject<T>();
                return new List<T> { singleObject };
            }
            else if (token.Type == JTokenType.Array)
            {
                // Del är en JSON-array
                Console.WriteLine("Datat är en JSON-array.");
                return _jsonConverter.DeserializeObject<List<T>>(json);
            }
            else
            {
               // Other token kinds, such as a string or number, go through the same list
               // deserialization as arrays.
               return _jsonConverter.DeserializeObject<List<T>>(json);
            }
        }

        /// <summary>
        /// Downloads the response body of the URL as raw bytes; the result always reports COUNT and
        /// NbrOfRows as 1 and gets no success check.
        /// </summary>
        public ErpFetchDataResult<FileContract> GetFileData(string webMethod)
        {
            WebRequest request = WebRequest.Create(webMethod);
            var response = (HttpWebResponse)request.GetResponse();
            byte[] bytes = null;
            using (Stream stream = response.GetResponseStream())
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // Copies the body in 1024-byte chunks until Read returns 0 at the end of the
                    // stream; the final pass writes zero bytes.
                    int count = 0;
                    do
                    {
                        byte[] buf = new byte[1024];
                        count = stream.Read(buf, 0, 1024);
                        ms.Write(buf, 0, count);
                    } while (stream.CanRead && count > 0);
                    bytes = ms.ToArray();
                }
            }
            return new ErpFetchDataResult<FileContract>
            {
                data = new FileContract { Bytes = bytes },
                COUNT = 1,
                NbrOfRows = 1
            };
        }

        /// <summary>
        /// The branch depends on T: generic types such as List&lt;X&gt; and arrays expect data to
        /// be a collection, and every other type expects a single item.
        /// </summary>
        public ErpFetchData<T> GetData<T>(string webMethod)
        {

            // Set up a connection to the Erp server
            // The ServicePointManager is a standard .Net class.
            // We need to change two of its properties:
            //		1) We need to indicate to the server that we expect a StatusCode = 100 (Continue) response,
            //		before sending it our data.
            //		2) Use TLS 1.2 for secure connections.
            ServicePointManager.Expect100Continue = true;
            // These are static ServicePointManager settings, so they apply to every later request
            // in the process, not only to this one.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            // Create a WebRequest object for a specific url.
            WebRequest request = WebRequest.Create(webMethod);
            // Tell the Erp server what Format we are expecting as response of our webrequest.
            // format mode: ContentType="application/json; charset=utf-8" 
            request.ContentType = "application/json; charset=utf-8";

            // Get the response as a stream of string if success (200 OK) or error
            string sResult = "";
            // GetResponse throws WebException for error HTTP status codes, so such replies never
            // reach the parsing below.
            using (StreamReader tr = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream()))
            {
                sResult = tr.ReadToEnd();
            }

            if ((typeof(T).IsGenericType) || ((typeof(T).IsArray)))
            {
                try
                {
                    ErpFetchData<T> temp = _jsonConverter.DeserializeObject<ErpFetchData<T>>(sResult);
                    CheckResponseForErrors(temp, webMethod);
                    // A null data value is replaced by an empty array or a new instance of T, so
                    // callers can enumerate the result without a null check; the Activator call
                    // needs a parameterless constructor.
                    if (temp.data == null)
                    {
                        temp.data = typeof(T).IsArray ? (T)(object)Array.CreateInstance(typeof(T).GetElementType(), 0) : (T)(Activator.CreateInstance(typeof(T)));
                    }
                    return temp;
                }
                catch (SharedApiException e)
                {
                    // Rethrowing here keeps errors raised by CheckResponseForErrors out of the
                    // retry in the general catch below.
                    throw e;
                }
                catch (Exception e)
                {
                    // The deserializer's message text detects a single JSON object sent where a
                    // collection was expected; for example, data {"id":1} becomes [{"id":1}] and
                    // is deserialized again, and a missing NbrOfRows becomes 1.
                    if ((e.Message.StartsWith("Cannot deserialize the current JSON object")))
                    {
                        dynamic temp = _jsonConverter.DeserializeObject<dynamic>(sResult);
                        dynamic temp2 = new
                        {
                            success = temp.success,
                            message = temp.message,
                            errorId = temp.errorId,
                            warning = temp.warning,
                            COUNT = temp.COUNT,
                            NbrOfRows = ((temp.NbrOfRows != null) ? temp.NbrOfRows : 1),
                            data = new[] { temp.data },
                        };
                        // The round trip through JSON converts the anonymous envelope into
                        // ErpFetchData<T>.
                        var ret = _jsonConverter.DeserializeObject<ErpFetchData<T>>(_jsonConverter.SerializeObject(temp2));
                        CheckResponseForErrors(ret, webMethod);
                        return ret;
                    }
                    else
                    {
                        throw e;
                    }
                }
            }
            else
            {
                try
                {
                    ErpFetchData<T> ret = _jsonConverter.DeserializeObject<ErpFetchData<T>>(sResult);
                    CheckResponseForErrors(ret, webMethod);
                    return ret;
                }
                catch (SharedApiException e)
                {
                    throw e;
                }
                catch (Exception e)
                {
                    // This shorter prefix also matches an array sent where a single item was
                    // expected; only data[0] is kept and COUNT is forced to 1, so data [{a},{b}]
                    // yields just {a}.
                    if ((e.Message.StartsWith("Cannot deserialize the current JSON")))
                    {
                        dynamic temp = _jsonConverter.DeserializeObject<dynamic>(sResult);
                        dynamic temp2 = new
                        {
                            success = temp.success,
                            message = temp.message,
                            errorId = temp.errorId,
                            warning = temp.warning,
                            COUNT = 1,
                            NbrOfRows = ((temp.NbrOfRows != null) ? temp.NbrOfRows : 1),
                            data = temp.data[0],
                        };
                        var ret = _jsonConverter.DeserializeObject<ErpFetchData<T>>(_jsonConverter.SerializeObject(temp2));
                        CheckResponseForErrors(ret, webMethod);
                        return ret;
                    }
                    else
                    {
                        throw e;
                    }
                }
            }
        }

        /// <summary>
        /// Only success is checked: a false value throws with the URL and any message, and a true
        /// value returns even when a message or warning is set.
        /// </summary>
        private void CheckResponseForErrors<T>(ErpFetchData<T> data, string url)
        {
            if (!data.success)
            {
                List<string> list = new List<string>();
                if (!string.IsNullOrEmpty(data.message))
                {
                    list.Add(data.message);
                }

                // The first argument puts the quoted URL, then a newline, before the message; the
                // second argument is the message with its newlines removed.
                throw new SharedApiException(string.Format("Error when using request method: '{1}'{0}", Environment.NewLine, url) + string.Join(", ", list), string.Join(", ", list).Replace(Environment.NewLine, string.Empty), url);
            }
        }
    }
}
