// Stand-in for the maker's SkyCommand web-service client (SkyCommandClient): JSON over HTTP to the service's
// base URL. A request goes to <base>/json/reply/<request type name>: a GET carries the request's properties
// in the query string, a POST carries the request as its JSON body; the JSON answer is read into the
// response type. Where nothing answers, the WebException reaches the caller.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SkyCommandClient
{
    public class SkyCommandConnection
    {
        private readonly string m_baseUrl;

        public SkyCommandConnection(string baseUrl)
        {
            m_baseUrl = baseUrl;
            Timeout = TimeSpan.FromSeconds(100);
        }

        public TimeSpan Timeout { get; set; }

        public T Get<T>(object request)
        {
            string query = string.Join("&", JObject.FromObject(request).Properties()
                .Where(p => p.Value.Type != JTokenType.Null)
                .Select(p => Uri.EscapeDataString(p.Name) + "=" + Uri.EscapeDataString(p.Value is JValue ? Convert.ToString(((JValue)p.Value).Value, System.Globalization.CultureInfo.InvariantCulture) : p.Value.ToString(Formatting.None))));
            return Send<T>("GET", Url(request) + (query.Length > 0 ? "?" + query : ""), null);
        }

        public T Post<T>(object request)
        {
            return Send<T>("POST", Url(request), JsonConvert.SerializeObject(request));
        }

        public void Post(object request)
        {
            Send<object>("POST", Url(request), JsonConvert.SerializeObject(request));
        }

        private string Url(object request)
        {
            return m_baseUrl.TrimEnd('/') + "/json/reply/" + request.GetType().Name;
        }

        private T Send<T>(string method, string url, string body)
        {
            var http = (HttpWebRequest)WebRequest.Create(url);
            http.Method = method;
            http.Accept = "application/json";
            http.Timeout = (int)Timeout.TotalMilliseconds;
            if (body != null)
            {
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                http.ContentType = "application/json";
                using (Stream stream = http.GetRequestStream())
                    stream.Write(bytes, 0, bytes.Length);
            }
            using (var response = http.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream()))
                return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
        }
    }
}
