/*
 * Gets, adds and removes cookies by name; Add's expiry is optional and defaults to null.
 */
using System;
using System.Web;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.Plugins.Utilities
{
    public interface ICookieManager : IDependency
    {
        string Get(string name);

        void Add(string name, string value, DateTimeOffset? expires = null);

        void Remove(string name);
    }
}
