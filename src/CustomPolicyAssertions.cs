/*
 * A WSE policy assertion that wires filters into the pipeline. Client input and output each get a
 * new CustomHeaderFilter, while service input gets NCTParameterFilter and service output gets
 * NCTQueryZippFilter, each created fresh per call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Web.Services3.Design;
using System.Xml;
using Microsoft.Web.Services3;

namespace Node.Core2
{
    public class CustomPolicyAssertions : PolicyAssertion
    {
        public override void ReadXml(XmlReader reader, IDictionary<string, Type> extensions)
        {
            // Advances the reader one node and reads no settings from the assertion element.
            reader.Read();
        }

        public override SoapFilter CreateClientInputFilter(FilterCreationContext context)
        {
            return new CustomHeaderFilter();
        }

        public override SoapFilter CreateClientOutputFilter(FilterCreationContext context)
        {
            return new CustomHeaderFilter();
        }

        public override SoapFilter CreateServiceInputFilter(FilterCreationContext context)
        {
            return new NCTParameterFilter();
        }

        public override SoapFilter CreateServiceOutputFilter(FilterCreationContext context)
        {
            return new NCTQueryZippFilter();
        }
    }
}
