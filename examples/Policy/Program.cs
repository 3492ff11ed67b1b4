// Does the WSE 3.0 runtime's part: runs the policy's filters on the SOAP envelope in file args[0].
using System;
using System.IO;
using System.Xml;
using Microsoft.Web.Services3;
using Node.Core2;

class Program
{
    static void Main(string[] args)
    {
        CustomPolicyAssertions policy = new CustomPolicyAssertions();
        policy.ReadXml(XmlReader.Create(new StringReader("<customPolicyAssertion/>")), null);
        foreach (SoapFilter filter in new[] { policy.CreateClientOutputFilter(null), policy.CreateServiceInputFilter(null),
            policy.CreateServiceOutputFilter(null), policy.CreateClientInputFilter(null) })
        {
            SoapEnvelope envelope = new SoapEnvelope();
            envelope.Load(args[0]);
            filter.ProcessMessage(envelope);
            Console.WriteLine(filter.GetType().Name + ": " + envelope.OuterXml);
        }
    }
}
