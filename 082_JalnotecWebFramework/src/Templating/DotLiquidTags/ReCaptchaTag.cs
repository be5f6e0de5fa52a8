namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Web;
    using DotLiquid;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.Plugins.ReCaptcha;
    using Jalnotec.Core.SystemSetting;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;

    /// <summary>
    /// [% reCaptcha 'ContactUs' %]: the reCAPTCHA widget for a location (one of ReCaptchaLocation), written
    /// only where the reCAPTCHA service asks for a client-side check there. The layout loads Google's
    /// script, which turns the element into the widget.
    /// </summary>
    public class ReCaptchaTag : Tag
    {
        private static readonly Regex LocationRegex = new Regex(@"^(?<quote>['\""])(?<location>[a-zA-Z0-9]+)\k<quote>$");

        protected string Location { get; set; }

        public override void Initialize(string tagName, string markup, List<string> tokens)
        {
            var match = LocationRegex.Match(markup.Trim());
            if (!match.Success)
            {
                throw new ArgumentException("The markup for the reCaptcha tag was: '" + markup + "' which appears incorrect. It should be reCaptcha '[Location]'");
            }

            this.Location = match.Groups["location"].Value;
            base.Initialize(tagName, markup, tokens);
        }

        public override void Render(Context context, TextWriter result)
        {
            if (!DependencyLocator.Current.GetInstance<IReCaptchaService>().NeedToCheckReCaptchaOnClientSideForLocation(this.Location))
            {
                return;
            }

            var siteKey = SettingsGroupProvider.Current.Get<SecuritySettings>().ReCaptchaSiteKey;
            result.Write("<div class=\"g-recaptcha\" data-sitekey=\"" + HttpUtility.HtmlAttributeEncode(siteKey) + "\"></div>");
        }
    }
}
