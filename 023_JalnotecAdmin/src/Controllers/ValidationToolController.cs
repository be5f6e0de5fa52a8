/*
 * Gives admins a tool that checks whether restriction-group rules allow a product for a given
 * customer and website. ProductRestrictions returns the tool's partial view.
 * CheckProductRestrictions runs the rules engine twice on the same ids and returns both results
 * together as JSON for comparison.
 */
using System;
using System.Web.Mvc;
using Jalnotec.Admin.Attributes;
using Jalnotec.Admin.Controllers.Attributes;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Admin.Controllers
{
    [DependencyName("Admin:ValidationTool")]
    [AdminAuthorization]
    public class ValidationToolController : Controller
    {
        protected readonly IRestrictionGroupRulesEngine RestrictionGroupRulesEngine;

        public ValidationToolController(IRestrictionGroupRulesEngine restrictionGroupRulesEngine)
        {
            RestrictionGroupRulesEngine = restrictionGroupRulesEngine;
        }

        [ReturnIndexForNonAjaxRequests]
        public ActionResult ProductRestrictions()
        {
            return this.PartialView();
        }

        [HttpPost]
        public ActionResult CheckProductRestrictions(Guid productId, Guid customerId, Guid websiteId)
        {
            try
            {
                // The same ids are validated with the last argument true and then false, and each
                // result is renamed so the client can tell the two apart in the returned array,
                // with indexedResult first.
                var validationResultForIndex = this.RestrictionGroupRulesEngine.Validate(productId, customerId, websiteId, true);
                validationResultForIndex.Name = "indexedResult";

                var validationResultForRealTime = this.RestrictionGroupRulesEngine.Validate(productId, customerId, websiteId, false);
                validationResultForRealTime.Name = "realTimeResult";

                return new JsonCamelCaseResult(new[] {validationResultForIndex, validationResultForRealTime}, JsonRequestBehavior.DenyGet);
            }
            catch (Exception ex)
            {
                // A failure in either run returns only the exception's message as a JSON error, so
                // neither result is sent.
                return new JsonCamelCaseResult(new JsonErrorMessageModel<string>(ex.Message), JsonRequestBehavior.DenyGet);
            }

        }

        /// <summary>
        /// Holds the same three ids that CheckProductRestrictions takes as arguments.
        /// </summary>
        public class CheckProductRestrictionsData
        {
            public Guid ProductId;
            public Guid CustomerId;
            public Guid WebsiteId;
        }

    }
}
