// Stand-in for Microsoft.Practices.Unity (IUnityContainer) and
// Microsoft.Practices.Unity.InterceptionExtension (Unity 2 interception): only the members
// that CashierNew's call handlers use.
using System;
using System.Collections;
using System.Reflection;

namespace Microsoft.Practices.Unity
{
    /// <summary>
    /// Handed to HandlerAttribute.CreateHandler; the handlers here never use it.
    /// </summary>
    public interface IUnityContainer
    {
    }
}

namespace Microsoft.Practices.Unity.InterceptionExtension
{
    public delegate IMethodReturn InvokeHandlerDelegate(IMethodInvocation input, GetNextHandlerDelegate getNext);

    public delegate InvokeHandlerDelegate GetNextHandlerDelegate();

    public interface ICallHandler
    {
        int Order { get; set; }

        IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext);
    }

    /// <summary>
    /// On a method (or its class) of an object made by PolicyInjection.Create, puts the handler
    /// it creates around each call of that method.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Property, Inherited = true)]
    public abstract class HandlerAttribute : Attribute
    {
        public int Order { get; set; }

        public abstract ICallHandler CreateHandler(IUnityContainer container);
    }

    public interface IParameterCollection : IList
    {
    }

    public interface IMethodInvocation
    {
        IParameterCollection Inputs { get; }

        object Target { get; }

        MethodBase MethodBase { get; }

        IMethodReturn CreateMethodReturn(object returnValue, params object[] outputs);

        IMethodReturn CreateExceptionMethodReturn(Exception ex);
    }

    public interface IMethodReturn
    {
        object ReturnValue { get; set; }

        Exception Exception { get; set; }
    }
}
