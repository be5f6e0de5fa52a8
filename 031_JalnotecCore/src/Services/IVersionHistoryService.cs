namespace Jalnotec.Core.Services
{
    using System;

    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Data.Entities;

    /// <summary>
    /// Provides methods for maintaining the version history.
    /// </summary>
    public interface IVersionHistoryService : IDependency
    {
        /// <summary>
        /// Updates the current version.
        /// </summary>
        void Update();

        /// <summary>
        /// Determines whether the version history type has run the action.
        /// </summary>
        /// <param name="versionHistoryType">The version history type.</param>
        /// <param name="actionName">The name of the action.</param>
        /// <returns>True, if the version history type has run the action; otherwise, false.</returns>
        bool VersionHasRunAction(VersionHistoryType versionHistoryType, string actionName);

        /// <summary>
        /// Adds a completed version action.
        /// </summary>
        /// <param name="versionHistoryType">The version history type.</param>
        /// <param name="actionName">The name of the action.</param>
        void AddVersionAction(VersionHistoryType versionHistoryType, string actionName);

        /// <summary>
        /// Gets the initial version.
        /// </summary>
        /// <param name="versionHistoryType">The version history type.</param>
        /// <returns>The initial version.</returns>
        Version GetInitialVersion(VersionHistoryType versionHistoryType);

        /// <summary>
        /// Gets the current version.
        /// </summary>
        /// <param name="versionHistoryType">The version history type.</param>
        /// <returns>The current version.</returns>
        VersionHistory GetCurrentVersion(VersionHistoryType versionHistoryType);
    }
}
