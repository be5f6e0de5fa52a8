// Stand-in for the token server IdentityServer3 (assembly IdentityServer3): its options and its
// service factory, a small container that builds the user service from the registrations it is given.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using IdentityServer3.Core.Models;
using IdentityServer3.Core.Services;

namespace IdentityServer3.Core.Configuration
{
    public interface IDependencyResolver
    {
        T Resolve<T>(string name = null);
    }

    public class Registration<T> where T : class
    {
        public Registration()
        {
            this.Type = typeof(T);
        }

        public Registration(Type type)
        {
            this.Type = type;
        }

        public Registration(T instance)
        {
            this.Instance = instance;
        }

        public Registration(Func<IDependencyResolver, T> factory)
        {
            this.Factory = factory;
        }

        public Type Type { get; }

        public T Instance { get; }

        public Func<IDependencyResolver, T> Factory { get; }
    }

    public class Registration<T, TImpl> : Registration<T> where T : class where TImpl : T
    {
        public Registration() : base(typeof(TImpl))
        {
        }
    }

    public class IdentityServerServiceFactory : IDependencyResolver
    {
        private readonly Dictionary<Type, Func<IDependencyResolver, object>> registrations = new Dictionary<Type, Func<IDependencyResolver, object>>();

        public Registration<IUserService> UserService { get; set; }

        public IEnumerable<Client> Clients { get; set; } = Enumerable.Empty<Client>();

        public IEnumerable<Scope> Scopes { get; set; } = Enumerable.Empty<Scope>();

        public void Register<T>(Registration<T> registration) where T : class
        {
            this.registrations[typeof(T)] = Build(registration);
        }

        public T Resolve<T>(string name = null)
        {
            // The name argument is ignored here, so a named registration can never be picked;
            // IdentityServer3 resolves the registration with that name.
            return (T)this.Resolve(typeof(T));
        }

        /// <summary>Builds a service: from its registration, else through its widest public constructor that it can fill.</summary>
        public object Resolve(Type type)
        {
            if (type == typeof(IUserService) && this.UserService != null)
            {
                return Build(this.UserService)(this);
            }

            if (this.registrations.TryGetValue(type, out var registered))
            {
                return registered(this);
            }

            return this.Create(type);
        }

        private static Func<IDependencyResolver, object> Build<T>(Registration<T> registration) where T : class
        {
            if (registration.Instance != null)
            {
                return resolver => registration.Instance;
            }

            if (registration.Factory != null)
            {
                return resolver => registration.Factory(resolver);
            }

            return resolver => ((IdentityServerServiceFactory)resolver).Create(registration.Type);
        }

        private bool CanResolve(Type type)
        {
            return this.registrations.ContainsKey(type) || (type == typeof(IUserService) && this.UserService != null) || (type.IsClass && !type.IsAbstract && type != typeof(string));
        }

        private object Create(Type type)
        {
            if (type.IsInterface || type.IsAbstract)
            {
                throw new InvalidOperationException($"Nothing is registered for {type.FullName}.");
            }

            var constructor = type.GetConstructors()
                .Where(c => c.GetParameters().All(p => this.CanResolve(p.ParameterType)))
                .OrderByDescending(c => c.GetParameters().Length)
                .FirstOrDefault() ?? throw new InvalidOperationException($"No constructor of {type.FullName} can be built.");
            return constructor.Invoke(constructor.GetParameters().Select(p => this.Resolve(p.ParameterType)).ToArray());
        }
    }

    public static class InMemoryFactoryExtensions
    {
        public static IdentityServerServiceFactory UseInMemoryClients(this IdentityServerServiceFactory factory, IEnumerable<Client> clients)
        {
            // Kept as given and read at each request, so a client store's later changes count.
            factory.Clients = clients;
            return factory;
        }

        public static IdentityServerServiceFactory UseInMemoryScopes(this IdentityServerServiceFactory factory, IEnumerable<Scope> scopes)
        {
            factory.Scopes = scopes.ToList();
            return factory;
        }
    }

    public class IdentityServerOptions
    {
        public string SiteName { get; set; }

        public string IssuerUri { get; set; }

        public X509Certificate2 SigningCertificate { get; set; }

        public IdentityServerServiceFactory Factory { get; set; }

        /// <summary>
        /// Here RequireSsl defaults to false and nothing in this stub reads it, while
        /// IdentityServer3 defaults it to true and turns away plain HTTP requests.
        /// </summary>
        public bool RequireSsl { get; set; }

        public AuthenticationOptions AuthenticationOptions { get; set; } = new AuthenticationOptions();
    }

    public class AuthenticationOptions
    {
        /// <summary>Adds the outside identity providers' middleware to the token server's pipeline; they sign in as the given type.</summary>
        public Action<Owin.IAppBuilder, string> IdentityProviders { get; set; }
    }
}
