using System.Xml;
using Microsoft.Web.Services3;

namespace Node.Core2
{
    public class NCTQueryZippFilter : SoapFilter
    {
        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            // Marks as ZIP the results of a Query response that hold a zip archive (base64 "UEsDB...").
            foreach (XmlElement results in envelope.Body.SelectNodes("*[local-name()='QueryResponse']/*[local-name()='results'][starts-with(., 'UEsDB')]"))
            {
                results.SetAttribute("format", "ZIP");
            }
            return SoapFilterResult.Continue;
        }
    }
}
