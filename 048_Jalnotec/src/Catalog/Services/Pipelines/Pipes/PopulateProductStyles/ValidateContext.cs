/*
 * Checks the required references on the styles parameter as the pipeline's order-100 step, ahead
 * of PopulateImages (1000) and PopulateAvailabilities (1100), which dereference them. It tests the
 * site context, cache manager, parent DTO and product settings in that order. It returns a
 * RequiredValueIsMissing error naming the first null one; when all four are set, the result passes
 * through unchanged.
 */
using Jalnotec.Catalog.Services.Pipelines.Parameters;
using Jalnotec.Catalog.Services.Pipelines.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Pipelines;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Services;

namespace Jalnotec.Catalog.Services.Pipelines.Pipes.PopulateProductStyles
{
    public sealed class ValidateContext : IPipe<PopulateProductStylesParameter, PopulateProductStylesResult>
    {
        public int Order => 100;

        public PopulateProductStylesResult Execute(IUnitOfWork unitOfWork, PopulateProductStylesParameter parameter, PopulateProductStylesResult result)
        {
            if (parameter.SiteContext == null)
            {
                // nameof yields the property name, such as "SiteContext", which is formatted into
                // the Field_Required message.
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.RequiredValueIsMissing, string.Format(MessageProvider.Current.Field_Required, nameof(parameter.SiteContext)));
            }

            if (parameter.PerRequestCacheManager == null)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.RequiredValueIsMissing, string.Format(MessageProvider.Current.Field_Required, nameof(parameter.PerRequestCacheManager)));
            }

            if (parameter.ParentProductDto == null)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.RequiredValueIsMissing, string.Format(MessageProvider.Current.Field_Required, nameof(parameter.ParentProductDto)));
            }

            // The PopulateProductStylesParameter constructor leaves this null when given a null
            // source parameter, so that case fails here.
            if (parameter.GetProductSettingsResult == null)
            {
                return PipelineHelper.CreateErrorPipelineResult(result, SubCode.RequiredValueIsMissing, string.Format(MessageProvider.Current.Field_Required, nameof(parameter.GetProductSettingsResult)));
            }

            return result;
        }
    }
}
