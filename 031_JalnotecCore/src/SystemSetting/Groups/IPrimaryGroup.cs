/*
 * Describes a top-level settings group by name, label, short and full description.
 */
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.Core.SystemSetting.Groups
{
    public interface IPrimaryGroup : IDependency
    {
        string Name { get; }

        string Label { get; }

        string ShortDescription { get; }

        string Description { get; }
    }
}
