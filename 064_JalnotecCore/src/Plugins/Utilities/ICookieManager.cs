/*
 * Declares cookie get, add and remove by name; the expiry on add is optional, defaulting to null.
 */
using System;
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
