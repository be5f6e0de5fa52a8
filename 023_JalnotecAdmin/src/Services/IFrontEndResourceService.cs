/*
 * Declares operations on front-end resources: publishing by ids with a comment, reading theme
 * state, listing assigned themes, and assigning a view to non-system themes.
 */
using System;
using System.Collections.Generic;
using Jalnotec.Admin.Models;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;

namespace Jalnotec.Admin.Services
{
    public interface IFrontEndResourceService : IDependency
    {
        void PublishFrontEndResources(IEnumerable<Guid> frontEndResourceIds, string comment);

        FrontEndResourceThemeState GetFrontEndResourceThemeState(FrontEndResource frontEndResource);

        /// <summary>
        /// Looks up by resource id and returns a list of view models rather than entities.
        /// </summary>
        IList<AssignedThemeViewModel> GetAssignedThemes(Guid frontEndResourceId);

        void AssignViewToNonSystemThemes(FrontEndResource frontEndResource);
    }
}
