namespace Jalnotec.Data.Interfaces
{
    using System;
    using System.Collections.Generic;
    using Jalnotec.Core.Interfaces.Dependency;

    /// <summary>
    /// Checks an entity's property values before they are saved or imported.
    /// </summary>
    public interface IEntityValidator : IDependency
    {
        /// <summary>
        /// Whether the commerce context validates entities when it saves.
        /// </summary>
        bool ValidationEnabled { get; }

        /// <summary>
        /// Returns one message per failing property, keyed by property name; empty when all pass.
        /// Property names in values are matched without regard to case.
        /// </summary>
        Dictionary<string, string> Validate(Type type, Dictionary<string, object> values, bool isAdded);
    }
}
