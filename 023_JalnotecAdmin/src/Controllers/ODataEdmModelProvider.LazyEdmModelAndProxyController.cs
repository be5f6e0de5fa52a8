/*
 * Checks from the admin side whether a URL answers with a success status, and keeps the provider's
 * EDM model behind a lazy holder so it is built only once. ImageUrlValidate fetches the URL with
 * one shared client and reports true only for a success status; any exception, including a failed
 * status or cancellation, is logged and reported as false.
 */
namespace Jalnotec.Admin.Controllers
{
    using System;
    using System.Web.Http;
    using Jalnotec.Admin.Extensions;

    using Jalnotec.Admin.Controllers.QueryBuilders;
    using Jalnotec.Admin.Controllers.Dtos;

    using Microsoft.OData.Edm;
    using Microsoft.OData.Edm.Validation;

    using Jalnotec.Data.Entities;

    using Jalnotec.Admin.Controllers.ODataKeyExpanders;

    public static partial class ODataEdmModelProvider
    {
        /// <summary>
        /// GetEdmModel runs on the first read of Value; Lazy's default mode lets only one thread
        /// build the model.
        /// </summary>
        private static readonly Lazy<IEdmModel> LazyEdmModel = new Lazy<IEdmModel>(GetEdmModel);
    }

    [Jalnotec.Core.Interfaces.Dependency.DependencyName("Admin:Proxy")]
    [Jalnotec.Admin.Attributes.AdminAuthorization]
    public class ProxyController : System.Web.Mvc.Controller
    {
        /// <summary>
        /// One client is shared by every request instead of being created per call.
        /// </summary>
        private static readonly System.Net.Http.HttpClient ImageTester = new System.Net.Http.HttpClient();

        [System.Web.Mvc.HttpPost]
        public async System.Threading.Tasks.Task<System.Web.Mvc.ActionResult> ImageUrlValidate([System.Web.Http.FromBody] string url, System.Threading.CancellationToken cancellationToken)
        {
            bool result;
            try
            {
                using (var response = await ImageTester.GetAsync(url, cancellationToken))
                {
                    // Throws for a non-success status, which the catch below turns into false.
                    response.EnsureSuccessStatusCode();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                Jalnotec.Common.Logging.LogHelper.For(this).Error($"Failed validating image url {url} with: {ex}", exception: ex);
                result = false;
            }

            return new Jalnotec.WebFramework.Mvc.JsonCamelCaseResult(new { result }, System.Web.Mvc.JsonRequestBehavior.DenyGet);
        }
    }

    public class UrlDto
    {
        public string url { get; set; }
    }
}
