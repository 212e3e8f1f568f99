using Newtonsoft.Json.Linq;
using QualaTec.Erp.Service._SharedInterfaces;
using QualaTec.Erp.Service.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml;

namespace QualaTec.Erp.Service.PostServices
{
    /// <summary>
    /// Send get/post data to Bison.
    /// </summary>
    public class BisonSendDataService : ISendDataService
    {
        /// <summary>
        /// Send data to Bison.
        /// </summary>
        /// <param name="apiDomain">Bison API base url, e.g. "https://project.bison.at/api/{projectId}/"</param>
        /// <param name="configJsonConverter">ConfigJsonConverter</param>
        public BisonSendDataService(string apiDomain, IConfigJsonConverter configJsonConverter)
        {
            _apiDomain = apiDomain;
            _configJsonConverter = configJsonConverter;
        }
        readonly string _apiDomain;
        readonly IConfigJsonConverter _configJsonConverter;
        /// <summary>
        /// Post data to Bison, this method deprecated.
        /// </summary>
        /// <param name="webService">webService: 'item-list'</param>
        /// <param name="method">method: 'get'</param>
        /// <param name="xmlString">xmlString: '&lt;item type="Artikel"&gt;&lt;&lt;keywort&gt;text&lt;/keywort&gt;&lt;/item&gt;'.</param>
        public dynamic PostData(string webService, string method, string xmlString)
        {
            return Post(webService, method, xmlString);
        }
        /// <summary>
        /// All data travels in the query string and the POST body stays empty. A non-success HTTP
        /// status makes GetResponse throw WebException, which is rewrapped below as BisonException.
        /// </summary>
        private object Post(string webService, string method, string xmlString)
        {
            // Only the XML is escaped. webService and method go in raw, so a method such as
            // "update&SLT_KNR=12" arrives as two separate query parameters. Example: "WS/WEB3710"
            // with "delete" gives "{domain}WS/WEB3710?method=delete&_format=json&_xml=%3C...".
            string url = $"{this._apiDomain}{webService}?method={method}&_format=json&_xml={Uri.EscapeDataString(xmlString)}";
            string result;
            dynamic d;
            try
            {
                System.Net.WebRequest request = System.Net.WebRequest.Create(url);
                request.ContentType = "application/json; charset=utf-8";
                request.Method = "POST";
                using (StreamReader streamReader = new StreamReader(((HttpWebResponse)request.GetResponse()).GetResponseStream()))
                {
                    result = streamReader.ReadToEnd();
                }
                d = _configJsonConverter.DeserializeObject<object>(result);
                // Both conditions must hold. A reply with success false but no errors is returned
                // to the caller as a normal result.
                if (d.success == false && d.errors != null)
                {
                    // Index {1} is the URL and {0} the line break, so the text reads "Error when
                    // using post method: '<url>'", then a newline, then the errors.
                    string errorMsg = string.Format("Error when using post method: '{1}'{0}", Environment.NewLine, url);
                    throw new BisonException(errorMsg + d.errors, d.message.ToString(), url);
                }
                return d;
            }
            catch (WebException ex)
            {
                // Only WebException is translated here. The BisonException thrown above and any
                // failure while deserialising leave the method unchanged.
                throw new BisonException(String.Format("Error when using post method: '{1}'{0}. " + ex.Message, Environment.NewLine, url), ex, url);
            }
        }
        /// <summary>
        /// Post data to Bison, returns response from Bison. Throws BisonException when the request fails
        /// or when Bison returns Success == false together with Errors.
        /// There may always be a situation where the request may execute successfully but with critical errors.
        /// In these situations field Errors is filled!
        /// </summary>
        /// <param name="webService">webService: 'item-list', 'items', 'inventory-log', 'item-pictures', 'item-cost'</param>
        /// <param name="method">method: 'get', 'set', 'chk'</param>
        /// <param name="xmlString">xmlString: '&lt;item id="1001"/&gt;'.</param>
        public ResponseData PostBodyData(string webService, string method, string xmlString)
        {
            // Both body-based calls share this one endpoint. The target web service and method
            // travel as form fields, not as path and query.
            string url = $"{this._apiDomain}soa";
            try
            {
                // FormUrlEncodedContent encodes these values, so the XML is passed here unescaped.
                var paramsData = new Dictionary<string, string>
                {
                    { "xml",xmlString },
                    { "service",webService },
                    { "method",method }
                };
                string resultHttp;
                using (var httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    // Blocking on .Result wraps transport failures in AggregateException, which is
                    // why the catch filter lists it. The status code is not checked: whatever body
                    // comes back is parsed as XML, and a non-XML body fails in LoadXml with an
                    // XmlException that the filter does not catch.
                    resultHttp = httpClient.PostAsync(url, new FormUrlEncodedContent(paramsData)).Result.Content.ReadAsStringAsync().Result;
                }
                var resultBody = GetPostResponseBodyDataFromXml(resultHttp);
                var resultObj = ConvertToResponseData(resultBody);
                // Same rule as in Post: Success false returns normally unless
                // ConvertToResponseData collected some error text.
                if (!resultObj.Success && resultObj.Errors != null)
                {
                    throw new BisonException(GetErrorInfo(url, webService, method, xmlString) + resultObj.Errors, resultObj.Message, url);
                }
                return resultObj;
            }
            catch (Exception ex) when (ex is WebException || ex is AggregateException)
            {
                throw new BisonException(GetErrorInfo(url, webService, method, xmlString), ex, url);
            }
        }

