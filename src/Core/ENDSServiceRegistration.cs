/*
 * Builds a service list string with one Service element, holding a MethodName, for each Operation
 * in Node.config, in document order; with no operations it gives an empty NodeServiceList.
 */
using System.Xml;
using Node.Core.Biz.Handler.WebMethods;

namespace Node.Core.Biz.Objects
{
    public class ENDSServiceRegistration
    {
        public string BuildENDS()
        {
            string list = "";
            foreach (XmlElement op in BaseHandler.NodeConfig().SelectNodes("//Operation"))
            {
                list += "<Service><MethodName>" + op.GetAttribute("name") + "</MethodName></Service>";
            }
            return "<NodeServiceList>" + list + "</NodeServiceList>";
        }
    }
}
