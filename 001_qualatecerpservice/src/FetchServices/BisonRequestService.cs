/*
 * Fetches data over HTTP from caller-supplied URLs and wraps each response in a fetch-result
 * envelope. GetFileData copies the raw body into a FileContract, while GetData reads the body as
 * text and deserializes it into BisonFetchData<T> through the injected converter. When the JSON
 * shape of the data field does not match T, GetData rebuilds the envelope with data wrapped in an
 * array or unwrapped to its first element, then deserializes again. Every envelope GetData returns
 * first passes CheckResponseForErrors, which turns a false success flag into a BisonException.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using QualaTec.Erp.Service._SharedInterfaces;
using QualaTec.Erp.Service.BisonContracts.Fetch.Documents;
using QualaTec.Erp.Service.Data;

namespace QualaTec.Erp.Service.FetchServices
{
    public class BisonRequestService : IBisonRequestService
    {
        /// <summary>
        /// Used both to deserialize responses and to serialize the rebuilt envelopes that GetData
        /// feeds back through deserialization.
        /// </summary>
        private readonly IConfigJsonConverter _configJsonConverter;

        public BisonRequestService(IConfigJsonConverter configJsonConverter)
        {
            _configJsonConverter = configJsonConverter;
        }

        /// <summary>
        /// Returns the whole body as one file, so COUNT and NbrOfRows are fixed at 1 whatever the
        /// content.
        /// </summary>
        public FetchData<FileContract> GetFileData(string webMethod)
        {
            var wrs = WebRequest.Create(webMethod);
            HttpWebResponse response = (HttpWebResponse)wrs.GetResponse();

            byte[] buffer = null;
            using (Stream stream = response.GetResponseStream())
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    int bytesRead;
                    // Copies in 1024-byte chunks until Read returns 0; a 2500-byte body is read as
                    // 1024, 1024 and 452 bytes, then a final 0 ends the loop.
                    do
                    {
                        byte[] readData = new byte[1024];
                        bytesRead = stream.Read(readData, 0, 1024);

                        memoryStream.Write(readData, 0, bytesRead);
                    }
                    while (stream.CanRead && bytesRead > 0);

                    buffer = memoryStream.ToArray();
                }
            }

            return new FetchData<FileContract>()
            {
                data = new FileContract() { Bytes = buffer },
                COUNT = 1,
                NbrOfRows = 1
            };
        }

        public BisonFetchData<T> GetData<T>(string webMethod)
        {
            var wrs = WebRequest.Create(webMethod);
            wrs.ContentType = @"application/json; charset=utf-8";
            string jsonString;
            HttpWebResponse response = (HttpWebResponse)wrs.GetResponse();
            using (StreamReader sr = new StreamReader(response.GetResponseStream()))
            {
                jsonString = sr.ReadToEnd();
            }

            // Generic types such as lists, and arrays, expect data as a JSON array; any other T
            // expects a single JSON object.
            if (typeof(T).IsGenericType || typeof(T).IsArray)
            {
                try
                {
                    var retData = _configJsonConverter.DeserializeObject<BisonFetchData<T>>(jsonString);
                    CheckResponseForErrors(retData, webMethod);

                    if (retData.data == null)
                    {
                        // A null data field becomes an empty array of the element type or a new
                        // instance from T's parameterless constructor, so callers get an empty
                        // collection instead of null.
                        retData.data = typeof(T).IsArray ? (T)(object)Array.CreateInstance(typeof(T).GetElementType(), 0) : (T)Activator.CreateInstance(typeof(T));
                    }

                    return retData;
                }
                catch (BisonException bexc)
                {
                    // Rethrows the error raised by CheckResponseForErrors so it bypasses the
                    // reshaping fallback in the general catch below.
                    throw bexc;
                }
                catch (Exception exc)
                {
                    // Matches the converter's error for a JSON object where an array was expected;
                    // the object is then wrapped as a one-element array.
                    if (exc.Message.StartsWith("Cannot deserialize the current JSON object"))
                    {
                        dynamic json = _configJsonConverter.DeserializeObject<dynamic>(jsonString);
                        dynamic data = new[] { json.data }; //hack
                        // Copies the envelope fields unchanged, except that a missing NbrOfRows
                        // defaults to 1.
                        dynamic newJson = new
                        {
                            success = json.success,
                            message = json.message,
                            errorId = json.errorId,
                            warning = json.warning,
                            COUNT = json.COUNT,
                            NbrOfRows = json.NbrOfRows == null ? 1 : json.NbrOfRows,
                            data = data
                        };

                        // Round-trips the rebuilt envelope through serialization to get a typed
                        // BisonFetchData<T>.
                        var retData = _configJsonConverter.DeserializeObject<BisonFetchData<T>>(_configJsonConverter.SerializeObject(newJson));

                        CheckResponseForErrors(retData, webMethod);
                        return retData;
                    }
                    throw exc;
                }
            }
            else
            {
                try
                {
                    var retData = _configJsonConverter.DeserializeObject<BisonFetchData<T>>(jsonString);
                    CheckResponseForErrors(retData, webMethod);

                    return retData;
                }
                catch (BisonException bexc)
                {
                    throw bexc;
                }
                catch (Exception exc)
                {
                    // Here the response held an array where one object was expected; only the
                    // first element is kept and COUNT is forced to 1.
                    if (exc.Message.StartsWith("Cannot deserialize the current JSON"))
                    {
                        dynamic json = _configJsonConverter.DeserializeObject<dynamic>(jsonString);

                        dynamic newJson = new
                        {
                            success = json.success,
                            message = json.message,
                            errorId = json.errorId,
                            warning = json.warning,
                            COUNT = 1,
                            NbrOfRows = json.NbrOfRows == null ? (int?)1 : json.NbrOfRows,
                            data = json.data[0] //hack
                        };
                        var retData = _configJsonConverter.DeserializeObject<BisonFetchData<T>>(_configJsonConverter.SerializeObject(newJson));

                        CheckResponseForErrors(retData, webMethod);

                        return retData;
                    }
                    throw exc;
                }
            }
        }

        /// <summary>
        /// Throws only when success is false; the exception text is the URL line followed by the
        /// server message, or by nothing when that message is empty. The second argument carries
        /// the same message with line breaks removed.
        /// </summary>
        private void CheckResponseForErrors<T>(BisonFetchData<T> data, string url)
        {
            if (!data.success)
            {
                var errMessages = new List<string>();

                if (!string.IsNullOrEmpty(data.message))
                    errMessages.Add(data.message);

                throw new BisonException(
                    string.Format("Error when using request method: '{1}'{0}", Environment.NewLine, url) + string.Join(", ", errMessages),
                    string.Join(", ", errMessages).Replace(Environment.NewLine, string.Empty),
                    url);
            }
        }
    }
}
