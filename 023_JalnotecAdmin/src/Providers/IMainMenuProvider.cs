/*
 * Supplies the main menu as a sequence of MainMenuItem entries, taking no input.
 */
using System.Collections.Generic;
using Jalnotec.Admin.FormBuilder.Layout;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Admin.Providers
{
    public interface IMainMenuProvider : IDependency
    {
        IEnumerable<MainMenuItem> GetMainMenu();
    }
}
