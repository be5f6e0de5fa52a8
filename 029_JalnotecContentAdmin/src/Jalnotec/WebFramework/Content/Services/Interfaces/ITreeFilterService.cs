using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Data.Entities;
using Jalnotec.WebFramework.Content.Services;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    public interface ITreeFilterService : IDependency
    {
        /// <summary>
        /// Returns content page states keyed by page variant; nothing shown constrains empty or null
        /// terms.
        /// </summary>
        IDictionary<string, List<ContentPageState>> FilterContent(IList<TreeFilterSearchTerm> filterTerms);
    }
}
