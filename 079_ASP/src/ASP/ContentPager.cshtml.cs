/*
 * Writes the markup for a pager placed above or below paged content. The pager shows a page-size
 * dropdown, previous and next arrows, and a page-number box with the total page count. All state
 * lives on vm.pagination, and the dropdown, arrows and input call back into vm methods. The whole
 * bar is left out unless vm.showPager() returns true.
 */
namespace ASP
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Content/ContentPager.cshtml")]
    public class _Themes_Responsive_Views_Directives_Content_ContentPager_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_Content_ContentPager_cshtml()
        {
        }
        /// <summary>
        /// Every literal is written unconditionally in sequence. Visibility of the bar and of each
        /// arrow is decided later by the ng-if attributes, not by this method.
        /// </summary>
        public override void Execute()
        {
            WriteLiteral("<div");

            WriteLiteral(" class=\"tst_contentPager\"");

            WriteLiteral(">\r\n    <div");

            WriteLiteral(" class=\"uibar tertiary paginator-34\"");

            // ng-if removes the whole bar from the page while vm.showPager() is false, rather than
            // hiding it.
            WriteLiteral(" ng-if=\"vm.showPager()\"");

            WriteLiteral(">\r\n        <ul>\r\n            <li");

            WriteLiteral(" class=\"results-list\"");

            WriteLiteral(">\r\n                <div");

            WriteLiteral(" class=\"small-6 columns per-page\"");

            WriteLiteral(">\r\n                    <label>[% translate \'Per page\' %]:</label>\r\n                </div>\r\n                <div");

            WriteLiteral(" class=\"small-6 columns per-page-select\"");

            WriteLiteral(">\r\n                    <select");

            // The select is bound two ways to vm.pagination.pageSize, and its choices come from
            // vm.pagination.pageSizeOptions. ng-change calls vm.updatePageSize() only after the
            // model has already been updated, so that method sees the new size.
            WriteLiteral(" ng-model=\"vm.pagination.pageSize\"");

            WriteLiteral("\r\n                            ng-options=\"pageSizeOption for pageSizeOption in vm.pagination.pageSizeOptions\"");

            WriteLiteral("\r\n                            ng-change=\"vm.updatePageSize()\"");

            WriteLiteral("></select>\r\n                </div>\r\n            </li>\r\n            <li");

            WriteLiteral(" class=\"pagination\"");

            WriteLiteral(">\r\n                <div");

            WriteLiteral(" class=\"arrow page-prev\"");

            WriteLiteral(">\r\n                    <a");

            // The empty href keeps the anchor clickable and styled as a link, while ng-click does
            // the paging.
            WriteLiteral(" href=\"\"");

            WriteLiteral(" ng-click=\"vm.previousPage()\"");

            // The previous arrow is removed whenever vm.showPreviousPageLink is false. The next
            // arrow below follows the same pattern with vm.showNextPageLink.
            WriteLiteral(" ng-if=\"vm.showPreviousPageLink\"");

            WriteLiteral(" class=\"next-prev p-prev tst_contentPager_prevLink\"");

            WriteLiteral("></a>\r\n                </div>\r\n                <div");

            WriteLiteral(" class=\"page-current\"");

            WriteLiteral(">\r\n                    <input");

            // The current-page box edits vm.pagination.page directly. braretia-enter is given
            // vm.pageInput() as its expression.
            WriteLiteral(" ng-model=\"vm.pagination.page\"");

            WriteLiteral(" braretia-enter=\"vm.pageInput()\"");

            WriteLiteral(" class=\"enter-page numerictextbox tst_contentPager_currentPage\"");

            // The total after the translated separator is interpolated from
            // vm.pagination.numberOfPages. For example, page 3 of 12 reads as the input showing 3
            // followed by 12.
            WriteLiteral(" />  [% translate \'of_pager\' %]\r\n                    <span>{{vm.pagination.numberOfPages}}</span>\r\n                </div>\r\n                <div");

            WriteLiteral(" class=\"arrow page-next\"");

            WriteLiteral(">\r\n                    <a");

            WriteLiteral(" href=\"\"");

            WriteLiteral(" ng-click=\"vm.nextPage()\"");

            WriteLiteral(" ng-if=\"vm.showNextPageLink\"");

            WriteLiteral(" class=\"next-prev p-next tst_contentPager_nextLink\"");

            WriteLiteral("></a>\r\n                </div>\r\n            </li>\r\n        </ul>\r\n    </div>\r\n</div>");
        }
    }
}
