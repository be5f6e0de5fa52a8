// Plain stand-in for the unserved Unity.Interception package (an interception engine, not rebuilt
// here): the registration members that ask for interface interception with policy injection add
// nothing to a registration, so the registered type is resolved and called directly, and the call
// handler contracts are declared so that handlers compile. No policy is defined in this program's
// code; call handlers would only be attached through such policies.
namespace Unity.Interception
{
	using global::Unity.Injection;

	public class InterceptionBehavior<TBehavior> : InjectionMember
	{
	}
}

namespace Unity.Interception.ContainerIntegration
{
	using global::Unity.Injection;

	public class Interceptor<TInterceptor> : InjectionMember
	{
	}
}

namespace Unity.Interception.Interceptors.InstanceInterceptors.InterfaceInterception
{
	public class InterfaceInterceptor
	{
	}
}

namespace Unity.Interception.PolicyInjection
{
	public class PolicyInjectionBehavior
	{
	}
}

namespace Unity.Interception.PolicyInjection.Pipeline
{
	using System;
	using System.Reflection;

	public interface IMethodInvocation
	{
		object Target { get; }

		MethodBase MethodBase { get; }
	}

	public interface IMethodReturn
	{
		Exception Exception { get; }
	}

	public delegate IMethodReturn InvokeHandlerDelegate(IMethodInvocation input, GetNextHandlerDelegate getNext);

	public delegate InvokeHandlerDelegate GetNextHandlerDelegate();

	public interface ICallHandler
	{
		int Order { get; set; }

		IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext);
	}
}
