#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Search/SearchCategoryProductSorting.cshtml")]
    public class _Areas_Admin_Views_Search_SearchCategoryProductSorting_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Search_SearchCategoryProductSorting_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 1 "..\..\Areas\Admin\Views\Search\SearchCategoryProductSorting.cshtml"
  
    Layout = null;

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" id=\"searchCategoryProductSorting\"");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n    <div>\r\n        <h3>View By Category</h3>\r\n        <isa-website-dropdown" +
"");

WriteLiteral(" on-change=\"entityListCtrl.websiteChanged(websiteId)\"");

WriteLiteral("\r\n                              initial-website-id=\"entityListCtrl.stickyFilter.w" +
"ebsiteId\"");

WriteLiteral("\r\n                              allow-empty-selection=\"false\"");

WriteLiteral(">\r\n        </isa-website-dropdown>\r\n        <div");

WriteLiteral(" ng-if=\"entityListCtrl.websiteId\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" ng-click=\"entityListCtrl.expandAll()\"");

WriteLiteral(">Expand All</a>\r\n            <a");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" ng-click=\"entityListCtrl.collapseAll()\"");

WriteLiteral(">Collapse All</a>\r\n            <div");

WriteLiteral(" id=\"categoryTree\"");

WriteLiteral("\r\n                 kendo-tree-view=\"entityListCtrl.treeView\"");

WriteLiteral("\r\n                 k-data-source=\"entityListCtrl.treeData\"");

WriteLiteral(">\r\n                <span k-template>\r\n                    <span");

WriteLiteral(" id=\"{{::\'tst_categoryTree_category_\' + dataItem.id}}\"");

WriteLiteral(" class=\"tst_categoryTree_category\"");

WriteLiteral(" ng-click=\'entityListCtrl.filterByCategory(dataItem.id)\'");

WriteLiteral(">{{dataItem.text}}</span>\r\n                </span>\r\n            </div>\r\n      " +
"  </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"modal--small grid-modal\"");

WriteLiteral(" zf-modal");

WriteLiteral(" zf-closable=\"modal\"");

WriteLiteral(" overlay-close=\"false\"");

WriteLiteral(" id=\"sortordermodel\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">Edit Sort Order For {{entityListCtrl.editProduct.erpNumber}}</h4>\r\n            <" +
"a");

WriteLiteral(" zf-close=\"\"");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"icon icon-close\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n            <input");

WriteLiteral(" class=\"small-input\"");

WriteLiteral(" type=\"number\"");

WriteLiteral(" ng-model=\"entityListCtrl.sortOrderEdit\"");

WriteLiteral(" pattern=\"-?\\d*\"");

WriteLiteral(" required/>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button zf-close");

WriteLiteral(" class=\"button tertiary float-left\"");

WriteLiteral(">Cancel</button>\r\n            <button");

WriteLiteral(" ng-click=\"entityListCtrl.save()\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">Save</button>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
