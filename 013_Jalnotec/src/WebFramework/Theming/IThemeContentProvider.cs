/*
 * Looks up theme content by path, through the parameter-and-result form or through an obsolete
 * string overload that returns ThemeContentDto.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.WebFramework.Theming.Parameters;
using Jalnotec.WebFramework.Theming.Results;

namespace Jalnotec.WebFramework.Theming
{
    public interface IThemeContentProvider : IDependency
    {
        GetByPathResult GetByPath(GetByPathParameter parameter);

        [System.Obsolete("Use GetByPath(GetByPathParameter) instead.")]
        ThemeContentDto GetByPath(string path);
    }
}
