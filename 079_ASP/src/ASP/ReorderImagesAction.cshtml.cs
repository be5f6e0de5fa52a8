#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Widgets;
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/ReorderImagesAction.cshtml")]
    public partial class _Areas_Admin_Views_Directives_ReorderImagesAction_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Directives_ReorderImagesAction_cshtml()
        {
        }
        public override void Execute()
        {
            

WriteLiteral("<div");

WriteLiteral(" class=\"modal--small modal-overlay\"");

WriteLiteral(" zf-modal");

WriteLiteral(" zf-closable=\"modal\"");

WriteLiteral(" id=\"reorderImages\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(" ng-click=\"vm.hideTooltip()\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">Reorder Images</h4>\r\n            <a");

WriteLiteral(" zf-close=\"\"");

WriteLiteral(" class=\"close-button right\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n            <h6>\r\n                <span>Primary Image</span>\r\n                <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" ng-click=\"$event.stopPropagation();\"");

WriteLiteral(" class=\"button button-icon help inline\"");

WriteLiteral(" isa-tool-tip");

WriteLiteral(" position=\"top center\"");

WriteLiteral(" offset=\"0 -2px\"");

WriteLiteral("\r\n                   content=\"The primary image is shown for the product throughout th" +
"e site and is the main image displayed on the product detail page.\"");

WriteLiteral(">\r\n                    <i");

WriteLiteral(" class=\"fa-light fa-circle-question\"");

WriteLiteral("></i>\r\n                </a>\r\n            </h6>\r\n\r\n            <div");

WriteLiteral(" id=\"productImagesList\"");

WriteLiteral(" ui-sortable=\"vm.sortableOptions\"");

WriteLiteral(" ng-model=\"vm.images\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" id=\"tst_reorderImagesActionPopup_{{image.id}}\"");

WriteLiteral(" ng-repeat=\"image in vm.images\"");

WriteLiteral(" class=\"product-image\"");

WriteLiteral("><img");

WriteLiteral(" id=\"{{image.id}}\"");

WriteLiteral(" ng-src=\"{{image.mediumImagePath}}\"");

WriteLiteral(" alt=\"{{image.altText}}\"");

WriteLiteral(" /></div>\r\n            </div>\r\n\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">Cancel</button>\r\n            <button");

WriteLiteral(" id=\"tst_reorderImagesActionPopup_save\"");

WriteLiteral(" ng-click=\"vm.saveImagesOrder()\"");

WriteLiteral(" ng-disabled=\"!vm.hasChangedOrder\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">Save</button>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
