/*
 * Pipeline output holding the HTML redirect found for a URI.
 */
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Data.Entities.Dtos.Interfaces;

namespace Jalnotec.WebFramework.Routing.Pipelines.Results
{
    public class GetByUriResult : PipeResultBase
    {
        public IHtmlRedirect HtmlRedirect { get; set; }
    }
}
