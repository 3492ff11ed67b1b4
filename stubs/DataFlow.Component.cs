// Stand-in for the DataFlow engine (no registry serves it): the parameters make one document,
// <Parameters><Name>value</Name>...</Parameters>, and the dataflow runs on it as XSLT.
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;

namespace DataFlow.Component.Interface
{
    public interface IActionProcess
    {
        void CreateActionParameter(string name, object value);
        object Execute(string dataflowConfig);
    }

    public class ActionProcess : IActionProcess
    {
        private StringWriter parameters = new StringWriter();

        public void CreateActionParameter(string name, object value)
        {
            using (XmlWriter writer = XmlWriter.Create(parameters, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                new XmlSerializer(value == null ? typeof(string) : value.GetType(), new XmlRootAttribute(name)).Serialize(writer, value);
            }
        }

        public object Execute(string dataflowConfig)
        {
            XslCompiledTransform flow = new XslCompiledTransform();
            flow.Load(XmlReader.Create(new StringReader(dataflowConfig)));
            StringWriter result = new StringWriter();
            flow.Transform(XmlReader.Create(new StringReader("<Parameters>" + parameters + "</Parameters>")), null, result);
            return result.ToString();
        }
    }
}
