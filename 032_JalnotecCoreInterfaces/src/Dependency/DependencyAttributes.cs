/*
 * Attribute types that attach registration metadata to classes; two of them apply to interfaces as
 * well or instead. Each one only stores what its constructor or setters receive and contains no
 * logic, and the ones without properties carry meaning only by being present. None sets
 * AllowMultiple, so each can appear at most once on a given target.
 */
using System;

namespace Jalnotec.Core.Interfaces.Dependency
{
    /// <summary>
    /// Names the service a class is registered for, under Key; the class's markers register it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DependencyAttribute : Attribute
    {
        public DependencyAttribute(Type serviceType)
        {
            ServiceType = serviceType;
        }

        /// <summary>
        /// Read-only because it is fixed by the constructor.
        /// </summary>
        public Type ServiceType { get; }

        /// <summary>
        /// Null unless set in the attribute usage.
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Stays 0 when the usage does not name it.
        /// </summary>
        public int Priority { get; set; }
    }

    /// <summary>
    /// Names a service type for the class, plus a Fallback flag that stays false unless set.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DependencyDefault : Attribute
    {
        public DependencyDefault(Type serviceType)
        {
            ServiceType = serviceType;
        }

        public Type ServiceType { get; }

        public bool Fallback { get; set; }
    }

    /// <summary>
    /// Pure marker: it has no data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DependencyExclude : Attribute
    {
        public DependencyExclude()
        {
        }
    }

    /// <summary>
    /// The only unsealed type here, and allowed on classes and interfaces alike.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class DependencyInterceptable : Attribute
    {
        public DependencyInterceptable()
        {
        }
    }

    /// <summary>
    /// Holds a read-only name given at construction.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DependencyName : Attribute
    {
        public DependencyName(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// Holds a read-only integer given at construction, like BootStrapperOrder.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DependencyOrder : Attribute
    {
        public DependencyOrder(int order)
        {
            Order = order;
        }

        public int Order { get; }
    }

    /// <summary>
    /// Carries a group type, name and value as strings, all set by the constructor.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DependencySystemSetting : Attribute
    {
        public DependencySystemSetting(string groupType, string name, string value)
        {
            GroupType = groupType;
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Settable, unlike Name and Value, so a usage can override the constructor's group type.
        /// </summary>
        public string GroupType { get; set; }

        public string Name { get; }

        public string Value { get; }
    }

    /// <summary>
    /// Interface-only marker with no data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class DependencyThirdPartySearch : Attribute
    {
        public DependencyThirdPartySearch()
        {
        }
    }
}
