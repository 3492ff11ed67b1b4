/*
 * Adapts an Authenticate request object to the base authentication handler. The constructor
 * unpacks its user id, credential, authentication method and domain into the base class and keeps
 * the object. The overridden ExecuteDataflow later passes those same four values, plus the base
 * TransID, to an action process as named parameters before running the given dataflow
 * configuration.
 */
using Node.Core.Biz.Handler.WebMethods;
using Node.Core2.Requestor;
using DataFlow.Component.Interface;

namespace Node.Core2.Biz.Handler.WebMethods
{
    public class AuthenticateHandler : Node.Core.Biz.Handler.WebMethods.AuthenticateHandler
    {
        Authenticate auth;
        
        public AuthenticateHandler(string requestorIP, string hostName, Authenticate authenticate)
            : base(requestorIP, hostName, authenticate.userId, authenticate.credential, authenticate.authenticationMethod, authenticate.domain)      
        {
            auth = authenticate;    
        }

        override protected object ExecuteDataflow(string dataflowConfig)
        {
            IActionProcess processor = GetActionProcess();
            processor.CreateActionParameter(WebServiceParameter.UserId.ToString(), auth.userId);
            processor.CreateActionParameter(WebServiceParameter.UserCredential.ToString(), auth.credential);
            processor.CreateActionParameter(WebServiceParameter.UserDomain.ToString(), auth.domain);
            processor.CreateActionParameter(WebServiceParameter.AuthenMethod.ToString(), auth.authenticationMethod);
            // TransID comes from the base handler, not from the Authenticate object.
            processor.CreateActionParameter(WebServiceParameter.TransID.ToString(), TransID);
            return processor.Execute(dataflowConfig);
        }     
    }
}
