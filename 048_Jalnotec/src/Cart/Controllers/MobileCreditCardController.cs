using Jalnotec.Core.Interfaces.Plugins.Security;
using System.Diagnostics.CodeAnalysis;
using Jalnotec.WebFramework.Content.Interfaces;
using Jalnotec.WebFramework.Mvc;
using Jalnotec.WebFramework.Routing.Mapping;
using Jalnotec.WebFramework.Security;
using Microsoft.AspNetCore.Mvc;
using Jalnotec.WebFramework.Mvc.Attributes;

namespace Jalnotec.Cart.Controllers
{
    using System;

    /// <summary>
    /// Represents the controller for the Mobile Credit Card page.
    /// </summary>
    /// <seealso cref="Jalnotec.WebFramework.Mvc.BaseController" />
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This is how the framework is designed")]
    public class MobileCreditCardController : BaseController
    {
        /// <summary>
        /// Gets the content item action result handler.
        /// </summary>
        protected readonly Lazy<IContentItemActionResultHandler> ContentItemActionResultHandler;

        /// <summary>
        /// The handler is Lazy so it is only resolved when the page is rendered.
        /// </summary>
        public MobileCreditCardController(Lazy<IContentItemActionResultHandler> contentItemActionResultHandler)
        {
            this.ContentItemActionResultHandler = contentItemActionResultHandler;
        }

        /// <summary>
        /// Invoked when this web page is being requested.
        /// </summary>
        /// <returns>
        /// The <see cref="ActionResult" />.
        /// </returns>
        public virtual ActionResult Index()
        {
            // Renders the view to a string and returns it as HTML content, so the page is served
            // without the usual site layout.
            return new ContentResult
            {
                Content = this.ContentItemActionResultHandler.Value.RenderViewToString("~/SystemResources/Views/Pages/MobileCreditCard/Standard.cshtml", null, this),
                ContentType = "text/html",
            };
        }
    }
}
