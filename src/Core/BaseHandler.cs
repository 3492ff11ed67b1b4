/*
 * Base class for the web-method handlers. The constructor stores the operation name and a log line
 * that starts with a new transaction id. Execute prints that line and any extra name/value pairs,
 * then reads Node.config from the application base directory and finds the Operation element with
 * that name. It passes the inner XML of that element's Dataflow child to ExecuteDataflow, or calls
 * ExecuteProcess with the element's dll and class attributes. The three abstract subclasses only
 * fix the operation name.
 */
using System;
using System.IO;
using System.Xml;
using DataFlow.Component.Interface;
using Node.Core.Biz.Manageable.Parameters;

namespace Node.Core.Biz.Handler.WebMethods
{
    public abstract class BaseHandler
    {
        protected readonly string TransID = Guid.NewGuid().ToString();
        private string operation, log;

        /// <summary>
        /// These are parallel arrays: Execute prints ExtraValue[k] beside ExtraName[k], so
        /// ExtraValue needs at least as many items as ExtraName, and a null ExtraName prints
        /// nothing.
        /// </summary>
        public string[] ExtraName, ExtraValue;

        protected BaseHandler(string requestorIP, string hostName, string operation)
        {
            this.operation = operation;
            log = string.Join(" ", TransID, operation, requestorIP, hostName);
        }

        public static XmlDocument NodeConfig()
        {
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Node.config"));
            return config;
        }

        public object Execute()
        {
            Console.WriteLine(log);
            for (int k = 0; ExtraName != null && k < ExtraName.Length; k++)
            {
                Console.WriteLine(ExtraName[k] + "=" + ExtraValue[k]);
            }
            // Node.config is loaded again on every call, and if no Operation has this name, op is
            // null and the next line throws NullReferenceException.
            XmlElement op = (XmlElement)NodeConfig().SelectSingleNode("//Operation[@name='" + operation + "']");
            // A Dataflow child takes precedence over the dll and class attributes.
            if (op["Dataflow"] != null)
            {
                return ExecuteDataflow(op["Dataflow"].InnerXml);
            }
            return ExecuteProcess(op.GetAttribute("dll"), op.GetAttribute("class"), new ProcParam());
        }

        protected IActionProcess GetActionProcess()
        {
            return new ActionProcess();
        }

        abstract protected object ExecuteDataflow(string dataflowConfig);

        /// <summary>
        /// The default throws, so an operation configured only by dll and class needs a subclass
        /// override.
        /// </summary>
        virtual protected object ExecuteProcess(string dllName, string className, ProcParam param)
        {
            throw new InvalidOperationException("service unavailable");
        }
    }

    public abstract class AuthenticateHandler : BaseHandler
    {
        protected AuthenticateHandler(string requestorIP, string hostName, string userId, string credential, string authenticationMethod, string domain)
            : base(requestorIP, hostName, "Authenticate") { }
    }

    public abstract class GetServicesHandler : BaseHandler
    {
        protected GetServicesHandler(string requestorIP, string hostName, string securityToken, string serviceCategory)
            : base(requestorIP, hostName, "GetServices") { }
    }

    public abstract class NotifyHandler : BaseHandler
    {
        protected NotifyHandler(string requestorIP, string hostName, string securityToken, string nodeAddress, string dataflow, object[] documents)
            : base(requestorIP, hostName, "Notify") { }
    }
}
