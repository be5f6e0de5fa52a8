#pragma warning disable 1591
namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/MultipleValueEditor.cshtml")]
    public class _Areas_Admin_Views_Directives_MultipleValueEditor_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {

public _Areas_Admin_Views_Directives_MultipleValueEditor_cshtml()
{
}
public override void Execute()
{

WriteLiteral("<div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(" id=\"tst_multiValueEditor_{{vm.name}}\"");

WriteLiteral(">\r\n    <input");

WriteLiteral(" name=\"{{vm.name}}\"");

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" ng-model=\"vm.model\"");

WriteLiteral(" ng-required=\"{{vm.isRequired}}\"");

WriteLiteral("/>\r\n    <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(" ng-repeat=\"value in vm.values\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"grid-block medium-6\"");

WriteLiteral(" style=\"align-items: center\"");

WriteLiteral(">\r\n            <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"multiValueEditor__input\"");

WriteLiteral(" id=\"tst_multiValueEditor_{{vm.name}}_{{$index}}\"");

WriteLiteral(" ng-model=\"value.value\"");

WriteLiteral(" ng-change=\"vm.valueChanged()\"");

WriteLiteral(" ng-pattern=\"vm.regexValidation\"");

WriteLiteral(@"/>
        </div>
        <div ng-if=""vm.allowSettingDefault"" class=""grid-block medium-2"">
            <span ng-show=""$index === 0"" class=""multiValueEditor__currentDefault"">Current Default</span>
            <a ng-show=""$index > 0"" ng-click=""vm.setDefault(value);"" class=""multiValueEditor__setDefault"" id=""tst_multiValueEditor_{{vm.name}}_{{$index}}_setDefault"">Set Default</a>
        </div>
        <a class=""button button-icon"" id=""tst_multiValueEditor_{{vm.name}}_{{$index}}_remove"" title=""Delete"" ng-click=""vm.removeValue(value)"">
            <i class=""fa-light fa-trash-can""></i>
        </a>
    </div>
    <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(@">
        <a class=""button button-icon tertiary"" id=""tst_multiValueEditor_{{vm.name}}_add"" title=""Add"" ng-click=""vm.addNewValue()"">
            <i class=""fa-light fa-plus""></i>
        </a>
    </div>
</div>");

        }
    }
}
#pragma warning restore 1591
