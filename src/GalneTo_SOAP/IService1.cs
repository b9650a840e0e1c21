/*
 * Declares the WCF contract: one JSON POST operation at /ESB_lemnisk that takes a postRequest and
 * returns a string.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace lemnisk
{
    [ServiceContract]
    public interface IService1
    {
        [OperationContract]
        [WebInvoke(UriTemplate = "/ESB_lemnisk", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, Method = "POST")]
        string lemniskreq(postRequest Req);
    }
}
