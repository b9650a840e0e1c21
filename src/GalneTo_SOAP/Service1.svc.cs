/*
 * Implements the operation: it serializes the incoming request to JSON, posts it to a configured
 * URL through APIRequest, and strips the "200_" marker from the reply. It then writes two log rows
 * through DAL stored procedures, one keyed to this service's request URI and one to the outbound
 * URL, and stores the same response text on both. Any exception is rethrown unchanged to the WCF
 * caller.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Collections;


namespace lemnisk
{
    public class Service1 : IService1
    {
        public string lemniskreq(postRequest Req)
        {
            string response = string.Empty;
            Hashtable ht = new Hashtable();
            DAL obj = new DAL();

            // The hard-coded address is used only when the LemniskUrl app setting is absent.
            string url = System.Configuration.ConfigurationManager.AppSettings["LemniskUrl"] ?? "https://crux.lemnisk.co/v2/data";

            APIRequest api = new APIRequest();

            try
            {
                //Serialize the object to JSON
                string PostJsonData = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(Req);
                // The response arrives through the ref parameter and replaces the empty default.
                api.callApi(url, PostJsonData, ref response);
                 
                // Replace removes every occurrence, not only a prefix. For example,
                // "200_{"id":"200_x"}" becomes "{"id":"x"}".
                response = response.Replace("200_", "");

                // insert Service Logs

                ht.Clear();
                ht.Add("@RequestUri", System.Web.HttpContext.Current.Request.Url.ToString());
                ht.Add("@RequestMessage", PostJsonData);
                // Logging runs only after the API call returns, so a call that throws leaves no
                // log rows.
                int id = obj.execute_sprc_with_return("sp_TPA_InsertServiceLog", ht);

                ht.Clear();
                ht.Add("@RequestUri", url);
                ht.Add("@RequestMessage", PostJsonData);
                int APIid = obj.execute_sprc_with_return("sp_TPA_InsertServiceLog", ht);

                //Update Response
                ht.Clear();
                // The update depends on the id returned by the matching insert above, so the
                // insert must run first.
                ht.Add("@Id", id);
                ht.Add("@ResMessage", response);
                obj.execute_sprc("SP_UpdateLogs", ht);

                ht.Clear();
                ht.Add("@Id", APIid);
                ht.Add("@ResMessage", response);
                obj.execute_sprc("SP_UpdateLogs", ht);

            }
            catch (Exception)
            {
                throw;
                 
            }

            return response;
        }

        
    }
}
