#pragma warning disable 1591
namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/MultipleValueSelector.cshtml")]
    public class _Areas_Admin_Views_Directives_MultipleValueSelector_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {

public _Areas_Admin_Views_Directives_MultipleValueSelector_cshtml()
{
}
public override void Execute()
{

WriteLiteral("<div");

WriteLiteral(" class=\"multiple-value-selector\"");

WriteLiteral(">\r\n    <button");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" ng-click=\"vm.openSelector()\"");

WriteLiteral(" ng-if=\"!vm.isReadOnly\"");

WriteLiteral(" id=\"{{vm.name}}\"");

WriteLiteral(">");

            
            #line 15 "..\..\Areas\Admin\Views\Directives\MultipleValueSelector.cshtml"
                                                                         Write(TS.Invoke("Select"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n    <span");

WriteLiteral(" class=\"multiple-value-selector-text\"");

WriteLiteral(" ng-if=\"!vm.isReadOnly\"");

WriteLiteral(">{{\'");

            
            #line 16 "..\..\Areas\Admin\Views\Directives\MultipleValueSelector.cshtml"
                                                                                                                Write(TS.Invoke("{0} of {1} selected"));

            
            #line default
            #line hidden
WriteLiteral("\'.replace(\'{0}\', vm.selectedValues.length).replace(\'{1}\', vm.possibleValues.len" +
"gth)}}</span>\r\n    <span");

WriteLiteral(" class=\"multiple-value-selector-text\"");

WriteLiteral(" ng-if=\"vm.isReadOnly\"");

WriteLiteral(">{{vm.getSelectedNames()}}</span>\r\n</div>\r\n");

        }
    }
}
#pragma warning restore 1591
