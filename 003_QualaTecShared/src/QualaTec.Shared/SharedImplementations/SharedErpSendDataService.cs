/*
 * Sends requests to an ERP web API over HTTP POST and turns the replies into ErpResponseData.
 * PostData puts the service name, method and URL-escaped XML into a query string and reads JSON
 * through PostDataInternal. PostBodyData posts a form to the "soa" endpoint and reads an XML reply
 * through GetPostResponseBodyDataFromXml and ConvertToResponseData. PostBodyDataJson posts the
 * same form with a JSON format flag and reads JSON through PostBodyDataJsonInternal.
 * Server-reported failures that carry errors, and transport failures, are raised as
 * SharedApiException with the URL attached, and every call blocks until the HTTP result arrives.
 */
namespace QualaTec.Shared.SharedImplementations
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using QualaTec.Auth.Contract;
    using QualaTec.Auth.Contract.Models;
    using QualaTec.Auth.Contract.SharedInterfaces;
    using Models;

    public class SharedErpSendDataService : ISharedErpSendDataService
    {
        /// <summary>
        /// Joined directly to "soa" or to the web service name with no separator added, so any
        /// trailing slash the endpoint needs must already be part of this value.
        /// </summary>
        private readonly string _apiDomain;

        private readonly ISharedJsonConverter _jsonConverter;

        public SharedErpSendDataService(string apiDomain, ISharedJsonConverter jsonConverter)
        {
            _apiDomain = apiDomain;
            _jsonConverter = jsonConverter;
        }

        /// <summary>
        /// Success starts false and is then overwritten from the JSON "success" member. If reading
        /// the data or success members fails, the exception is rethrown to the caller instead of
        /// returning a partial result.
        /// </summary>
        public ErpResponseData PostData(string webService, string method, string xmlString)
        {
            var postDataResponse = this.PostDataInternal(webService, method, xmlString);
            var responseData = new ErpResponseData()
            {
                Success = false,
                DataAsString = postDataResponse.DataAsString
            };

            try
            {
                responseData.Data = postDataResponse.DataAsDynamic.data;

                responseData.Success = postDataResponse.DataAsDynamic.success;
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return responseData;
        }

        public ErpResponseData PostBodyData(string webService, string method, string xmlString)
        {
            // The reply to this form post is parsed as XML, even though JSON is listed in the
            // Accept header.
            string url = this._apiDomain + "soa";
            try
            {
                var values = new Dictionary<string, string>
                {
                    { "xml", xmlString},
                    { "service", webService},
                    { "method", method},
                };

                string responseString;

                using (var httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Accept.Add(
                        new MediaTypeWithQualityHeaderValue("application/json"));
                    // Blocking on .Result wraps failures in AggregateException, which the catch
                    // filter below handles. The status code is not checked, so an error body is
                    // read and parsed like any other reply.
                    responseString = httpClient.PostAsync(url, new FormUrlEncodedContent(values)).Result.Content.ReadAsStringAsync().Result;
                }

                var responseBodyData = this.GetPostResponseBodyDataFromXml(responseString);
                var responseData = this.ConvertToResponseData(responseBodyData);
                // Throws only when the reply reports failure and ConvertToResponseData collected
                // error text. A failure with no error id, message or system errId is returned to
                // the caller with Success false.
                if (!responseData.Success && responseData.Errors != null)
                {
                    throw new SharedApiException(GetErrorInfo(url, webService, method, xmlString) + responseData.Errors, responseData.Message, url);
                }

                return responseData;
            }
            catch (Exception exc) when (exc is WebException || exc is AggregateException)
            {
                // Only WebException and AggregateException are wrapped here. Other exceptions,
                // such as those from parsing the reply, propagate unchanged.
                throw new SharedApiException(GetErrorInfo(url, webService, method, xmlString), exc, url);
            }
        }

        /// <summary>
        /// Same reading steps as PostData, but the JSON comes from a form post to the "soa"
        /// endpoint.
        /// </summary>
        public ErpResponseData PostBodyDataJson(string webService, string method, string xmlString)
        {
            var postDataResponse = this.PostBodyDataJsonInternal(webService, method, xmlString);
            var responseData = new ErpResponseData()
            {
                Success = false,
                DataAsString = postDataResponse.DataAsString
            };

            try
            {
                responseData.Data = postDataResponse.DataAsDynamic.data;

                responseData.Success = postDataResponse.DataAsDynamic.success;
            }
            catch (Exception exc)
            {
                throw exc;
            }

            return responseData;
        }

        public ErpResponseBodyData GetPostResponseBodyDataFromXml(string xmlResponse)
        {
            // The converter turns the XML reply into JSON text. The Replace renames the "@success"
            // key so it binds to the success property, and it acts on every occurrence of that
            // text in the JSON.
            var responseBodyDataJson = this._jsonConverter.SerializeXmlResponse(xmlResponse);
            responseBodyDataJson = responseBodyDataJson.Replace("@success", "success");
            return this._jsonConverter.DeserializeObject<ErpResponseBodyData>(responseBodyDataJson);
        }

        /// <summary>
        /// Errors is built by appending labelled fragments with no separator. For example, errors
        /// id "E1" and msg "Bad" give "ErrorsId: E1ErrorsMsg: Bad". A null root returns the result
        /// with its default values.
        /// </summary>
        public ErpResponseData ConvertToResponseData(ErpResponseBodyData responseBodyData)
        {
            var result = new ErpResponseData();
            if (responseBodyData.root != null)
            {
                result.Success = responseBodyData.root.success;
                result.Data = responseBodyData.root.data;
                if (responseBodyData.root.errors != null)
                {
                    if (!string.IsNullOrEmpty(responseBodyData.root.errors.id))
                    {
                        result.Errors = result.Errors + "ErrorsId: " + responseBodyData.root.errors.id;
                    }

                    if (!string.IsNullOrEmpty(responseBodyData.root.errors.msg))
                    {
                        result.Errors = result.Errors + "ErrorsMsg: " + responseBodyData.root.errors.msg;
                    }
                }

                if (responseBodyData.root.system != null)
                {
                    // Message is taken from system whenever that element is present, even if it
                    // has no errId.
                    result.Message = responseBodyData.root.system.msg;
                    if(!string.IsNullOrEmpty(responseBodyData.root.system.errId))
                    {
                        result.Errors = result.Errors + "ErrorId: " + responseBodyData.root.system.errId;
                    }
                }
            }

            return result;
        }

        private PostDataResponse PostDataInternal(string webService, string method, string xmlString)
        {
            var result = new PostDataResponse();
            // Every input travels in the query string. Only the XML is escaped; webService and
            // method are inserted as given.
            string url = this._apiDomain + webService + "?method=" + method + "&_format=json&_xml=" + Uri.EscapeDataString(xmlString);
            result.Url = url;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                // The request is sent with no body, since all data is already in the URL.
                request.ContentType = "application/json; charset=utf-8";
                request.Method = "POST";

                string jsonResponse;
                using (var reader = new StreamReader(request.GetResponse().GetResponseStream()))
                {
                    jsonResponse = reader.ReadToEnd();
                }

                result.DataAsString = jsonResponse;
                dynamic response = this._jsonConverter.DeserializeObject<dynamic>(jsonResponse);

                // On a reported failure, the JSON errors are appended after a line naming the URL,
                // and the message member's text becomes the exception message.
                if (response.success == false && response.errors != null)
                {
                    var newError = string.Format("Error when using post method: '{1}'{0}", Environment.NewLine, url);
                    throw new SharedApiException(newError + response.errors, response.message.ToString(), url);
                }

                result.DataAsDynamic = response;
            }
            catch (WebException exc)
            {
                // The WebException text follows the newline and a period, and the original
                // exception is kept as the inner exception.
                throw new SharedApiException(string.Format("Error when using post method: '{1}'{0}. " + exc.Message, Environment.NewLine, url), exc, url);
            }

            return result;
        }

        private PostDataResponse PostBodyDataJsonInternal(string webService, string method, string xmlString)
        {
            var result = new PostDataResponse();
            string url = this._apiDomain + "soa";
            result.Url = url;
            try
            {
                var values = new Dictionary<string, string>
                {
                    { "xml", xmlString},
                    { "service", webService},
                    { "method", method},
                    { "_format", "json"}
                };

                string responseString;

                using (var httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Accept.Add(
                        new MediaTypeWithQualityHeaderValue("application/json"));
                    responseString = httpClient.PostAsync(url, new FormUrlEncodedContent(values)).Result.Content.ReadAsStringAsync().Result;
                }

                result.DataAsString = responseString;
                dynamic response = this._jsonConverter.DeserializeObject<dynamic>(responseString);

                // Checks that success is not null first, so a reply without that member is not
                // treated as a failure.
                if (response.success != null && response.success == false && response.errors != null)
                {
                    var newError = this.GetErrorInfo(url, webService, method, xmlString);
                    throw new SharedApiException(newError + response.errors, response.message.ToString(), url);
                }

                result.DataAsDynamic = response;
            }
            catch (Exception exc) when (exc is WebException || exc is AggregateException)
            {
                throw new SharedApiException(this.GetErrorInfo(url, webService, method, xmlString), exc, url);
            }

            return result;
        }

        private string GetErrorInfo(string url, string webService, string method, string xmlString)
        {
            string xmlStringNotNull = string.Empty;
            // Limits the request data quoted in error text to its first 200 characters. For
            // example, a 500-character XML string is cut to 200, while a 150-character one is kept
            // whole.
            if (xmlString.Length < 200)
            {
                xmlStringNotNull = xmlString;
            }
            else
            {
                xmlStringNotNull = xmlString.Substring(0, 200);
            }

            // The newline comes last ({0}), so error text that callers append starts on its own
            // line.
            return string.Format("Error when using post url: '{1}', service:{2}, method:{3}, data:{4}{0}", Environment.NewLine, url, webService, method, xmlStringNotNull);
        }
    }
}
