/*
 * Keeps a version history in storage through units of work from the factory. Update adds an
 * Application row when the running assembly's file version or last write time changes. Named
 * actions can be attached to the newest row of a type, and VersionHasRunAction checks for them, so
 * an action is recorded once per stored version. Each row type is ordered by CreatedOn: the newest
 * row is the current version, and the oldest is the initial one.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Core.Services
{
    public class VersionHistoryService : IVersionHistoryService, IDependency
    {
        private readonly IUnitOfWorkFactory unitOfWorkFactory;

        public VersionHistoryService(IUnitOfWorkFactory unitOfWorkFactory)
        {
            this.unitOfWorkFactory = unitOfWorkFactory;
        }

        public void Update()
        {
            var unitOfWork = unitOfWorkFactory.GetUnitOfWork();

            var versionHistoryRepository = unitOfWork.GetRepository<VersionHistory>();

            var applicationAssembly = GetType().Assembly;

            var previousEntry = GetCurrentEntry(VersionHistoryType.Application, versionHistoryRepository);

            var currentVersionNumber = FileVersionInfo.GetVersionInfo(applicationAssembly.Location).FileVersion;

            if (previousEntry != null && previousEntry.VersionNumber == currentVersionNumber && applicationAssembly.GetLastWriteTimeUtc(DateTime.MaxValue) <= previousEntry.LastWriteTimeUtc)
            {
                return;
            }

            versionHistoryRepository.Insert(new VersionHistory
            {
                VersionNumber = currentVersionNumber,
                Type = VersionHistoryType.Application.ToString(),
                LastWriteTimeUtc = applicationAssembly.GetLastWriteTimeUtc(DateTime.MinValue)
            });

            unitOfWork.Save();
        }

        public void AddVersionAction(VersionHistoryType versionHistoryType, string actionName)
        {
            // The check opens its own unit of work before this method gets another.
            if (VersionHasRunAction(versionHistoryType, actionName))
            {
                return;
            }

            var unitOfWork = unitOfWorkFactory.GetUnitOfWork();

            var currentVersion = GetCurrentEntry(versionHistoryType, unitOfWork.GetRepository<VersionHistory>());

            // With no row of this type there is nothing to attach the action to, so the unit of
            // work is closed without saving.
            if (currentVersion == null)
            {
                unitOfWork.Close();
                return;
            }

            unitOfWork.GetRepository<VersionHistoryAction>().Insert(new VersionHistoryAction
            {
                Name = actionName,
                VersionHistory = currentVersion,
                VersionHistoryId = currentVersion.Id
            });

            unitOfWork.Save();
            unitOfWork.Close();
        }

        public bool VersionHasRunAction(VersionHistoryType versionHistoryType, string actionName)
        {
            var unitOfWork = unitOfWorkFactory.GetUnitOfWork();

            // The null-conditional followed by == true makes a missing row count as false; action
            // names match without regard to case.
            return GetCurrentEntry(versionHistoryType, unitOfWork.GetRepository<VersionHistory>())
                ?.VersionHistoryActions.Any(o => o.Name.EqualsIgnoreCase(actionName)) == true;
        }

        private VersionHistory GetCurrentEntry(VersionHistoryType versionHistoryType, IRepository<VersionHistory> repository)
            => repository.GetTable().Where(o => o.Type == versionHistoryType.ToString()).OrderByDescending(o => o.CreatedOn).FirstOrDefault();

        /// <summary>
        /// Runs the same query as GetCurrentEntry on a fresh unit of work and returns null when no
        /// row of that type exists.
        /// </summary>
        public VersionHistory GetCurrentVersion(VersionHistoryType versionHistoryType) =>
            unitOfWorkFactory.GetUnitOfWork().GetRepository<VersionHistory>()
                .GetTable()
                .Where(o => o.Type == versionHistoryType.ToString())
                .OrderByDescending(o => o.CreatedOn)
                .FirstOrDefault();

        public Version GetInitialVersion(VersionHistoryType versionHistoryType) =>
            new Version(unitOfWorkFactory.GetUnitOfWork().GetRepository<VersionHistory>()
                .GetTable()
                .Where(o => o.Type == versionHistoryType.ToString())
                .OrderBy(o => o.CreatedOn)
                .FirstOrDefault()
                ?.VersionNumber ?? "1.0.0.0");
    }
}
