/*
 * Ten names covering the transaction id and the request fields.
 */
namespace Node.Core2
{
    public enum WebServiceParameter
    {
        TransID, UserId, UserCredential, UserDomain, AuthenMethod,
        SecurityToken, ServiceCategory, NodeAddress, DataflowId, NotificationMessages
    }
}
