// Stand-in for the unserved OWIN package (assembly Owin): the application builder that the OWIN host
// hands to the site's startup. Middleware is a Func<AppFunc, AppFunc> over the OWIN environment
// dictionary; Build chains what Use added, in order, in front of the next step it is given.
namespace Owin
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;
	using AppFunc = System.Func<System.Collections.Generic.IDictionary<string, object>, System.Threading.Tasks.Task>;

	public interface IAppBuilder
	{
		IAppBuilder Use(object middleware, params object[] args);

		object Build(Type returnType);

		IAppBuilder New();
	}

	public class AppBuilder : IAppBuilder
	{
		private readonly List<Func<AppFunc, AppFunc>> middlewares = new List<Func<AppFunc, AppFunc>>();

		/// <summary>The step after the last middleware: by default it leaves the request to the host.</summary>
		public AppFunc Next { get; set; } = environment => Task.FromResult(0);

		public IAppBuilder Use(object middleware, params object[] args)
		{
			if (middleware is Func<AppFunc, AppFunc> func)
			{
				this.middlewares.Add(func);
				return this;
			}

			// A middleware class: its constructor takes the next step and the arguments, its Invoke
			// the environment.
			if (middleware is Type type)
			{
				this.middlewares.Add(next =>
				{
					var instance = Activator.CreateInstance(type, new object[] { next }.Concat(args).ToArray());
					var invoke = type.GetMethod("Invoke", new[] { typeof(IDictionary<string, object>) });
					return environment => (Task)invoke.Invoke(instance, new object[] { environment });
				});
				return this;
			}

			throw new ArgumentException("Middleware must be a Func<AppFunc, AppFunc> or a middleware type.", nameof(middleware));
		}

		public object Build(Type returnType)
		{
			var app = this.Next;
			for (var i = this.middlewares.Count - 1; i >= 0; i--)
			{
				app = this.middlewares[i](app);
			}

			return app;
		}

		public IAppBuilder New()
		{
			return new AppBuilder { Next = this.Next };
		}
	}
}
