using System.Xml;
using Microsoft.Web.Services3;

namespace Node.Core2
{
    public class NCTParameterFilter : SoapFilter
    {
        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            // Trims the white space around each parameter value of an incoming request.
            foreach (XmlElement parameter in envelope.Body.SelectNodes("*/*[local-name()='parameters']"))
            {
                parameter.InnerText = parameter.InnerText.Trim();
            }
            return SoapFilterResult.Continue;
        }
    }
}
