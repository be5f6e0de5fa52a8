// Small working replacement for the unserved Unity.Interception package: interface interception with policy
// injection. A registration made with the InterceptionBehavior<PolicyInjectionBehavior> member is resolved as a
// proxy of its registered interface (Castle DynamicProxy, once the Interception extension is in the container); each call through it
// runs the call handlers of the policies whose matching rules match the method, then the target's method.
// Only the members this program calls: policies with custom attribute or namespace rules and call handlers from the container.
namespace Unity.Interception
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using global::Unity.Builder;
	using global::Unity.Extension;
	using global::Unity.Injection;
	using global::Unity.Interception.PolicyInjection.Pipeline;
	using global::Unity.Interception.PolicyInjection.Policies;
	using global::Unity.Strategies;

	public class InterceptionBehavior<TBehavior> : InjectionMember
	{
		public override void AddPolicies<TContext, TPolicySet>(Type registeredType, Type mappedToType, string name, ref TPolicySet policies)
		{
			policies.Set(typeof(InterceptionBehavior<TBehavior>), this);
		}
	}

	public class Interception : UnityContainerExtension
	{
		private readonly List<PolicyDefinition> policies = new List<PolicyDefinition>();

		// The answers depend only on the types (and method) and the policies: kept until a policy changes.
		private readonly ConcurrentDictionary<Tuple<Type, Type>, bool> applies = new ConcurrentDictionary<Tuple<Type, Type>, bool>();
		private readonly ConcurrentDictionary<Tuple<MethodInfo, Type>, IList<ICallHandler>> handlers = new ConcurrentDictionary<Tuple<MethodInfo, Type>, IList<ICallHandler>>();

		public PolicyDefinition AddPolicy(string name)
		{
			var policy = new PolicyDefinition(this.Container, this.PoliciesChanged);
			this.policies.Add(policy);
			this.PoliciesChanged();
			return policy;
		}

		/// <summary>The call handlers of the policies that match the interface method or the target's method for it, by their order.</summary>
		internal IList<ICallHandler> HandlersFor(MethodInfo method, Type targetType)
		{
			return this.handlers.GetOrAdd(Tuple.Create(method, targetType), key => this.PoliciesFor(method, targetType).SelectMany(o => o.Handlers).OrderBy(o => o.Order).ToList());
		}

		/// <summary>Whether a policy matches a method of the interface (with those it inherits); none, and no proxy is made, as policy injection then has nothing to run.</summary>
		internal bool AppliesTo(Type type, Type targetType) => this.applies.GetOrAdd(Tuple.Create(type, targetType), key => type.GetMethods().Concat(type.GetInterfaces().SelectMany(o => o.GetMethods())).Any(o => this.PoliciesFor(o, targetType).Any()));

		private void PoliciesChanged()
		{
			this.applies.Clear();
			this.handlers.Clear();
		}

		private IEnumerable<PolicyDefinition> PoliciesFor(MethodInfo method, Type targetType)
		{
			var implementation = method.DeclaringType.IsInterface && method.DeclaringType.IsAssignableFrom(targetType) ? GetImplementation(method, targetType) : null;
			return this.policies.Where(o => o.Matches(method) || (implementation != null && o.Matches(implementation)));
		}

		protected override void Initialize()
		{
			this.Context.Strategies.Add(new InterceptionStrategy(this), UnityBuildStage.PostInitialization);
		}

		private static MethodInfo GetImplementation(MethodInfo method, Type targetType)
		{
			var map = targetType.GetInterfaceMap(method.DeclaringType);
			var index = Array.IndexOf(map.InterfaceMethods, method);
			return index < 0 ? null : map.TargetMethods[index];
		}

		private sealed class InterceptionStrategy : BuilderStrategy
		{
			private static readonly Castle.DynamicProxy.ProxyGenerator Generator = new Castle.DynamicProxy.ProxyGenerator();

			private readonly Interception interception;

			public InterceptionStrategy(Interception interception)
			{
				this.interception = interception;
			}

			public override void PostBuildUp(ref BuilderContext context)
			{
				var type = context.RegistrationType;
				if (context.Existing != null && type.IsInterface && type.IsInstanceOfType(context.Existing)
					&& !(context.Existing is Castle.DynamicProxy.IProxyTargetAccessor)
					&& context.Registration?.Get(typeof(InterceptionBehavior<PolicyInjection.PolicyInjectionBehavior>)) != null
					&& this.interception.AppliesTo(type, context.Existing.GetType()))
				{
					context.Existing = Generator.CreateInterfaceProxyWithTarget(type, context.Existing, new PolicyInterceptor(this.interception));
				}
			}
		}
	}

	public class PolicyDefinition
	{
		private readonly IUnityContainer container;
		private readonly Action changed;
		private readonly List<IMatchingRule> rules = new List<IMatchingRule>();
		private readonly List<Type> handlerTypes = new List<Type>();
		private List<ICallHandler> handlers;

		internal PolicyDefinition(IUnityContainer container, Action changed)
		{
			this.container = container;
			this.changed = changed;
		}

		internal IEnumerable<ICallHandler> Handlers => this.handlers ?? (this.handlers = this.handlerTypes.Select(o => (ICallHandler)this.container.Resolve(o)).ToList());

		public PolicyDefinition AddMatchingRule(IMatchingRule rule)
		{
			this.rules.Add(rule);
			this.changed();
			return this;
		}

		public PolicyDefinition AddCallHandler<TCallHandler>() where TCallHandler : ICallHandler
		{
			this.handlerTypes.Add(typeof(TCallHandler));
			this.changed();
			return this;
		}

		internal bool Matches(MethodBase member) => this.rules.Count > 0 && this.rules.All(o => o.Matches(member));
	}

	/// <summary>The proxy's calls (Castle DynamicProxy): the call handlers in turn, then the target's method.</summary>
	internal sealed class PolicyInterceptor : Castle.DynamicProxy.IInterceptor
	{
		private readonly Interception interception;

		public PolicyInterceptor(Interception interception)
		{
			this.interception = interception;
		}

		public void Intercept(Castle.DynamicProxy.IInvocation invocation)
		{
			var handlers = this.interception.HandlersFor(invocation.Method, invocation.TargetType);
			var input = new MethodInvocation(invocation);
			var index = 0;
			GetNextHandlerDelegate next = null;
			next = () => index < handlers.Count ? handlers[index++].Invoke : (InvokeHandlerDelegate)((call, getNext) => input.Proceed());
			var result = next()(input, next);
			if (result.Exception != null)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(result.Exception).Throw();
			}

			invocation.ReturnValue = result.ReturnValue;
		}

		private sealed class MethodInvocation : IMethodInvocation
		{
			private readonly Castle.DynamicProxy.IInvocation invocation;

			public MethodInvocation(Castle.DynamicProxy.IInvocation invocation)
			{
				this.invocation = invocation;
			}

			public object Target => this.invocation.InvocationTarget;

			public MethodBase MethodBase => this.invocation.Method;

			/// <summary>
			/// Calls the target's method by reflection, not through Castle's invocation class: under Mono an
			/// exception whose stack holds the frame of a generic method's invocation class (a type built by
			/// Reflection.Emit) can't be formatted (its StackTrace throws). The target's exception comes back
			/// in the return, as handlers expect.
			/// </summary>
			public IMethodReturn Proceed()
			{
				try
				{
					return new MethodReturn(this.invocation.GetConcreteMethodInvocationTarget().Invoke(this.invocation.InvocationTarget, this.invocation.Arguments), null);
				}
				catch (TargetInvocationException e) when (e.InnerException != null)
				{
					return new MethodReturn(null, e.InnerException);
				}
			}
		}

		private sealed class MethodReturn : IMethodReturn
		{
			public MethodReturn(object returnValue, Exception exception)
			{
				this.ReturnValue = returnValue;
				this.Exception = exception;
			}

			public object ReturnValue { get; }

			public Exception Exception { get; }
		}
	}
}

