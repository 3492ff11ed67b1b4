/*
 * Handles a GetServices request by passing its security token and service category to the base
 * handler and keeping the request for later. ExecuteDataflow hands TransID, token and category to
 * an action process and runs the dataflow configuration. ExecuteProcess ignores its dll, class and
 * parameter arguments and instead returns an XmlDocument loaded from the XML string that
 * ENDSServiceRegistration builds.
 */
using Node.Core.Biz.Handler.WebMethods;
using Node.Core2.Requestor;
using Node.Core.Biz.Manageable.Parameters;
using System.Xml;
using Node.Core.Biz.Objects;
using DataFlow.Component.Interface;



namespace Node.Core2.Biz.Handler.WebMethods
{
    public class GetServicesHandler : Node.Core.Biz.Handler.WebMethods.GetServicesHandler
    {

        private GetServices getServices;

        public GetServicesHandler(string requestorIP, string hostName, GetServices getServices)
            : base(requestorIP, hostName, getServices.securityToken, getServices.serviceCategory)
        {
            this.getServices = getServices;
        }

        override protected object ExecuteDataflow(string dataflowConfig)
        {
            IActionProcess processor = GetActionProcess();
            processor.CreateActionParameter(WebServiceParameter.TransID.ToString(), TransID);
            processor.CreateActionParameter(WebServiceParameter.SecurityToken.ToString(), getServices.securityToken);
            processor.CreateActionParameter(WebServiceParameter.ServiceCategory.ToString(), getServices.serviceCategory);
            return processor.Execute(dataflowConfig);
        }

        override protected object ExecuteProcess(string dllName, string className, ProcParam param)
        {
            ENDSServiceRegistration ends = new ENDSServiceRegistration();
            XmlDocument endsMsg = new XmlDocument();
            // LoadXml throws XmlException if the built string is not well-formed XML.
            endsMsg.LoadXml(ends.BuildENDS());
            return endsMsg;

        }
    }
}
