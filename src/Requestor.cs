/*
 * Request data bound from SOAP bodies, whose public fields map to elements of the same name.
 */
namespace Node.Core2.Requestor
{
    public class Authenticate
    {
        public string userId, credential, authenticationMethod, domain;
    }

    public class GetServices
    {
        public string securityToken, serviceCategory;
    }

    public class Notify
    {
        public string securityToken, nodeAddress, dataflow;
        public NotificationMessageType[] messages;
    }

    public class NotificationMessageType
    {
        public NotificationMessageCategoryType messageCategory;
        public string messageName;
        public TransactionStatusCode status;
        public string statusDetail, objectId;
    }

    /// <summary>
    /// Enum fields that are never set take the first member, so an empty NotificationMessageType
    /// has category Event and status Received.
    /// </summary>
    public enum NotificationMessageCategoryType { Event, Status, Document }

    public enum TransactionStatusCode { Received, Processing, Pending, Failed, Cancelled, Completed, Unknown }
}
