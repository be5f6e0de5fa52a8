/*
 * Defines the search settings group, whose Name, dependency name and label all read Search, with
 * an empty long description.
 */
namespace Jalnotec.Core.SystemSetting.Groups.Search
{
    using Jalnotec.Core.Interfaces.Dependency;

    [DependencyName("Search")]
    public class SearchPrimaryGroup : BasePrimaryGroup
    {
        public override string Name => "Search";

        public override string Label => "Search";

        public override string ShortDescription => "Configure settings for product search.";

        public override string Description => string.Empty;
    }
}
