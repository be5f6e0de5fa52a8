/*
 * Theming service input carrying the path to look up.
 */
using Jalnotec.Core.Services;

namespace Jalnotec.WebFramework.Theming.Parameters
{
    public class GetByPathParameter : ParameterBase
    {
        public string Path { get; set; }
    }
}
