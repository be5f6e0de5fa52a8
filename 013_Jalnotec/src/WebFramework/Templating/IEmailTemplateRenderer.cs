using System.Dynamic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Templating
{
    /// <summary>
    /// An interface for rendering or converting some markup content that has potential custom tags in it
    /// </summary>
    public interface IEmailTemplateRenderer : IDependency
    {
        /// <summary>
        /// An ExpandoObject lets callers pass any set of values without a dedicated model class.
        /// </summary>
        string Render(string template, ExpandoObject model);
    }
}
