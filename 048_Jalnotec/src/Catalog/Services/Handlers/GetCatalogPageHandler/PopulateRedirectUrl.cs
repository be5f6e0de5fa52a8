/*
 * Compares the requested catalog path with the path that the resolved brand, category or product
 * should have. When they differ, it marks the result for a redirect to the built path.
 */
using System;
using System.Web;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Plugins.Catalog;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.Data.Entities;

namespace Jalnotec.Catalog.Services.Handlers.GetCatalogPageHandler;

/// <summary>
/// Populates the RedirectUrl property in the <see cref="GetCatalogPageResult" />.
/// </summary>
[DependencyName("PopulateRedirectUrl")]
public sealed class PopulateRedirectUrl : 
    HandlerBase<GetCatalogPageParameter, GetCatalogPageResult>
{
    private readonly ICatalogPathBuilder catalogPathBuilder;

    public PopulateRedirectUrl(ICatalogPathBuilder catalogPathBuilder)
    {
        this.catalogPathBuilder = catalogPathBuilder;
    }

    public override int Order => 900;

    public override GetCatalogPageResult Execute(
        IUnitOfWork unitOfWork,
        GetCatalogPageParameter parameter,
        GetCatalogPageResult result)
    {
        // The request path is URL-decoded before the comparison, and a null path is treated as
        // empty.
        var path = HttpUtility.UrlDecode(parameter.Path) ?? string.Empty;

        // Brand wins over category, and category wins over product. If nothing was resolved, the
        // expected path is empty.
        var fullPath = result.Brand != null ? this.catalogPathBuilder.MakeBrandCatalogUrlPath(result.Brand, result.ProductLine, result.Category, result.Product, null, null)
            : result.Category != null ? this.catalogPathBuilder.MakeCatalogUrlPath(result.Category, result.Product, null)
            : result.Product != null ? this.catalogPathBuilder.MakeCanonicalProductUrlPath(result.Product, null)
            : string.Empty;

        // The comparison ignores case and leading or trailing slashes, so "/Catalog/Tools/"
        // matches "catalog/tools". With an empty expected path, only an empty or all-slash request
        // avoids a redirect, and RedirectUrl then becomes empty.
        if (!fullPath.Trim('/').EqualsIgnoreCase(path.Trim('/')))
        {
            result.NeedRedirect = true;
            result.RedirectUrl = fullPath;
        }

        return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
}
