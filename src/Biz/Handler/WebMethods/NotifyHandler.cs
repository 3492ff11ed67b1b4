/*
 * Handles a Notify request. The constructor flattens each notification message into name/value
 * pairs stored on the base handler. ExecuteDataflow passes the token, node address, dataflow id,
 * the raw message array and TransID to an action process.
 */
using Node.Core.Biz.Handler.WebMethods;
using Node.Core2.Requestor;
using DataFlow.Component.Interface;

namespace Node.Core2.Biz.Handler.WebMethods
{
    public class NotifyHandler : Node.Core.Biz.Handler.WebMethods.NotifyHandler
    {
        private Notify notify;
        public NotifyHandler(string requestorIP, string hostName, Notify notify)
            : base(requestorIP, hostName, notify.securityToken, notify.nodeAddress, notify.dataflow, null)
        {
            // A null messages array throws here; an empty one leaves both extra arrays empty.
            NotificationMessageType[] messages = notify.messages;
            // There are six slots per message, one for each pair written in the loop. For example,
            // 2 messages give 12-entry arrays, where entries 0 to 5 describe the first message and
            // 6 to 11 the second.
            string[] extraName = new string[messages.Length * 6];
            string[] extraValue = new string[messages.Length * 6];
            int i = 0;
            foreach (NotificationMessageType message in messages)
            {
                // The same dataflow value is written into every message's six-entry group.
                extraName[i] = "DataFlow";
                extraValue[i++] = notify.dataflow;

                extraName[i] = "MessageCategory";
                extraValue[i++] = message.messageCategory.ToString();

                extraName[i] = "MessageName";
                extraValue[i++] = message.messageName;

                extraName[i] = "MessageStatus";
                extraValue[i++] = message.status.ToString();

                extraName[i] = "MessageDetail";
                extraValue[i++] = message.statusDetail;

                extraName[i] = "ObjectId";
                extraValue[i++] = message.objectId;
            }

            // ExtraName[k] pairs with ExtraValue[k], so both arrays must keep the same length and
            // order.
            base.ExtraName = extraName;
            base.ExtraValue = extraValue;
            this.notify = notify;
        }

        override protected object ExecuteDataflow(string dataflowConfig)
        {
            IActionProcess processor = GetActionProcess();
            processor.CreateActionParameter(WebServiceParameter.TransID.ToString(), TransID);
            processor.CreateActionParameter(WebServiceParameter.SecurityToken.ToString(), notify.securityToken);
            processor.CreateActionParameter(WebServiceParameter.NodeAddress.ToString(), notify.nodeAddress);
            processor.CreateActionParameter(WebServiceParameter.DataflowId.ToString(), notify.dataflow);
            // The message array is passed as is, not the flattened extras.
            processor.CreateActionParameter(WebServiceParameter.NotificationMessages.ToString(), notify.messages);
            return processor.Execute(dataflowConfig);
        }

    }
}
