// Plain stand-in for the Bison ERP's web API, not the ERP itself. It answers the HTTP calls that the QualaTec
// services make under their apiDomain, computing every answer from a JSON data file and the request:
//   data file: { "WEB3100": [ {record}, ... ], "WEB3000": {record}, "WEB3910/get": [ ... ], ..., "arrays": [ "WEB8800/fromweb", ... ] }
//   GET  WS/{service}?method=list&...   equality filters (SLT_X=v or X=v, on records that have field X, or field
//                                       SLT_X when they have it; an empty v is no filter, v may list codes split by
//                                       spaces or commas; SLT_XF / SLT_XT are a range on X, 0 open; xml=<..> leaves
//                                       are fields with their allowed values), the last of a repeated parameter counts,
//                                       orderBy/orderDir sort, start/limit page; data is an array, or the one
//                                       object when the data file holds one object for the service
//   GET  WS/{service}?method=m&... for another method m: the same as list, over the records under "{service}/m"
//   GET  WS/{service}?method=getpdf&... the bytes of the first matching record's FILE field (base64 in the file)
//   POST soa (form fields xml, service, method, _format) and WS/{service}?method=..&_format=json&_xml=...:
//        the posted records are logged per service and method and answered back as data (JSON or XML); the data
//        file's "ids": { "WEB8850/create": "ADID" } gives each posted record lacking that field the next number
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BisonServer
{
    public sealed class BisonStandIn : IDisposable
    {
        private static readonly string[] NotFilters = { "method", "_format", "orderBy", "orderDir", "start", "limit" };

        private readonly HttpListener _listener = new HttpListener();
        private readonly JObject _data;
        private readonly string _basePath;
        private readonly Dictionary<string, List<JObject>> _posted = new Dictionary<string, List<JObject>>();

        public BisonStandIn(string url, string dataJson)
        {
            var uri = new Uri(url.EndsWith("/") ? url : url + "/");
            if (!uri.IsLoopback)
            {
                throw new ArgumentException("The Bison stand-in listens on loopback only, not on " + url);
            }

            using (var reader = new JsonTextReader(new StringReader(dataJson)) { DateParseHandling = DateParseHandling.None })
            {
                _data = JObject.Load(reader);
            }

            Url = uri.ToString();
            _basePath = uri.AbsolutePath;
            _listener.Prefixes.Add(Url);
            _listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "BisonStandIn" }.Start();
        }

        public static BisonStandIn StartOnFreePort(string dataJson)
        {
            for (int attempt = 0; ; attempt++)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                try
                {
                    return new BisonStandIn("http://127.0.0.1:" + port + "/", dataJson);
                }
                catch (HttpListenerException) when (attempt < 10)
                {
                }
            }
        }

        /// <summary>The apiDomain to give the services, ending in "/".</summary>
        public string Url { get; }

        /// <summary>The records posted to that service ("WEB3300") and method, in order.</summary>
        public IReadOnlyList<JObject> Posted(string service, string method)
        {
            lock (_posted)
            {
                return _posted.TryGetValue(service + "/" + method, out var list) ? list.ToList() : new List<JObject>();
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }

                try
                {
                    Answer(context.Request, context.Response);
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 500;
                    Write(context.Response, "text/plain", e.ToString());
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string raw = request.RawUrl;
            int q = raw.IndexOf('?');
            string path = Uri.UnescapeDataString(q < 0 ? raw : raw.Substring(0, q));
            NameValueCollection fields = HttpUtility.ParseQueryString(q < 0 ? "" : raw.Substring(q + 1));
            path = path.StartsWith(_basePath) ? path.Substring(_basePath.Length) : null;

            if (request.HttpMethod == "POST" && path == "soa")
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }

                fields.Add(HttpUtility.ParseQueryString(body));
                AnswerPost(response, fields["service"], fields["method"], fields["xml"], fields["_format"] == "json");
            }
            else if (path != null && path.StartsWith("WS/") && request.HttpMethod == "POST")
            {
                AnswerPost(response, path.Substring(3), fields["method"], fields["_xml"], fields["_format"] == "json");
            }
            else if (path != null && path.StartsWith("WS/") && request.HttpMethod == "GET")
            {
                AnswerGet(response, path.Substring(3), fields);
            }
            else
            {
                response.StatusCode = 404;
                Write(response, "text/plain", "The Bison stand-in has no " + request.HttpMethod + " " + raw);
            }
        }

        private void AnswerGet(HttpListenerResponse response, string service, NameValueCollection query)
        {
            foreach (string key in query.AllKeys.Where(k => k != null))
            {
                query[key] = query.GetValues(key).Last(); // a parameter given twice counts once, with its last value
            }

            string method = query["method"];
            JToken stored = _data[service + "/" + method] ?? _data[service];
            var all = stored is JArray array ? array.Children<JObject>().ToList()
                : stored is JObject one ? new List<JObject> { one } : new List<JObject>();
            var filters = query.AllKeys.Where(k => k != null && !NotFilters.Contains(k) && query[k] != "").SelectMany(k => Filters(k, query[k])).ToList();
            var matching = all.Where(r => Matches(r, filters)).ToList();

            if (method == "list" || _data[service + "/" + method] != null)
            {
                IEnumerable<JObject> rows = matching;
                string orderBy = query["orderBy"];
                if (!string.IsNullOrEmpty(orderBy))
                {
                    var comparer = Comparer<JToken>.Create(CompareValues);
                    rows = string.Equals(query["orderDir"], "desc", StringComparison.OrdinalIgnoreCase)
                        ? rows.OrderByDescending(r => r[orderBy], comparer)
                        : rows.OrderBy(r => r[orderBy], comparer);
                }

                int.TryParse(query["start"], out int start);
                rows = rows.Skip(start);
                if (int.TryParse(query["limit"], out int limit) && limit > 0)
                {
                    rows = rows.Take(limit);
                }

                var page = rows.ToList();
                JToken data = stored is JObject ? (JToken)page.FirstOrDefault() ?? JValue.CreateNull() : new JArray(page);
                WriteJson(response, new JObject
                {
                    ["success"] = true,
                    ["message"] = "",
                    ["COUNT"] = matching.Count,
                    ["NbrOfRows"] = page.Count,
                    ["data"] = data
                });
            }
            else if (method == "getpdf")
            {
                string file = matching.Select(r => (string)r["FILE"]).FirstOrDefault(f => f != null);
                if (file == null)
                {
                    WriteJson(response, new JObject { ["success"] = false, ["message"] = "No record with a FILE in " + service + " matches" });
                    return;
                }

                byte[] bytes = Convert.FromBase64String(file);
                response.ContentType = "application/pdf";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }
            else
            {
                WriteJson(response, new JObject { ["success"] = false, ["message"] = "Unknown method '" + method + "' for " + service });
            }
        }

        private void AnswerPost(HttpListenerResponse response, string service, string method, string xml, bool json)
        {
            List<XElement> records;
            try
            {
                var root = XElement.Parse("<root>" + xml + "</root>");
                var children = root.Elements().ToList();
                records = children.Count > 0 && children.All(e => e.Name.LocalName == "Record") ? children : new List<XElement> { root };
            }
            catch (XmlException e)
            {
                string id = service + "/" + method;
                if (json)
                {
                    WriteJson(response, new JObject
                    {
                        ["success"] = false,
                        ["message"] = e.Message,
                        ["errors"] = new JObject { ["id"] = id, ["msg"] = e.Message }
                    });
                }
                else
                {
                    WriteXml(response, new XElement("root", new XAttribute("success", "false"),
                        new XElement("errors", new XElement("id", id), new XElement("msg", e.Message))));
                }

                return;
            }

            string idField = (string)_data["ids"]?[service + "/" + method];
            var logged = new List<JObject>();
            lock (_posted)
            {
                if (!_posted.TryGetValue(service + "/" + method, out var list))
                {
                    _posted[service + "/" + method] = list = new List<JObject>();
                }

                foreach (var record in records)
                {
                    if (idField != null && record.Element(idField) == null)
                    {
                        record.Add(new XElement(idField, list.Count + 1)); // the number the ERP gives to a new record
                    }

                    logged.Add(ToJson(record) as JObject ?? new JObject());
                    list.Add(logged.Last());
                }
            }

            bool asArray = records.Count > 1 || (_data["arrays"] as JArray)?.Any(a => (string)a == service + "/" + method) == true;
            if (json)
            {
                WriteJson(response, new JObject
                {
                    ["success"] = true,
                    ["message"] = "",
                    ["data"] = asArray ? new JArray(logged.Select(r => r.DeepClone())) : logged[0].DeepClone()
                });
            }
            else
            {
                WriteXml(response, new XElement("root", new XAttribute("success", "true"), new XElement("data",
                    asArray ? records.Select(r => new XElement("Record", r.Nodes())) : (object)records[0].Nodes())));
            }
        }

        private static bool Matches(JObject record, List<(string Name, string Field, string[] Values)> filters)
        {
            foreach (var (name, field, values) in filters)
            {
                if (record.TryGetValue(name, out JToken value) || record.TryGetValue(field, out value))
                {
                    if (!values.Any(v => string.Equals(Text(value), v, StringComparison.OrdinalIgnoreCase)))
                    {
                        return false;
                    }
                }
                else if ((field.EndsWith("F") || field.EndsWith("T")) && values[0] != "0" && record.TryGetValue(field.Substring(0, field.Length - 1), out value))
                {
                    int compared = CompareValues(value, new JValue(values[0]));
                    if (field.EndsWith("F") ? compared < 0 : compared > 0)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        // The filters of one parameter: the record field it names, or a field named like the parameter itself, with the
        // values that match (the whole value or one of the codes it lists); the xml parameter names fields by its leaves.
        private static IEnumerable<(string Name, string Field, string[] Values)> Filters(string key, string value)
        {
            if (key == "xml")
            {
                return XElement.Parse("<root>" + value + "</root>").Descendants().Where(e => !e.HasElements)
                    .GroupBy(e => e.Name.LocalName).Select(g => (g.Key, g.Key, g.Select(e => e.Value).ToArray()));
            }

            string field = key.StartsWith("SLT_") ? key.Substring(4) : key;
            var values = new[] { value }.Concat(value.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries)).ToArray();
            return new[] { (key, field, values) };
        }

        private static string Text(JToken token)
        {
            if (token == null)
            {
                return "";
            }

            if (token.Type == JTokenType.Boolean)
            {
                return (bool)token ? "true" : "false";
            }

            return token is JValue value ? Convert.ToString(value.Value, CultureInfo.InvariantCulture) ?? "" : token.ToString(Newtonsoft.Json.Formatting.None);
        }

        private static int CompareValues(JToken a, JToken b)
        {
            string x = Text(a), y = Text(b);
            return decimal.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal dx)
                && decimal.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal dy)
                ? dx.CompareTo(dy)
                : string.CompareOrdinal(x, y);
        }

        // One element as JSON: text for a leaf, else an object of its children, repeated names as arrays.
        private static JToken ToJson(XElement element)
        {
            if (!element.HasElements)
            {
                return element.Value;
            }

            var result = new JObject();
            foreach (var group in element.Elements().GroupBy(e => e.Name.LocalName))
            {
                result[group.Key] = group.Count() > 1 ? new JArray(group.Select(ToJson)) : ToJson(group.First());
            }

            return result;
        }

        private static void WriteJson(HttpListenerResponse response, JObject body)
        {
            Write(response, "application/json; charset=utf-8", body.ToString(Newtonsoft.Json.Formatting.None));
        }

        private static void WriteXml(HttpListenerResponse response, XElement body)
        {
            Write(response, "text/xml; charset=utf-8", body.ToString(SaveOptions.DisableFormatting));
        }

        private static void Write(HttpListenerResponse response, string contentType, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
