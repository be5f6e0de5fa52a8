#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using WebActivatorEx;
    using Jalnotec.Admin;
    using Jalnotec.WebFramework.Admin;
    using Jalnotec.ContentAdmin;
    using Jalnotec.ContentLibrary;
    using Jalnotec.WebFramework.ContentAdmin.Models.ContentItems;
    using Jalnotec.Core.Plugins.HtmlContentProcessor;
    using Jalnotec.Core.Plugins.Security;
    using Jalnotec.Core.Plugins.ContentSecurity;
    using Jalnotec.Core.Plugins.Emailing;
    using Jalnotec.Widgets;
    using Jalnotec.Core.Plugins.EntityUtilities.Handlers;
    
    #line 1 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
    using Jalnotec.ContentLibrary.ContentFields;
    
    #line default
    #line hidden
    using Jalnotec.WebFramework;
    using Jalnotec.WebFramework.Content.Attributes;
    using Jalnotec.WebFramework.ContentAdmin.Areas.Common;
    using Jalnotec.WebFramework.Menus;
    using Jalnotec.WebFramework.TagHelpers;
    using Jalnotec.WebFramework.Utility;
    using Kendo.Mvc;
    using Kendo.Mvc.UI;
    using Newtonsoft.Json;
    using RazorGenerator.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/DropDown.cshtml")]
    public partial class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_DropDown_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.WebFramework.ContentAdmin.Models.ContentItems.EditContentFieldModel<Jalnotec.ContentLibrary.ContentFields.DropDownContentFieldAttribute>>
    {
        public _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_DropDown_cshtml()
        {
        }

        public override void Execute()
        {


WriteLiteral("\r\n");

WriteLiteral("<label");

WriteAttribute("for", Tuple.Create(" for=\"", 168), Tuple.Create("\"", 195)
, Tuple.Create(Tuple.Create("", 174), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 174), false)
);

WriteLiteral(">\r\n");

WriteLiteral("    ");

            
            #line 10 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
Write(Model.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 11 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
     if (Model.ContentFieldAttribute.IsRequired)
    {

            
            #line default
            #line hidden
WriteLiteral("        <span");

WriteLiteral(" class=\"required\"");

WriteLiteral(">(required)</span>\r\n");

            
            #line 13 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 14 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
Write(Html.Partial("ContentItemFields/_ContextDisplay", Model.ContentItemFieldModel));

            
            #line default
            #line hidden
WriteLiteral("\r\n</label>\r\n");

            
            #line 16 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
     if (!Model.ContentFieldAttribute.Tooltip.IsBlank())
    {

            
            #line default
            #line hidden
WriteLiteral("    <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"info-button\"");

WriteLiteral(">\r\n        <span");

WriteLiteral(" class=\"cms-displayInfo icon\"");

WriteLiteral(">d</span>\r\n        <span");

WriteLiteral(" class=\"tooltip-text left-tooltip-text\"");

WriteLiteral(">");

            
            #line 19 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
                                                                                 Write(Model.ContentFieldAttribute.Tooltip);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n    </a>\r\n");

            
            #line 21 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("<span");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral(" data-valmsg-for=\"");

            
            #line 22 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
                                                                                                Write(Model.FieldName);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("></span>\r\n<select");

WriteAttribute("id", Tuple.Create(" id=\"", 819), Tuple.Create("\"", 845)
, Tuple.Create(Tuple.Create("", 824), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 824), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 846), Tuple.Create("\"", 874)
, Tuple.Create(Tuple.Create("", 853), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 853), false)
);

WriteLiteral(" ");

            
            #line 23 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
                     if (Model.ContentFieldAttribute.IsRequired)
                    {

            
            #line default
            #line hidden
WriteLiteral(" ");

WriteLiteral(" data-val=\"true\" data-val-required=\"Value is required\" ");

WriteLiteral(" ");

            
            #line 25 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
                    }

            
            #line default
            #line hidden
WriteLiteral(">\r\n    <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">Select Value</option>\r\n");

            
            #line 27 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
    var value = Model.GetValue()?.ToString();

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 29 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
     foreach (var basicOption in Model.ContentFieldAttribute.Options)
    {

            
            #line default
            #line hidden
WriteLiteral("        <option");

WriteAttribute("value", Tuple.Create(" value=\"", 1284), Tuple.Create("\"", 1302)
, Tuple.Create(Tuple.Create("", 1292), Tuple.Create<System.Object, System.Int32>(basicOption.Key
, 1292), false)
);

WriteAttribute("selected", Tuple.Create(" selected=\"", 1303), Tuple.Create("\"", 1341)
, Tuple.Create(Tuple.Create("", 1314), Tuple.Create<System.Object, System.Int32>(value == basicOption.Key
, 1314), false)
);

WriteLiteral(">");

            
            #line 31 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
                                                                                                     Write(basicOption.Value);

            
            #line default
            #line hidden
WriteLiteral("</option>\r\n");

            
            #line 32 "..\..\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\DropDown.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("</select>");

        }
    }
}
#pragma warning restore 1591
