// Stand-in for IIS's ASP.NET compatibility mode: IIS sets HttpContext.Current inside a WCF operation
// when <serviceHostingEnvironment aspNetCompatibilityEnabled="true"/>; Mono's WCF runs the operation on
// another thread, where it is null. This behavior, switched on in Web.config, sets it there to the
// request's HttpContext that Mono keeps under OperationContext.Current.RequestContext, and clears it after.
// IIS also runs these operations with no ambient transaction, while Mono's TransactionChannelListener leaves
// one open on the thread that opened the host: database connections would enlist in it and never commit,
// so the behavior takes it away for the call and puts it back after.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Transactions;
using System.Web;

namespace Stubs
{
    public class AspNetCompatibilityElement : BehaviorExtensionElement
    {
        public override Type BehaviorType
        {
            get { return typeof(AspNetCompatibilityBehavior); }
        }

        protected override object CreateBehavior()
        {
            return new AspNetCompatibilityBehavior();
        }
    }

    public class AspNetCompatibilityBehavior : IServiceBehavior, ICallContextInitializer
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (var endpoint in serviceHostBase.ChannelDispatchers.OfType<ChannelDispatcher>().SelectMany(c => c.Endpoints))
                foreach (var operation in endpoint.DispatchRuntime.Operations)
                    operation.CallContextInitializers.Add(this);
        }

        public object BeforeInvoke(InstanceContext instanceContext, IClientChannel channel, Message message)
        {
            if (HttpContext.Current == null && OperationContext.Current != null)
                HttpContext.Current = FindHttpContext(OperationContext.Current.RequestContext);
            var ambient = Transaction.Current;
            Transaction.Current = null;
            return ambient;
        }

        public void AfterInvoke(object correlationState)
        {
            HttpContext.Current = null;
            Transaction.Current = (Transaction)correlationState;
        }

        static HttpContext FindHttpContext(object requestContext)
        {
            for (var type = requestContext == null ? null : requestContext.GetType(); type != null; type = type.BaseType)
                foreach (var field in type.GetFields(Fields).Where(f => f.FieldType.Name.EndsWith("HttpContextInfo")))
                {
                    var info = field.GetValue(requestContext);
                    var context = info == null ? null : info.GetType().GetFields(Fields).FirstOrDefault(f => f.FieldType == typeof(HttpContext));
                    if (context != null)
                        return (HttpContext)context.GetValue(info);
                }
            return null;
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
