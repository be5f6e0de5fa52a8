/*
 * Starts the catalog page breadcrumb with a single translated "Home_Breadcrumb" link to the root
 * of the current microsite. It replaces any BreadCrumb list that is already on the result, and
 * then continues the chain.
 */
using System.Collections.Generic;
using Jalnotec.Catalog.Services.Parameters;
using Jalnotec.Catalog.Services.Results;
using Jalnotec.Core.Context;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.Core.Services.Handlers;
using Jalnotec.WebFramework.Mvc;

namespace Jalnotec.Catalog.Services.Handlers.GetCatalogPageHandler;

/// <summary>
/// Populates the BreadCrumb property in the <see cref="GetCatalogPageResult" />.
/// </summary>
[DependencyName("CreateRootBreadcrumb")]
public sealed class CreateRootBreadcrumb :
    HandlerBase<GetCatalogPageParameter, GetCatalogPageResult>
{
    private readonly ITranslationLocalizer translationLocalizer;

    public CreateRootBreadcrumb(ITranslationLocalizer translationLocalizer)
    {
        this.translationLocalizer = translationLocalizer;
    }

    public override int Order => 500;

    public override GetCatalogPageResult Execute(IUnitOfWork unitOfWork, GetCatalogPageParameter parameter, GetCatalogPageResult result)
    {
        var microsite = SiteContext.Current.Microsite;
        // The root URL is "/" plus the microsite name. Microsite "outlet" gives "/outlet". A null
        // or empty microsite gives just "/", because concatenating a null string adds nothing.
        result.BreadCrumb = new List<NavLinkDto>
        {
            new NavLinkDto {LinkText = this.translationLocalizer.TranslateLabel("Home_Breadcrumb"), Url = "/" + microsite}
        };

        return this.NextHandler.Execute(unitOfWork, parameter, result);
    }
}
