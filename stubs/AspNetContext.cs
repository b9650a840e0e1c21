// Stand-in for IIS's ASP.NET compatibility: gives each call its HttpContext.Current.
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Web;

namespace lemnisk
{
    public class AspNetContext : BehaviorExtensionElement, IEndpointBehavior, IDispatchMessageInspector
    {
        public override Type BehaviorType { get { return typeof(AspNetContext); } }

        protected override object CreateBehavior() { return this; }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher dispatcher)
        {
            dispatcher.DispatchRuntime.MessageInspectors.Add(this);
        }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext context)
        {
            // Builds a context from the To address alone, with no query and discarded output,
            // unlike IIS ASP.NET compatibility, which supplies the real request.
            HttpContext.Current = new HttpContext(new HttpRequest("", request.Headers.To.ToString(), ""), new HttpResponse(TextWriter.Null));
            return null;
        }

        public void BeforeSendReply(ref Message reply, object state) { HttpContext.Current = null; }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection parameters) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime runtime) { }

        public void Validate(ServiceEndpoint endpoint) { }
    }
}
