/*
 * Contract for getting help links for a page context, where every argument is optional and may be
 * null.
 */
using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.HelpLinks
{
    public interface IHelpLinkService : IDependency
    {
        IEnumerable<HelpMenuLink> GetHelpLinks(string entity = null, string form = null, string url = null, ViewTypeEnum? viewType = null, string activeTab = null, string version = null);
    }
}
