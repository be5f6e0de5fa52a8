/*
 * Result shared by the brand pipes; BrandIsTranslated and InitialUrlSegment carry the translation
 * state from CreateGetBrandResult to the path pipes.
 */
namespace Jalnotec.Brands.Services.Pipelines.Results
{
    using Jalnotec.Brands.Services.Results;
    using Jalnotec.Core.Plugins.Pipelines;

    public class CreateGetBrandResultResult : PipeResultBase
    {
        public GetBrandResult GetBrandResult { get; set; }

        public bool BrandIsTranslated { get; set; }

        public string InitialUrlSegment { get; set; }
    }
}
