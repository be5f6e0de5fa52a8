/*
 * Emits a script element that loads the product recommendation tracking script, but only when
 * product recommendations are enabled in the integration connector settings. Both settings objects
 * are resolved when the tag instance is constructed.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using DotLiquid;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.SystemSetting.Groups.Catalog;
    using Jalnotec.Core.SystemSetting.Groups.Integration;

    public class RecommendedProductsTag : Tag
    {
        private readonly IntegrationConnectorSettings integrationConnectorSettings = DependencyLocator.Current.GetInstance<IntegrationConnectorSettings>();
        private readonly ProductRecommendationSettings productRecommendationSettings = DependencyLocator.Current.GetInstance<ProductRecommendationSettings>();

        public override void Initialize(string tagName, string markup, List<string> tokens)
        {
            markup = markup.Trim();
            // Non-empty markup makes Initialize return without calling the base, so such markup is
            // ignored rather than rejected.
            if (!string.IsNullOrEmpty(markup))
            {
                return;
            }

            base.Initialize(tagName, markup, tokens);
        }

        public override void Render(Context context, TextWriter result)
        {
            if (!this.integrationConnectorSettings.EnableProductRecommendations)
            {
                return;
            }

            try
            {
                string code = "<script type=\"text/javascript\" src=\"" + this.productRecommendationSettings.PeeriusTrackingUrl + "\" charset=\"UTF-8\"></script>";
                // The script string is itself parsed as a Liquid template and rendered with the
                // current context, so Liquid syntax in the configured URL is evaluated. Any
                // failure in parsing or rendering is logged and nothing is written.
                result.Write(Template.Parse(code).Render(RenderParameters.FromContext(context, context.FormatProvider)));
            }
            catch (Exception exception)
            {
                LogHelper.For(this).Error($"Error occurred while trying to parse template for json ld: {exception}", exception);
            }
        }
    }
}
