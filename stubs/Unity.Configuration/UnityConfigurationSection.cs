// Stand-in for the unserved Unity.Configuration package: reads the "unity" section of the
// application's config file and registers its type mappings in a container. It reads the
// <register type="..." mapTo="..." name="..."/> elements of the section's <container> elements.
namespace Microsoft.Practices.Unity.Configuration
{
	using System;
	using System.Collections.Generic;
	using System.Configuration;
	using System.Xml;
	using global::Unity;
	using global::Unity.Lifetime;

	public class UnityConfigurationSection : IConfigurationSectionHandler
	{
		private readonly List<Tuple<Type, Type, string>> registrations = new List<Tuple<Type, Type, string>>();

		public object Create(object parent, object configContext, XmlNode section)
		{
			var result = new UnityConfigurationSection();
			foreach (XmlElement register in section.SelectNodes("*[local-name()='container']/*[local-name()='register']"))
			{
				var from = Type.GetType(register.GetAttribute("type"), true);
				var mapTo = register.GetAttribute("mapTo");
				var name = register.GetAttribute("name");
				result.registrations.Add(Tuple.Create(from, mapTo.Length == 0 ? from : Type.GetType(mapTo, true), name.Length == 0 ? null : name));
			}

			return result;
		}

		public void Configure(IUnityContainer container)
		{
			foreach (var registration in this.registrations)
			{
				container.RegisterType(registration.Item1, registration.Item2, registration.Item3, (ITypeLifetimeManager)null);
			}
		}
	}

	public static class UnityContainerConfigurationExtensions
	{
		/// <summary>
		/// Applies the "unity" section when the config file has one; without it the container is left as it is.
		/// </summary>
		public static IUnityContainer LoadConfiguration(this IUnityContainer container)
		{
			(ConfigurationManager.GetSection("unity") as UnityConfigurationSection)?.Configure(container);
			return container;
		}
	}
}
