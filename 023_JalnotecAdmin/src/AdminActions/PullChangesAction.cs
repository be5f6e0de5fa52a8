/*
 * Runs the PullChanges admin action on one theme source: the loader updates the source identified
 * by the key with the flag false, and the result asks the admin to reload that entity. Calls over
 * several selected keys throw.
 */
using System;
using System.Collections.Generic;

using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Theming;

namespace Jalnotec.Admin.AdminActions
{
    public class PullChangesAction : BaseAdminAction<ThemeSource>
    {
        /// <summary>
        /// Lazy defers resolving the loader until Execute first reads Value.
        /// </summary>
        protected readonly Lazy<IThemeSourceDataLoader> ThemeSourceDataLoader;

        public PullChangesAction(Lazy<IThemeSourceDataLoader> themeSourceDataLoader)
        {
            this.ThemeSourceDataLoader = themeSourceDataLoader;
        }

        public override string Name
        {
            get { return "PullChanges"; }
        }

        public override AdminActionReturnModel Execute(Guid entityKey)
        {
            this.ThemeSourceDataLoader.Value.UpdateThemeSource(entityKey, false);

            return new AdminActionReturnModel() { Actions = { AdminActionReturnAction.ReloadEntity } };
        }

        public override AdminActionReturnModel Execute(IEnumerable<Guid> selectedEntityKeys)
        {
            throw new NotSupportedException();
        }
    }
}
