/*
 * Web service with three document-style web methods whose bare parameters bind to the
 * Authenticate, GetServices and Notify elements. Each method builds its handler from the caller's
 * address, the host of the request URL and the request object. It then runs Execute and casts the
 * result to the method's return type, so a handler that returns any other type fails with
 * InvalidCastException.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Node.Core2.Biz.Handler.WebMethods;
using Node.Core2.Requestor;

namespace Node.Core2
{
    [WebService(Namespace = "urn:Node.Core2")]
    [SoapDocumentService(ParameterStyle = SoapParameterStyle.Bare)]
    public class NetworkNode2 : WebService
    {
        [WebMethod]
        public string Authenticate([XmlElement("Authenticate")] Authenticate request)
        {
            return (string)new AuthenticateHandler(Context.Request.UserHostAddress, Context.Request.Url.Host, request).Execute();
        }

        [WebMethod]
        public XmlDocument GetServices([XmlElement("GetServices")] GetServices request)
        {
            return (XmlDocument)new GetServicesHandler(Context.Request.UserHostAddress, Context.Request.Url.Host, request).Execute();
        }

        [WebMethod]
        public string Notify([XmlElement("Notify")] Notify request)
        {
            return (string)new NotifyHandler(Context.Request.UserHostAddress, Context.Request.Url.Host, request).Execute();
        }
    }
}
