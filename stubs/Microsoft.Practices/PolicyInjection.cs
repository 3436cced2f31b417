// Stand-in for Microsoft.Practices.EnterpriseLibrary.PolicyInjection (Enterprise Library Policy
// Injection): Create<T>() hands back a transparent proxy of the MarshalByRefObject that runs the
// HandlerAttributes of the called method and of its class, in ICallHandler.Order, around the call.
using Microsoft.Practices.Unity;
using Microsoft.Practices.Unity.InterceptionExtension;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection
{
    public static class PolicyInjection
    {
        public static T Create<T>(params object[] args)
        {
            object target = Activator.CreateInstance(typeof(T), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args, null);
            return (T)new InterceptingRealProxy((MarshalByRefObject)target, typeof(T)).GetTransparentProxy();
        }
    }

    class InterceptingRealProxy : RealProxy
    {
        private readonly MarshalByRefObject target;

        public InterceptingRealProxy(MarshalByRefObject target, Type type) : base(type)
        {
            this.target = target;
        }

        public override IMessage Invoke(IMessage msg)
        {
            IMethodCallMessage call = (IMethodCallMessage)msg;
            object[] args = call.Args;
            MethodInvocation input = new MethodInvocation(target, call.MethodBase, args);
            List<ICallHandler> handlers = getHandlers(call.MethodBase);

            // As in Unity's handler pipeline: each getNext() moves one handler on; after the last
            // one it yields the real call, whose exception comes back as an exception return.
            int index = 0;
            GetNextHandlerDelegate getNext = null;
            getNext = () =>
            {
                index++;
                if (index < handlers.Count)
                {
                    return handlers[index].Invoke;
                }
                return (i, g) => invokeTarget((MethodInvocation)i);
            };
            IMethodReturn result = handlers.Count == 0
                ? invokeTarget(input)
                : handlers[0].Invoke(input, getNext);

            if (result?.Exception != null)
            {
                return new ReturnMessage(result.Exception, call);
            }
            // A handler that let no call through returns an empty return (CheckPermission without
            // a pass): the caller then gets the default value of the return type.
            object value = result?.ReturnValue;
            Type returnType = (call.MethodBase as MethodInfo)?.ReturnType;
            if (value == null && returnType != null && returnType.IsValueType && returnType != typeof(void))
            {
                value = Activator.CreateInstance(returnType);
            }
            return new ReturnMessage(value, args, args.Length, call.LogicalCallContext, call);
        }

        /// <summary>
        /// The handlers of the class's and the method's HandlerAttributes, made for this call:
        /// those with an Order other than 0 first, by Order, then the others as declared.
        /// </summary>
        private List<ICallHandler> getHandlers(MethodBase method)
        {
            List<ICallHandler> handlers = new List<ICallHandler>();
            IEnumerable<object> attributes = target.GetType().GetCustomAttributes(typeof(HandlerAttribute), true)
                .Concat(method.GetCustomAttributes(typeof(HandlerAttribute), true));
            foreach (HandlerAttribute attribute in attributes)
            {
                handlers.Add(attribute.CreateHandler(null));
            }
            return handlers.Where(h => h.Order != 0).OrderBy(h => h.Order)
                .Concat(handlers.Where(h => h.Order == 0)).ToList();
        }

        private IMethodReturn invokeTarget(MethodInvocation input)
        {
            try
            {
                object value = input.MethodBase.Invoke(target, input.Arguments);
                return input.CreateMethodReturn(value);
            }
            catch (TargetInvocationException ex)
            {
                return input.CreateExceptionMethodReturn(ex.InnerException);
            }
        }
    }

    class ParameterCollection : ArrayList, IParameterCollection
    {
        public ParameterCollection(ICollection values) : base(values)
        {
        }
    }

    class MethodInvocation : IMethodInvocation
    {
        public MethodInvocation(object target, MethodBase method, object[] arguments)
        {
            Target = target;
            MethodBase = method;
            Arguments = arguments;
            ParameterInfo[] parameters = method.GetParameters();
            Inputs = new ParameterCollection(arguments.Where((a, i) => !parameters[i].IsOut).ToArray());
        }

        public object[] Arguments { get; }

        public IParameterCollection Inputs { get; }

        public object Target { get; }

        public MethodBase MethodBase { get; }

        public IMethodReturn CreateMethodReturn(object returnValue, params object[] outputs)
        {
            return new MethodReturn { ReturnValue = returnValue };
        }

        public IMethodReturn CreateExceptionMethodReturn(Exception ex)
        {
            return new MethodReturn { Exception = ex };
        }
    }

    class MethodReturn : IMethodReturn
    {
        public object ReturnValue { get; set; }

        public Exception Exception { get; set; }
    }
}
