using Microsoft.Web.Services3;

namespace Node.Core2
{
    public class CustomHeaderFilter : Microsoft.Web.Services3.SoapFilter
    {
        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            // XmlNode.Name is the qualified name, so a prefixed Download or Submit element does
            // not match and its headers are cleared.
            if (envelope.Body.FirstChild != null && 
                envelope.Header != null &&
                envelope.Body.FirstChild.Name != "Download" &&
                envelope.Body.FirstChild.Name != "Submit")
            {
                envelope.Header.RemoveAll();
            }
            // Always continues, so this filter never stops a message.
            return SoapFilterResult.Continue;
        }
    }
}
