/*
 * A WSE SOAP filter that clears every SOAP header from messages whose first body element is
 * neither Download nor Submit, then always lets processing continue.
 */
using Microsoft.Web.Services3;

namespace Node.Core2
{
    public class CustomHeaderFilter : Microsoft.Web.Services3.SoapFilter
    {
        public override SoapFilterResult ProcessMessage(SoapEnvelope envelope)
        {
            if (envelope.Body.FirstChild != null && 
                envelope.Header != null &&
                envelope.Body.FirstChild.LocalName != "Download" &&
                envelope.Body.FirstChild.LocalName != "Submit")
            {
                envelope.Header.RemoveAll();
            }
            return SoapFilterResult.Continue;
        }
    }
}