        /// <summary>
        /// Post data to Bison despite the fact that operation is done as xml format it returns json. This method throws exception when Bison returns Success == false together with Errors
        /// </summary>
        /// <param name="webService">webService: 'item-list', 'items', 'inventory-log', 'item-pictures', 'item-cost'</param>
        /// <param name="method">method: 'get', 'set', 'chk'</param>
        /// <param name="xmlString">xmlString: '&lt;item id="1001"/&gt;'.</param>        
        public dynamic PostBodyDataJson(string webService, string method, string xmlString)
        {
            string url = $"{this._apiDomain}soa";
            try
            {
                // The extra "_format" field asks for a JSON reply, so it is deserialised directly
                // instead of going through the XML path used by PostBodyData.
                var paramsData = new Dictionary<string, string>
                {
                    { "xml",xmlString },
                    { "service",webService },
                    { "method",method },
                    { "_format","json" }
                };
                string resultHttp;
                using (var httpClient = new HttpClient())
                {
                    httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    resultHttp = httpClient.PostAsync(url, new FormUrlEncodedContent(paramsData)).Result.Content.ReadAsStringAsync().Result;
                }
                dynamic resultObj = _configJsonConverter.DeserializeObject<object>(resultHttp);
                // A reply with no success field is returned as is and is never treated as an
                // error.
                if (resultObj.success != null && resultObj.success == false && resultObj.errors != null)
                {
                    string msg = GetErrorInfo(url, webService, method, xmlString);
                    throw new BisonException(msg + resultObj.errors, resultObj.message.ToString(), url);
                }
                return resultObj;
            }
            catch (Exception ex) when (ex is WebException || ex is AggregateException)
            {
                throw new BisonException(GetErrorInfo(url, webService, method, xmlString), ex, url);
            }
        }
        /// <summary>
        /// Caps the request XML at 200 characters, so a 350-character payload contributes only its
        /// first 200. xmlString must not be null.
        /// </summary>
        string GetErrorInfo(string url, string webService, string method, string xmlString)
        {
            string xmlLimit200 = string.Empty;
            if (xmlString.Length < 200)
            {
                xmlLimit200 = xmlString;
            }
            else
            {
                xmlLimit200 = xmlString.Substring(0, 200);
            }
            // Example result: "Error when using post url: '.../soa', service:WEB3300,
            // method:create, data:<Record>..." followed by a newline.
            return string.Format("Error when using post url: '{1}', service:{2}, method:{3}, data:{4}{0}", Environment.NewLine, url, webService, method, xmlLimit200);
        }
        /// <summary>
        /// Returns responseBodyData as a result of Bison '/soa' post request so its XML character.
        /// </summary>
        /// <param name="xmlResponse">'' +
        /// '<root>' +
        /// ' <success>true</success>' +
        /// ' <data>' +
        /// ' <artikelgr status="7" id="1">' +
        /// ' <artikelnr>REGAL1</artikelnr>' +
        /// ' <bezeichn>REGAL1</bezeichn>' +
        /// ' </artikelgr>' +
        /// ' </data>' +
        /// ' <errors>' +
        /// ' <id>401</id>' +
        /// ' <msg>Artikelnummer REGAL1 existiert bereits.</msg>' +
        /// ' </errors>' +
        /// ' <system>' +
        /// ' <stamp>20211116-113307-8394</stamp>' +
        /// ' <app>soa_toolkit</app>' +
        /// ' <version>1.5.1</version>' +
        /// ' <mode>test</mode>' +
        /// ' <msg>artikelgr: Anlegen war NICHT erfolgreich: Artikelnummer REGAL1 existiert bereits.', Dauer: 0.009s, HoldCodes: 0id</msg>' +
        /// ' <errorId>0id</errorId>' +
        /// ' </system>' +
        /// '</root>'
        /// </param>    
        public ResponseBodyData GetPostResponseBodyDataFromXml(string xmlResponse)
        {
            var xdoc = new XmlDocument(); //XmlDocument is used becaues it supports attributes
            xdoc.LoadXml(xmlResponse);
            // Only the document element named root is used. A reply whose top element has another
            // name yields no node here.
            var responseBodyXml = xdoc.SelectNodes("/root").Item(0);
            // jsonString pro responseBodyXml máme jen to, že atribut "@success":"true" to nahrazuji na "success":"true" – při deserializaci pak do obj není proměnná udělaná na atribut. Alternativně lze udělat v ResponseBodyData.
            var jsonstring = this._configJsonConverter.SerializeXmlNode(responseBodyXml);
            // This is a plain text replace over the whole JSON, so every "@success" in the payload
            // is renamed, including any inside data, not only the one on root.
            jsonstring = jsonstring.Replace("@success", "success");
            var responseBodyData = this._configJsonConverter.DeserializeObject<ResponseBodyData>(jsonstring);// zde další problém, že nám DeserializeObject neumí deserializovat atribut, ale lze deserializoat podell == na jména proměnných ve třídě
            return responseBodyData;
        }

