#pragma warning disable 1591

namespace ASP
{
    using System;
    
    #line 1 "..\..\Areas\Admin\Views\Data\FormElements\CustomPropertiesFormElement.cshtml"

#line default
#line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/FormElements/CustomPropertiesFormElement.cshtml")]
    public class _Areas_Admin_Views_Data_FormElements_CustomPropertiesFormElement_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.FormBuilder.Elements.CustomPropertiesFormElement>
    {
        public _Areas_Admin_Views_Data_FormElements_CustomPropertiesFormElement_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 3 "..\..\Areas\Admin\Views\Data\FormElements\CustomPropertiesFormElement.cshtml"
 if (Model.IsEditMode)
{

            
            #line default
            #line hidden
WriteLiteral("    <div>Custom Properties!</div>\r\n");

            
            #line 5 "..\..\Areas\Admin\Views\Data\FormElements\CustomPropertiesFormElement.cshtml"
}
else
{

            
            #line default
            #line hidden
WriteLiteral("    <ng-include");

WriteAttribute("src", Tuple.Create(" src=\"", 168), Tuple.Create("\"", 246)
, Tuple.Create(Tuple.Create("", 174), Tuple.Create("\'data/CustomProperties?entityName=", 174), true)
            
            #line 7 "..\..\Areas\Admin\Views\Data\FormElements\CustomPropertiesFormElement.cshtml"
, Tuple.Create(Tuple.Create("", 208), Tuple.Create<System.Object, System.Int32>(Model.Form.EntityDefinitionName
            
            #line default
            #line hidden
, 208), false)
, Tuple.Create(Tuple.Create("", 245), Tuple.Create("\'", 245), true)
);

WriteLiteral("></ng-include>\r\n");

            
            #line 8 "..\..\Areas\Admin\Views\Data\FormElements\CustomPropertiesFormElement.cshtml"
}

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
