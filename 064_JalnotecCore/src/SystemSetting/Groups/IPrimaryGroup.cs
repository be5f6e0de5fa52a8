/*
 * Declares a primary setting group with read-only name, label, short description and description
 * strings.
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
