/*
 * Defines the return request page, its creator and its form widget. The page derives from
 * AuthenticatedContentPage rather than OrdersContentPage, so OrdersIsAuthorizedFilter does not
 * apply to it. The creator nests it under OrderDetailPage at /Rma/RequestRma.
 */
using System.ComponentModel.DataAnnotations;
using Jalnotec.Common.Providers;
using Jalnotec.ContentLibrary.Pages;
using Jalnotec.ContentLibrary.Widgets;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Content.Attributes;
using Jalnotec.WebFramework.Content.Interfaces;

namespace Jalnotec.Order.Content;

public class RequestRmaPage : AuthenticatedContentPage, ICreatableContent
{
    protected override string DefaultCssClass => "ma-rma";
}

public class RequestRmaPageCreator : AbstractContentCreator<RequestRmaPage>
{
    protected override RequestRmaPage Create()
    {
        var now = DateTimeProvider.Current.Now;
        var page = InitializePageWithParentType<RequestRmaPage>(typeof(OrderDetailPage));
        page.Name = page.Title = "Return Request (RMA)";
        page.Url = "/Rma/RequestRma";
        SaveItem(page, now);

        // Only the RequestRmaView widget is added here, with no breadcrumb or title.
        var requestRmaView = InitializeWidget<RequestRmaView>("Content", page);
        SaveItem(requestRmaView, now);

        return page;
    }
}

[AllowedParents(typeof(RequestRmaPage))]
public class RequestRmaView : ContentWidget
{
}
