/*
 * Builds breadcrumb trails for admin URLs. Helper methods normalize a URL and split it into a base
 * URL and a query. Route-specific fill methods, a main-menu fill method and the add methods all
 * write into the list the caller passes, since none of them returns a value.
 */
using Jalnotec.Admin.Models;
using Jalnotec.Core.Interfaces.Dependency;
using System.Collections.Generic;

namespace Jalnotec.Admin.Providers
{
    public interface IBreadcrumbsProvider : IDependency
    {
        string NormalizeUrl(string url);

        string GetBaseUrl(string url);

        string GetQuery(string url);

        /// <summary>
        /// Only the data route takes the query string as well as the base URL.
        /// </summary>
        void FillBreadcrumbsForDataRoute(string baseUrl, string query, List<BreadcrumbModel> breadcrumbs);

        void FillBreadcrumbsForImportExportRoute(string baseUrl, List<BreadcrumbModel> breadcrumbs);

        void FillBreadcrumbsForApplicationDictionaryRoute(string baseUrl, List<BreadcrumbModel> breadcrumbs);

        void FillBreadcrumbsFromMainMenu(string baseUrl, List<BreadcrumbModel> breadcrumbs);

        void AddBreadcrumbsForEntity(string entityPluralizedName, string entityId, List<string> parents, List<string> parentIds, List<BreadcrumbModel> breadcrumbs);

        void AddBreadcrumb(string label, string url, List<BreadcrumbModel> breadcrumbs);
    }
}