namespace Unity.Interception.ContainerIntegration
{
	using global::Unity.Injection;

	/// <summary>Interface interception is the only kind; the behavior member marks the registration.</summary>
	public class Interceptor<TInterceptor> : InjectionMember
	{
		public override void AddPolicies<TContext, TPolicySet>(System.Type registeredType, System.Type mappedToType, string name, ref TPolicySet policies)
		{
		}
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

namespace Unity.Interception.PolicyInjection.Policies
{
	using System.Reflection;

	public interface IMatchingRule
	{
		bool Matches(MethodBase member);
	}
}

namespace Unity.Interception.PolicyInjection.MatchingRules
{
	using System;
	using System.Reflection;
	using global::Unity.Interception.PolicyInjection.Policies;

	/// <summary>Matches a method that carries the attribute (or, inherited, one from a base declaration).</summary>
	public class CustomAttributeMatchingRule : IMatchingRule
	{
		private readonly Type attributeType;
		private readonly bool inherited;

		public CustomAttributeMatchingRule(Type attributeType, bool inherited)
		{
			this.attributeType = attributeType;
			this.inherited = inherited;
		}

		public bool Matches(MethodBase member) => member.GetCustomAttributes(this.attributeType, this.inherited).Length > 0;
	}

	/// <summary>Matches a method whose type is in the namespace; a name ending in ".*" takes its sub-namespaces too.</summary>
	public class NamespaceMatchingRule : IMatchingRule
	{
		private readonly string namespaceName;

		public NamespaceMatchingRule(string namespaceName)
		{
			this.namespaceName = namespaceName;
		}

		public bool Matches(MethodBase member)
		{
			var name = member.DeclaringType?.Namespace ?? string.Empty;
			if (!this.namespaceName.EndsWith(".*", StringComparison.Ordinal))
			{
				return name == this.namespaceName;
			}

			var parent = this.namespaceName.Substring(0, this.namespaceName.Length - 2);
			return name == parent || name.StartsWith(parent + ".", StringComparison.Ordinal);
		}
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
		object ReturnValue { get; }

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
