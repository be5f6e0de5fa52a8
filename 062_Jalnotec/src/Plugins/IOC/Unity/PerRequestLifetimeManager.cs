/*
 * Unity lifetime manager that keeps one value per HTTP request in HttpContext.Current.Items under
 * a private key object, and outside a request in a shared fallback dictionary from FallBackCache.
 * Get, set and remove each pick their store by whether HttpContext.Current exists at the moment of
 * the call, so a value set inside a request is not seen outside it and the reverse.
 */
using System.Collections.Generic;
using System.Web;

using Jalnotec.Core.Caching;
using Unity.Lifetime;

namespace Jalnotec.Plugins.IOC.Unity
{
	public class PerRequestLifetimeManager : LifetimeManager, ITypeLifetimeManager, IFactoryLifetimeManager
	{
		/// <summary>
		/// Each manager instance makes its own key object, so two registrations never share a slot
		/// in either store.
		/// </summary>
		private readonly object key = new object();

		public override object GetValue(ILifetimeContainer container = null)
		{

			if (HttpContext.Current != null)
			{
				// A missing key gives NoValue, which makes Unity build the object; a stored null
				// is returned as null.
				return HttpContext.Current.Items.Contains(this.key)
					? HttpContext.Current.Items[this.key]
					: LifetimeManager.NoValue;
			}
			else
			{
				var dictionary = (Dictionary<object, object>)FallBackCache.PerRequestLifetimeManagerFallBackLifetime;
				object result;
				return dictionary.TryGetValue(key, out result)
					? result
					: LifetimeManager.NoValue;
			}
		}

		public override void RemoveValue(ILifetimeContainer container = null)
		{
			if (HttpContext.Current != null)
			{
				HttpContext.Current.Items.Remove(key);
			}
			else
			{
				var dictionary = (Dictionary<object, object>)FallBackCache.PerRequestLifetimeManagerFallBackLifetime;
				dictionary.Remove(key);
			}
		}

		public override void SetValue(object newValue, ILifetimeContainer container = null)
		{
			if (HttpContext.Current != null)
			{
				HttpContext.Current.Items[this.key] = newValue;
			}
			else
			{
				var dictionary = (Dictionary<object, object>)FallBackCache.PerRequestLifetimeManagerFallBackLifetime;
				dictionary[key] = newValue;
			}
		}

		/// <summary>
		/// A manager created this way has a new key, so it shares no stored value with this one.
		/// </summary>
		protected override LifetimeManager OnCreateLifetimeManager()
		{
			return new PerRequestLifetimeManager();
		}
	}
}
