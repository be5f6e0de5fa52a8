/*
 * Contract for rendering an email template string against a dynamic ExpandoObject model.
 */
using System.Dynamic;
using Jalnotec.Core.Interfaces.Dependency;

namespace Jalnotec.WebFramework.Templating
{
    public interface IEmailTemplateRenderer : IDependency
    {
        string Render(string template, ExpandoObject model);
    }
}
