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

            Stream stream = response.GetResponseStream();

            byte[] data = null;

            using (Stream input = stream)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    int read = 0;

                    do
                    {
                        byte[] buffer = new byte[1024];
                        read = input.Read(buffer, 0, 1024);

                        ms.Write(buffer, 0, read);

                    } while (input.CanRead && read > 0);

                    data = ms.ToArray();
                }
            }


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

                try
                {
                    BisonFetchData<T> result2 =_configJsonConverter.DeserializeObject<BisonFetchData<T>>(text);
                    CheckResponseForErrors(result2, webMethod);

                    if (result2.data == null)
                    {                        
                        result2.data = typeof(T).IsArray ? (T)(object)Array.CreateInstance(typeof(T).GetElementType(), 0) : (T)Activator.CreateInstance(typeof(T));
                    }


                    return result2;
                }
                catch (BisonException e)
                {

                    throw e;
                }
                catch (Exception e)
                {

                    if (e.Message.StartsWith("Cannot deserialize the current JSON object"))
                    {
                        dynamic dd = _configJsonConverter.DeserializeObject<dynamic>(text);

                        dynamic ss = new
                        {
                            success = dd.success,
                            message = dd.message,
                            errorId = dd.errorId,
                            warning = dd.warning,
                            count = dd.COUNT,
                            NbrOfRows = (dd.NbrOfRows == null) ? 1 : dd.NbrOfRows,
                            data = new[] { dd.data },
                        };

                        BisonFetchData<T> result3 = _configJsonConverter.DeserializeObject<BisonFetchData<T>>(_configJsonConverter.SerializeObject(ss));

                        CheckResponseForErrors(result3, webMethod);

                        return result3;
                    }
                    throw e;
                }


            }
            try
            {
                BisonFetchData<T> result2 = _configJsonConverter.DeserializeObject<BisonFetchData<T>>(text);

                CheckResponseForErrors(result2, webMethod);

                return result2;
            }
            catch (BisonException e)
            {

                throw e;
            }
            catch (Exception e)
            {

                if (e.Message.StartsWith("Cannot deserialize the current JSON"))
                {
                    dynamic dd = _configJsonConverter.DeserializeObject<dynamic>(text);

                    dynamic ss = new
                    {
                        success = dd.success,
                        message = dd.message,
                        errorId = dd.errorId,
                        warning = dd.warning,
                        count = 1,
                        NbrOfRows = (dd.NbrOfRows == null) ? 1 : dd.NbrOfRows,
                        data = dd.data[0],
                    };

                    BisonFetchData<T> result3 = _configJsonConverter.DeserializeObject<BisonFetchData<T>>(_configJsonConverter.SerializeObject(ss));
                    CheckResponseForErrors(result3, webMethod);

                    return result3;
                }
                throw e;
            }
        }

        void CheckResponseForErrors<T>(BisonFetchData<T> data, string url)
        {
            if (!data.success)
            {
                List<string> listOfMessages = new List<string>();

                if (!string.IsNullOrEmpty(data.message))
                {
                    listOfMessages.Add(data.message);
                }

                string sendMessage=String.Format("Error when using request method: \'{1}\'{0}", Environment.NewLine, url);
                throw new BisonException(sendMessage + string.Join(", ",listOfMessages), string.Join(", ", listOfMessages).Replace(Environment.NewLine, string.Empty), url);
            }
        }

    }
}
