/*
 * Carries the brand result plus the translated flag and pre-translation URL segment that the first
 * brand pipe sets.
 */
using Jalnotec.Brands.Services.Results;
using Jalnotec.Core.Plugins.Pipelines;

namespace Jalnotec.Brands.Services.Pipelines.Results
{
    public class CreateGetBrandResultResult : PipeResultBase
    {
        public GetBrandResult GetBrandResult { get; set; }

        public bool BrandIsTranslated { get; set; }

        public string InitialUrlSegment { get; set; }
    }
}
