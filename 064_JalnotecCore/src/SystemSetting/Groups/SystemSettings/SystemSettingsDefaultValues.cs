/*
 * Holds system setting enums, including an HTTPS mode enum that is obsolete as a whole, and an
 * internal singleton interface returning the implementation types for an interface type.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.SystemSetting.Groups.SystemSettings
{
    [Obsolete("HTTPS functionality is controlled by the hosting provider, not the application.")]
    public enum HttpsMode
    {
        Always = 0,
        Never = 1,
    }

    internal interface IImplementationProvider : ISingletonLifetime, IDependency
    {
        ICollection<Type> GetImplementations(Type interfaceType);
    }

    /// <summary>
    /// Four access levels numbered 0 to 3; NoSignInRequired is the default.
    /// </summary>
    public enum StorefrontAccess
    {
        NoSignInRequired = 0,
        SignInRequiredToBrowse = 1,
        SignInRequiredToAddToCart = 2,
        SignInRequiredToAddToCartOrSeePrices = 3,
    }
}
