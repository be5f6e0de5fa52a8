/*
 * Sets the dealer page's title to the name of the dealer being viewed. It reads "dealerId" from
 * the query string, falling back to the referrer URL's query string. The dealer is then fetched
 * through the dealers API controller. If there is no HTTP context or no id, or the controller
 * returns anything other than an OK result with a DealerModel, the title is left unchanged.
 */
namespace Jalnotec.Dealers.Content
{
    using System.Collections.Specialized;
    using System.Linq;
    using System.Net.Http;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Dealers.WebApi.V1;
    using Jalnotec.Dealers.WebApi.V1.ApiModels;
    using Jalnotec.WebFramework.Content;

    [DependencyName(nameof(DealerPreparer))]
    public class DealerPreparer : GenericPreparer<DealerPage>
    {
        protected readonly IDependencyLocator DependencyLocator;

        /// <summary>
        /// Both constructors store the dependency locator. This one also passes security settings
        /// and the URL helper to the base preparer, while the second passes only the localizer.
        /// </summary>
        public DealerPreparer(ITranslationLocalizer translationLocalizer, IDependencyLocator dependencyLocator, SecuritySettings securitySettings, IUrlHelper urlHelper)
          : base(translationLocalizer, securitySettings, urlHelper)
        {
            this.DependencyLocator = dependencyLocator;
        }

        public DealerPreparer(ITranslationLocalizer translationLocalizer, IDependencyLocator dependencyLocator)
          : base(translationLocalizer)
        {
            this.DependencyLocator = dependencyLocator;
        }

        /// <summary>
        /// Returns early on a null dealer, so the title keeps its existing value.
        /// </summary>
        public override void Prepare(DealerPage dealerPage)
        {
            DealerModel dealerInfo = this.GetDealerInfo();

            if (dealerInfo == null)
            {
                return;
            }

            dealerPage.Title = dealerInfo.Name;
        }

        protected virtual DealerModel GetDealerInfo()
        {
            // The controller is resolved before the HTTP context check, so it is obtained even
            // when the method returns null right after.
            DealersV1Controller service = this.DependencyLocator.GetInstance<DealersV1Controller>();

            if (HttpContextProvider.Current.HttpContext == null)
            {
                return null;
            }

            // The query string of the current request is checked first. For example,
            // /LocationFinder/Dealer?dealerId=abc gives "abc".
            string src = HttpContextProvider.Current.HttpContext.GetQueryStringValue("dealerId");

            if (src.IsBlank())
            {
                // Fallback for requests without the id: the referrer's query string is parsed
                // instead. If there is no referrer, the result is null and the method stops.
                NameValueCollection nameValueCollection = HttpContextProvider.Current.HttpContext.GetUrlReferrer()?.ParseQueryString();
                if (nameValueCollection == null)
                {
                    return null;
                }

                // A referrer that lacks the key gives null, which the blank check below turns into
                // a null return.
                src = !nameValueCollection.AllKeys.Contains("dealerId")
                    ? null
                    : nameValueCollection["dealerId"];
            }

            if (src.IsBlank())
            {
                return null;
            }

            // .Result blocks the current thread until the controller call finishes. The "as" cast
            // yields null for any non-OK result, such as not found, and the method then returns
            // null.
            var result = service.GetAsync(src).Result as System.Web.Http.Results.OkNegotiatedContentResult<DealerModel>;
            return result?.Content;
        }
    }
}
