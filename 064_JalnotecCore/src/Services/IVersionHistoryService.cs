/*
 * Declares version history tracking per VersionHistoryType. It offers an Update call, checks and
 * records named actions, and reads the initial Version and the current VersionHistory.
 */
using System;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;

namespace Jalnotec.Core.Services
{
    public interface IVersionHistoryService : IDependency
    {
        void Update();

        bool VersionHasRunAction(VersionHistoryType versionHistoryType, string actionName);

        void AddVersionAction(VersionHistoryType versionHistoryType, string actionName);

        Version GetInitialVersion(VersionHistoryType versionHistoryType);

        VersionHistory GetCurrentVersion(VersionHistoryType versionHistoryType);
    }
}
