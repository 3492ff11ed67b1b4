// Stand-in for WSE 3.0 (no registry serves it): only the members this project uses.
using System;
using System.Collections.Generic;
using System.Xml;

namespace Microsoft.Web.Services3
{
    /// <summary>
    /// This stub defines only Continue, while WSE 3.0's SoapFilterResult also has Terminate.
    /// </summary>
    public enum SoapFilterResult { Continue }

    public abstract class SoapFilter
    {
        public abstract SoapFilterResult ProcessMessage(SoapEnvelope envelope);
    }

    public class SoapEnvelope : XmlDocument
    {
        public XmlElement Header { get { return DocumentElement["Header", DocumentElement.NamespaceURI]; } }
        public XmlElement Body { get { return DocumentElement["Body", DocumentElement.NamespaceURI]; } }
    }
}

namespace Microsoft.Web.Services3.Design
{
    public class FilterCreationContext { }

    public abstract class PolicyAssertion
    {
        public abstract void ReadXml(XmlReader reader, IDictionary<string, Type> extensions);
        public abstract SoapFilter CreateClientInputFilter(FilterCreationContext context);
        public abstract SoapFilter CreateClientOutputFilter(FilterCreationContext context);
        public abstract SoapFilter CreateServiceInputFilter(FilterCreationContext context);
        public abstract SoapFilter CreateServiceOutputFilter(FilterCreationContext context);
    }
}
