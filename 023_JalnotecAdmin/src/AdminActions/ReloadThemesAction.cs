/*
 * Runs the ReloadThemes admin action on one theme source, matching PullChanges except that the
 * loader's update receives the flag true; the returned model tells the admin to reload the entity,
 * and calls over several selected keys throw.
 */
using System;
using System.Collections.Generic;

using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Theming;

namespace Jalnotec.Admin.AdminActions
{
    public class ReloadThemesAction : BaseAdminAction<ThemeSource>
    {
        protected readonly Lazy<IThemeSourceDataLoader> ThemeSourceDataLoader;

        public ReloadThemesAction(Lazy<IThemeSourceDataLoader> themeSourceDataLoader)
        {
            this.ThemeSourceDataLoader = themeSourceDataLoader;
        }

        public override string Name
        {
            get { return "ReloadThemes"; }
        }

        public override AdminActionReturnModel Execute(Guid entityKey)
        {
            this.ThemeSourceDataLoader.Value.UpdateThemeSource(entityKey, true);

            return new AdminActionReturnModel() { Actions = { AdminActionReturnAction.ReloadEntity } };
        }

        public override AdminActionReturnModel Execute(IEnumerable<Guid> selectedEntityKeys)
        {
            // Multi-select use is rejected, so the action handles one source per call.
            throw new NotSupportedException();
        }
    }
}
