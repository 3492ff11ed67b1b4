/*
 * xUnit tests for the handlers and the SOAP filters. Run wraps a body, and by default a header
 * with one child, in a SOAP 1.2 envelope, passes it through a filter and returns it for checking.
 * The handler tests check the token prefix, the service list, and the name/value pairs and reply
 * of Notify. The filter tests check which bodies keep the header and what the service filters
 * change.
 */
using System.Linq;
using System.Xml;
using Microsoft.Web.Services3;
using Node.Core2;
using Node.Core2.Biz.Handler.WebMethods;
using Node.Core2.Requestor;
using Xunit;

public class NodeTests
{
    /// <summary>
    /// Passing an empty header builds an envelope with no Header element, so Header then returns
    /// null.
    /// </summary>
    static SoapEnvelope Run(SoapFilter filter, string body, string header = "<s:Header><h/></s:Header>")
    {
        SoapEnvelope envelope = new SoapEnvelope();
        // Header and Body are looked up in the root element's namespace, so both use the s prefix.
        envelope.LoadXml("<s:Envelope xmlns:s='http://www.w3.org/2003/05/soap-envelope'>" + header + "<s:Body>" + body + "</s:Body></s:Envelope>");
        filter.ProcessMessage(envelope);
        return envelope;
    }

    [Fact]
    public void Authenticate()
    {
        Authenticate request = new Authenticate { userId = "ann", authenticationMethod = "m", domain = "d" };
        Assert.StartsWith("token:ann@d:m:", (string)new AuthenticateHandler("ip", "host", request).Execute());
    }

    [Fact]
    public void GetServices()
    {
        XmlDocument list = (XmlDocument)new GetServicesHandler("ip", "host", new GetServices()).Execute();
        // InnerText joins the MethodName texts, so the names must appear in this order.
        Assert.Equal("AuthenticateGetServicesNotify", list.SelectSingleNode("/NodeServiceList").InnerText);
    }

    [Fact]
    public void Notify()
    {
        NotificationMessageType second = new NotificationMessageType { messageName = "b", status = TransactionStatusCode.Failed, objectId = "2" };
        NotifyHandler two = new NotifyHandler("ip", "host", new Notify { dataflow = "F", messages = new[] { new NotificationMessageType(), second } });
        // Zip pairs each name with its value. After the first six pairs come the dataflow and the
        // five fields of the second message, whose unset category shows as Event and whose null
        // statusDetail shows as empty.
        Assert.Equal("DataFlow=F MessageCategory=Event MessageName=b MessageStatus=Failed MessageDetail= ObjectId=2", string.Join(" ", two.ExtraName.Zip(two.ExtraValue, (n, v) => n + "=" + v).Skip(6)));
        Assert.EndsWith(": 2 message(s) for F", (string)two.Execute());
        // An empty messages array still gives a reply, with a count of 0.
        Assert.EndsWith(": 0 message(s) for F", (string)new NotifyHandler("ip", "host", new Notify { dataflow = "F", messages = new NotificationMessageType[0] }).Execute());
    }

    [Theory]
    [InlineData("<Query/>", false)]
    [InlineData("<Download/>", true)]
    [InlineData("<n:Submit xmlns:n='n'/>", true)]
    public void HeaderFilter(string body, bool kept)
    {
        // A Query body loses the header's children, while Download and a namespaced Submit keep
        // them; with no header at all, the filter must still run without throwing.
        Assert.Equal(kept, Run(new CustomHeaderFilter(), body).Header.HasChildNodes);
        Assert.Null(Run(new CustomHeaderFilter(), body, "").Header);
    }

    [Theory]
    [InlineData(false, "<Query><parameters> 7 </parameters><rowId>0 </rowId></Query>", "<Query><parameters>7</parameters><rowId>0 </rowId></Query>")]
    [InlineData(true, "<QueryResponse><results>UEsDB</results></QueryResponse>", "<QueryResponse><results format=\"ZIP\">UEsDB</results></QueryResponse>")]
    [InlineData(true, "<QueryResponse><results>x</results></QueryResponse>", null)]
    [InlineData(true, "<SolicitResponse><results>UEsDB</results></SolicitResponse>", null)]
    public void PolicyFilters(bool output, string body, string changed)
    {
        CustomPolicyAssertions policy = new CustomPolicyAssertions();
        Assert.IsType<CustomHeaderFilter>(policy.CreateClientInputFilter(null));
        Assert.IsType<CustomHeaderFilter>(policy.CreateClientOutputFilter(null));
        SoapFilter filter = output ? policy.CreateServiceOutputFilter(null) : policy.CreateServiceInputFilter(null);
        // A null expectation means the body stays unchanged: rowId keeps its space, and results
        // that are not zip data or not in a QueryResponse get no format attribute.
        Assert.Equal(changed ?? body, Run(filter, body).Body.InnerXml);
    }
}
