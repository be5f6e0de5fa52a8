using System.Collections.Generic;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Content.Services;

namespace Jalnotec.WebFramework.Content.Services.Interfaces
{
    public interface ITreeFilterService : IDependency
    {
        /// <summary>
        /// Returns content page states keyed by an int; nothing shown constrains empty or null
        /// terms.
        /// </summary>
        IDictionary<int, List<ContentPageState>> FilterContent(IList<TreeFilterSearchTerm> filterTerms);
    }
}
