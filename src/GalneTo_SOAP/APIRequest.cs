/*
 * Posts a JSON body to a URL and returns, through the ref parameter, the numeric HTTP status
 * joined to the response body by an underscore, such as "200_{...}" or "404_Not found".
 */
using System.IO;
using System.Net;
using System.Text;

namespace lemnisk
{
    public class APIRequest
    {
        public void callApi(string url, string PostJsonData, ref string response)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json";
            byte[] data = Encoding.UTF8.GetBytes(PostJsonData);
            using (Stream stream = request.GetRequestStream())
                stream.Write(data, 0, data.Length);

            HttpWebResponse res;
            // Error statuses throw a WebException that still carries the response, so they are
            // returned like successes. Failures with no response, such as an unreachable host,
            // still throw.
            try
            {
                res = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response != null)
            {
                res = (HttpWebResponse)ex.Response;
            }

            using (res)
            using (StreamReader reader = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
                response = (int)res.StatusCode + "_" + reader.ReadToEnd();
        }
    }
}
