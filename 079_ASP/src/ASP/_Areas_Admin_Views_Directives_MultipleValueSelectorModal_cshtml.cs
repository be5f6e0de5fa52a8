#pragma warning disable 1591
namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/MultipleValueSelectorModal.cshtml")]
    public class _Areas_Admin_Views_Directives_MultipleValueSelectorModal_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {

public _Areas_Admin_Views_Directives_MultipleValueSelectorModal_cshtml()
{
}
public override void Execute()
{

WriteLiteral("<div");

WriteLiteral(" class=\"multiple-value-selector-modal\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"modal--large\"");

WriteLiteral(" zf-modal");

WriteLiteral(" id=\"multipleValueSelectorModal\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">{{vm.label}}</h4>\r\n            <a zf-close");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content grid-block form-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"grid-content columns-leftbar\"");

WriteLiteral(" style=\"max-height: none;\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"table hover scroll\"");

WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n               " +
"                 <th");

WriteLiteral(" width=\"1%\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-checked=\"true\"");

WriteLiteral(" ng-click=\"vm.removeAllFromSelected($event)\"");

WriteLiteral(" id=\"tst_selected_all_values\"");

WriteLiteral(@" />
                                </th>
                                <th class=""text-left"">");

            
            #line 106 "..\..\Areas\Admin\Views\Directives\MultipleValueSelectorModal.cshtml"
                                                 Write(TS.Invoke("Selected"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                            </tr>\r\n                        </thead>\r\n        " +
"                <tbody ui-sortable");

WriteLiteral(" ng-model=\"vm.selectedValues\"");

WriteLiteral(">\r\n                            <tr");

WriteLiteral(" class=\"is-actionable\"");

WriteLiteral(" ng-repeat=\"value in vm.selectedValues\"");

WriteLiteral(" ng-click=\"vm.removeFromSelected(value)\"");

WriteLiteral(" style=\"cursor: move\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"text-center\"");

WriteLiteral("><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-checked=\"true\"");

WriteLiteral(" id=\"tst_selected_{{value.value}}\"");

WriteLiteral(" /></td>\r\n                                <td");

WriteLiteral(" ng-bind=\"value.name\"");

WriteLiteral(">");

WriteLiteral("</td>\r\n                            </tr>\r\n                        </tbody>\r\n    " +
"                </table>\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"grid-content columns-rightbar\"");

WriteLiteral(" style=\"max-height: none;\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"table hover scroll\"");

WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n               " +
"                 <th");

WriteLiteral(" width=\"1%\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-checked=\"false\"");

WriteLiteral(" ng-click=\"vm.addAllToSelected($event)\"");

WriteLiteral(@" />
                                </th>
                                <th class=""text-left"">");

            
            #line 145 "..\..\Areas\Admin\Views\Directives\MultipleValueSelectorModal.cshtml"
                                                 Write(TS.Invoke("Available"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                            </tr>\r\n                        </thead>\r\n        " +
"                <tbody");

WriteLiteral(" ng-model=\"vm.availableValues\"");

WriteLiteral(">\r\n                            <tr");

WriteLiteral(" class=\"is-actionable\"");

WriteLiteral(" ng-repeat=\"value in vm.availableValues\"");

WriteLiteral(" ng-click=\"vm.addToSelected(value)\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"text-center\"");

WriteLiteral("><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-checked=\"false\"");

WriteLiteral(" id=\"tst_available_{{value.value}}\"");

WriteLiteral(" /></td>\r\n                                <td");

WriteLiteral(" ng-bind=\"value.name\"");

WriteLiteral(">");

WriteLiteral("</td>\r\n                            </tr>\r\n                        </tbody>\r\n    " +
"                </table>\r\n                </div>\r\n            </div>\r\n        </div" +
">\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">");

            
            #line 167 "..\..\Areas\Admin\Views\Directives\MultipleValueSelectorModal.cshtml"
                                                 Write(TS.Invoke("Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            <button");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-click=\"vm.save()\"");

WriteLiteral(" id=\"tst_multipleValueSelectorModal_save\"");

WriteLiteral(">");

            
            #line 168 "..\..\Areas\Admin\Views\Directives\MultipleValueSelectorModal.cshtml"
                                                                                            Write(TS.Invoke("Save"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n</div>\r\n");

        }
    }
}
#pragma warning restore 1591
