namespace ASP
{
    using System.CodeDom.Compiler;
    using Jalnotec.WebFramework.Mvc;
    using System.Web.WebPages;
    
    
    [PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/ItemList/Standard.cshtml")]
    [GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    public class _Themes_Responsive_Views_Widgets_ItemList_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_ItemList_Standard_cshtml()
        {
        }

        public override void Execute()
        {
            WriteLiteral("<div");

            WriteLiteral(" class=\"itemlist [[Model.CssClass]]\"");

            WriteLiteral(">\r\n    [% if Model.Drop.RootPageExists -%]\r\n        <h4>[[Model.Drop.RootPa" +
"geTitle]]</h4>\r\n        <ul");

            WriteLiteral(" class=\"itemlist-list\"");

            WriteLiteral(">\r\n            [% for itemListPage in Model.Drop.Pages -%]\r\n            <li");

            WriteLiteral(" class=\"itemlist-item\"");

            WriteLiteral(">\r\n                <a");

            WriteLiteral(" href=\"[[itemListPage.Url]]\"");

            WriteLiteral(" class=\"cms-itemList-itemLink\"");

            WriteLiteral(">[[itemListPage.Title]]</a>\r\n                <div");

            WriteLiteral(" class=\"cms-itemList-itemSummary\"");

            WriteLiteral(">\r\n                    [[itemListPage.Summary]]\r\n                </div>\r" +
"\n            </li>\r\n            [% endfor -%]\r\n        </ul>\r\n        <braretia-co" +
"ntent-pager");

            WriteLiteral(" page=\"[[Model.Drop.Pagination.Page]]\"");

            WriteLiteral("\r\n                           page-size=\"[[Model.Drop.Pagination.Pag" +
"eSize]]\"");

            WriteLiteral("\r\n                           default-page-size=\"[[Model.Drop.Paginati" +
"on.DefaultPageSize]]\"");

            WriteLiteral("\r\n                           total-item-count=\"[[Model.Drop.Paginatio" +
"n.TotalItemCount]]\"");

            WriteLiteral("\r\n                           number-of-pages=\"[[Model.Drop.Pagination" +
".NumberOfPages]]\"");

            WriteLiteral("\r\n                           content-item-id=\"[[Model.Drop.ItemListId]" +
"]\"");

            WriteLiteral("></braretia-content-pager>\r\n    [% else -%]\r\n        [% if IsViewingMode -%]\r\n   " +
"         <p>There was no page found with the name \'[[Model.Drop.RootPageName]]\', e" +
"dit this item to resolve the issue</p>\r\n        [% endif -%]\r\n    [% endif -%]" +
"\r\n\r\n</div>");

        }
    }
}
#pragma warning restore 1591
