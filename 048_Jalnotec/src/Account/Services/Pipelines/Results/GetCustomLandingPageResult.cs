/*
 * Pipeline result holding a custom landing page as a string.
 */
namespace Jalnotec.Account.Services.Pipelines.Results
{
    using Jalnotec.Core.Plugins.Pipelines;

    public class GetCustomLandingPageResult : PipeResultBase
    {
        public string CustomLandingPage { get; set; }
    }
}
