namespace ASP
{
    #line 1 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
    
    #line default
    #line hidden
    
    #line 2 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
    using System.Web.WebPages;
    
    #line default
    #line hidden
    using System.Web.Mvc.Html;
    using Jalnotec.Content;
    using Jalnotec.ContentAdmin.AreaRegistrationModules.Helpers;
    using Jalnotec.ContentLibrary.ContentFields;
    using Jalnotec.ContentLibrary.ContentManagers;
    using Jalnotec.ContentLibrary.Resources;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.SystemSetting.Groups.Content;
    using Jalnotec.Core.SystemSetting.Groups.Plugins.Display;
    using Jalnotec.Core.WebFramework.Navigation;
    using Jalnotec.Data.Entities;
    using Jalnotec.PageBuilder.Providers;
    using Jalnotec.WebFramework.Caching;
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.WebFramework.ContentAdmin.Models.ContentItems;
    using Jalnotec.WebFramework.Globalization;
    using Jalnotec.WebFramework.Javascript.Helpers;
    using Jalnotec.WebFramework.Mvc.Content;
    using Newtonsoft.Json;
    
    #line 7 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
    using WebActivatorEx;
    
    #line default
    #line hidden
    
    #line 1 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
    using Jalnotec.ContentLibrary.ContentFields;
    
    #line default
    #line hidden

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/CheckBox.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_CheckBox_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.WebFramework.ContentAdmin.Models.ContentItems.EditContentFieldModel<Jalnotec.ContentLibrary.ContentFields.CheckBoxContentFieldAttribute>> {
        public _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_CheckBox_cshtml() {
        }
        public override void Execute() {

            #line 9 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
   
                WriteLiteral("<label>\r\n");

            WriteLiteral("    ");

            
            #line 11 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
        
                Write(Html.CheckBox(Model.FieldName, Model.GetValue<bool>()));

            
            #line default
            #line hidden
            WriteLiteral("\r\n");

            WriteLiteral("    ");

            
            #line 12 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
        
                Write(Model.DisplayName);

            
            #line default
            #line hidden
            WriteLiteral("\r\n");

            
            #line 13 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
if (Model.ContentFieldAttribute.Tooltip.IsBlank() == false)
{

            
            #line default
            #line hidden
            WriteLiteral("        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"info-button\"");

WriteLiteral(">\r\n            <span");

WriteLiteral(" class=\"cms-displayInfo icon\"");

WriteLiteral(">d</span>\r\n            <span");

WriteLiteral(" class=\"tooltip-text\"");

WriteLiteral(">");

            
            #line 16 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
                                            Write(Model.ContentFieldAttribute.Tooltip);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n        </a>\r\n");

            
            #line 18 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
}

            
            #line default
            #line hidden
            WriteLiteral("    ");

            
            #line 19 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\CheckBox.cshtml"
Write(Html.Partial("ContentItemFields/_ContextDisplay", Model.ContentItemFieldModel));

            
            #line default
            #line hidden
            WriteLiteral("\r\n</label>");

        }
    }
}
#pragma warning restore 1591