        /// <summary>
        /// Converts Bison object to our simple class.
        /// </summary>
        /// <param name="responseBodyData">{root: { 'success': true,'data':{ 'artikelgr': {'artikelnr': 'REGAL1', 'bezeichn': 'REGAL1','@status': '7','@id': '1'}},"errors": {"id": "401","msg": "Artikelnummer REGAL1 existiert bereits."},"system": {"stamp": "20211116-113307-8394","app": "soa_toolkit","version": "1.5.1","mode": "test","msg": "artikelgr: Anlegen war NICHT erfolgreich: Artikelnummer REGAL1 existiert bereits., Dauer: 0.009s, HoldCodes: 0id","errorId": "0id"}}}'</param>
        public ResponseData ConvertToResponseData(ResponseBodyData responseBodyData)
        {
            // Errors is built by appending parts with no separator. For example, errors id "401",
            // msg "X" and system errId "0id" give "ErrorsId: 401ErrorsMsg: XErrorId: 0id". Errors
            // is left untouched when none of the three is present.
            var returnData = new ResponseData();

            // Without a root object, nothing is copied and every field keeps its initial value.
            if (responseBodyData.root != null)
            {
                returnData.Success = responseBodyData.root.success;
                returnData.Data = responseBodyData.root.data;
                if (responseBodyData.root.errors != null)
                {
                    if (!string.IsNullOrEmpty(responseBodyData.root.errors.id))
                    {
                        returnData.Errors = returnData.Errors + "ErrorsId: " + responseBodyData.root.errors.id;
                    }
                    if (!string.IsNullOrEmpty(responseBodyData.root.errors.msg))
                    {
                        returnData.Errors = returnData.Errors + "ErrorsMsg: " + responseBodyData.root.errors.msg;
                    }
                }
                if (responseBodyData.root.system != null)
                {
                    // Message comes from the system block, not from errors. A reply without system
                    // leaves Message unset.
                    returnData.Message = responseBodyData.root.system.msg;
                    if (!string.IsNullOrEmpty(responseBodyData.root.system.errId))
                    {
                        returnData.Errors = returnData.Errors + "ErrorId: " + responseBodyData.root.system.errId;
                    }
                }
            }
            return returnData;
        }
    }
}
