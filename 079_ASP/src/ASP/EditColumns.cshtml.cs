#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;

    #line 2 "Areas/Admin/Views/Data/EditColumns.cshtml"
    using HtmlExtensions = Jalnotec.WebFramework.Helpers.HtmlExtensions;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/EditColumns.cshtml")]
    public class _Areas_Admin_Views_Data_EditColumns_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Data_EditColumns_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"modal--large modal-overlay\"");

WriteLiteral(" zf-modal");

WriteLiteral(" zf-closable=\"modal\"");

WriteLiteral(" id=\"editColumns\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" ng-controller=\"EditColumnsController as editColumnsCtrl\"");

WriteLiteral(" ng-cloak>\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">");

            
            #line 6 "Areas/Admin/Views/Data/EditColumns.cshtml"
                     Write(TS("Column Display & Order"));

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n            <a");

WriteLiteral(" class=\"close-button\"");

WriteLiteral(" zf-close><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n            <p>\r\n");

WriteLiteral("                ");

            
            #line 10 "Areas/Admin/Views/Data/EditColumns.cshtml"
           Write(TS("Select available information to display. To reorder displayed columns, click and drag columns up or down the list"));

            
            #line default
            #line hidden
WriteLiteral(".\r\n            </p>\r\n            <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"grid-content columns-leftbar\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"table columns-locked\"");

WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n                                <th><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-checked=\"true\"");

WriteLiteral(" ng-click=\"editColumnsCtrl.moveAllToUnselected($event)\"");

WriteLiteral(" /></th>\r\n                                <th");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">");

            
            #line 19 "Areas/Admin/Views/Data/EditColumns.cshtml"
                                                         Write(TS("Display"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                            </tr>\r\n                        </thead>\r\n                        <tbody>\r\n                            <tr");

WriteLiteral(" ng-repeat=\"item in editColumnsCtrl.lockedProperties\"");

WriteLiteral(" class=\"disabled\"");

WriteLiteral(">\r\n                                <td><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-checked=\"true\"");

WriteLiteral(" disabled=\"disabled\"");

WriteLiteral(" /></td>\r\n                                <td>{{editColumnsCtrl.getTranslatedLabel(item)}}</td>\r\n                            </tr>\r\n                        </tbody>\r\n                    </table>\r\n                    <table");

WriteLiteral(" class=\"table columns-selected hover scroll\"");

WriteLiteral(">\r\n                        <tbody");

WriteLiteral(" ui-sortable=\"{ \'helper\': \'clone\' }\"");

WriteLiteral(" ng-model=\"editColumnsCtrl.selectedProperties\"");

WriteLiteral(">\r\n                            <tr");

WriteLiteral(" class=\"is-actionable\"");

WriteLiteral(" ng-repeat=\"item in editColumnsCtrl.selectedProperties\"");

WriteLiteral(" ng-click=\"editColumnsCtrl.move(item,$event)\"");

WriteLiteral(" style=\"cursor: move\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"text-center\"");

WriteLiteral("><input");

WriteLiteral(" id=\"tst_columnSelectorModal_unselect_{{item}}\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-checked=\"true\"");

WriteLiteral(" /></td>\r\n                                <td>{{editColumnsCtrl.getTranslatedLabel(item)}}</td>\r\n                            </tr>\r\n                        </tbody>\r\n                    </table>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"grid-content columns-rightbar\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"table hover scroll\"");

WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n                                <th><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-checked=\"false\"");

WriteLiteral(" ng-click=\"editColumnsCtrl.moveAllToSelected($event)\"");

WriteLiteral(" /></th>\r\n                                <th");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">");

            
            #line 38 "Areas/Admin/Views/Data/EditColumns.cshtml"
                                                         Write(TS("Available (Hidden)"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                            </tr>\r\n                        </thead>\r\n                        <tbody");

WriteLiteral(" ng-model=\"editColumnsCtrl.unselectedProperties\"");

WriteLiteral(">\r\n                            <tr");

WriteLiteral(" class=\"is-actionable\"");

WriteLiteral(" ng-repeat=\"item in editColumnsCtrl.unselectedProperties.sort()\"");

WriteLiteral(" ng-click=\"editColumnsCtrl.move(item,$event)\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"text-center\"");

WriteLiteral("><input");

WriteLiteral(" id=\"tst_columnSelectorModal_select_{{item}}\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-checked=\"false\"");

WriteLiteral(" /></td>\r\n                                <td>{{editColumnsCtrl.getTranslatedLabel(item)}}</td>\r\n                            </tr>\r\n                        </tbody>\r\n                    </table>\r\n                </div>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" id=\"tst_columnSelectorModal_resetToDefault\"");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" ng-click=\"editColumnsCtrl.reset()\"");

WriteLiteral(">");

            
            #line 52 "Areas/Admin/Views/Data/EditColumns.cshtml"
                                                                                              Write(TS("Reset To Defaults"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            <button");

WriteLiteral(" class=\"button secondary\"");

WriteLiteral(" zf-close>");

            
            #line 53 "Areas/Admin/Views/Data/EditColumns.cshtml"
                                                                                                                  Write(TS("Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            <button");

WriteLiteral(" id=\"tst_columnSelectorModal_save\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-disabled=\"editColumnsCtrl.selectedProperties.length === 0\"");

WriteLiteral(" ng-click=\"editColumnsCtrl.save()\"");

WriteLiteral(">");

            
            #line 54 "Areas/Admin/Views/Data/EditColumns.cshtml"
                                                                                                                                   Write(TS("Save"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
