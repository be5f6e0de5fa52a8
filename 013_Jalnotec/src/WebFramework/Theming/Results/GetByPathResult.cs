/*
 * Theming service result holding the theme content found for a path.
 */
using Jalnotec.Core.Services;
using Jalnotec.WebFramework.Theming;

namespace Jalnotec.WebFramework.Theming.Results
{
    public class GetByPathResult : ResultBase
    {
        public ThemeContentDto ThemeContentDto { get; set; }
    }
}
