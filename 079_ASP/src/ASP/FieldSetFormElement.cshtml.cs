namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.Admin.FormBuilder.Elements;
    using Jalnotec.Admin.FormBuilder.Models.FormBuilder;
    using Jalnotec.Admin.Services;
    using Jalnotec.Core.Extensions;
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/FormElements/FieldSetFormElement.cshtml")]
    public class _Areas_Admin_Views_Data_FormElements_FieldSetFormElement_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.FormBuilder.Elements.FieldSetFormElement>
    {
        public _Areas_Admin_Views_Data_FormElements_FieldSetFormElement_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 4 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
  
    var zoneViewModel = ZoneViewModel.Create(Model, "Content");

#line default
#line hidden
WriteLiteral("<fieldset");

WriteLiteral(" class=\"form-section flex-none\"");

WriteLiteral(" ");

            
            #line 8 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
      Write(Html.Raw(Model.HtmlTagAttributes));

#line default
#line hidden
WriteLiteral(">\r\n");

            
            #line 9 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
    
            
            #line default
            #line hidden
            
            #line 9 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
     if (Model.EnableToggle)
    {
        if (!Model.Legend.IsBlank())
        {

#line default
#line hidden
WriteLiteral("            <legend>\r\n                <span");

WriteLiteral(" style=\"cursor: pointer;\"");

WriteLiteral(" isa-toggle-element");

WriteAttribute("element-id", Tuple.Create(" element-id=\"", 409), Tuple.Create("\"", 445)
            
            #line 12 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
, Tuple.Create(Tuple.Create("", 422), Tuple.Create("fieldset_", 422), true)
            
            #line 12 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
                                , Tuple.Create(Tuple.Create("", 431), Tuple.Create<System.Object, System.Int32>(Model.Id
            
            #line default
            #line hidden
, 431), false)
);

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 14 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
               Write(Html.Raw(TS.Invoke(Model.Legend.GetTranslatedHtml())));

#line default
#line hidden
WriteLiteral("\r\n                    <i ");

            
            #line 15 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
          Write(Html.Raw(Model.DefaultToggleClosed ? "class='fa-light fa-arrow-down'" : "class='fa-light fa-arrow-up'"));

#line default
#line hidden
WriteLiteral("></i>\r\n                </span>\r\n            </legend>\r\n");

WriteLiteral("            <hr/>\r\n");

            
            #line 18 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
        }
        else
        {

#line default
#line hidden
WriteLiteral("            <span");

WriteLiteral(" style=\"cursor: pointer;\"");

WriteLiteral(" isa-toggle-element");

WriteAttribute("element-id", Tuple.Create(" element-id=\"", 802), Tuple.Create("\"", 838)
            
            #line 22 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
, Tuple.Create(Tuple.Create("", 815), Tuple.Create("fieldset_", 815), true)
            
            #line 22 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
                                , Tuple.Create(Tuple.Create("", 824), Tuple.Create<System.Object, System.Int32>(Model.Id
            
            #line default
            #line hidden
, 824), false)
);

WriteLiteral(">\r\n                <i ");

            
            #line 23 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
          Write(Html.Raw(Model.DefaultToggleClosed ? "class='fa-light fa-arrow-down'" : "class='fa-light fa-arrow-up'"));

#line default
#line hidden
WriteLiteral("></i>\r\n            </span>\r\n");

            
            #line 25 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
        }

        if (!Model.ToolTip.IsBlank())
        {

#line default
#line hidden
WriteLiteral("            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"button button-icon help\"");

WriteLiteral(" isa-tool-tip");

WriteAttribute("content", Tuple.Create(" content=\"", 1146), Tuple.Create("\"", 1179)
            
            #line 28 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
                                  , Tuple.Create(Tuple.Create("", 1156), Tuple.Create<System.Object, System.Int32>(TS.Invoke(Model.ToolTip)
                                  
            #line default
            #line hidden
, 1156), false)
);

WriteLiteral(" position=\"top center\"");

WriteLiteral(" offset=\"0 -2px\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"fa-light fa-circle-question\"");

WriteLiteral("></i>\r\n            </a>\r\n");

            
            #line 30 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
        }

#line default
#line hidden
WriteLiteral("        <div");

WriteAttribute("id", Tuple.Create(" id=\"", 1325), Tuple.Create("\"", 1353)
            
            #line 31 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
  , Tuple.Create(Tuple.Create("", 1330), Tuple.Create("fieldset_", 1330), true)
            
            #line 31 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
               , Tuple.Create(Tuple.Create("", 1339), Tuple.Create<System.Object, System.Int32>(Model.Id
            
            #line default
            #line hidden
, 1339), false)
);

WriteLiteral(" ");

            
            #line 31 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
                             Write(Html.Raw(Model.DefaultToggleClosed ? "style='display: none;'" : ""));

#line default
#line hidden
WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 33 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
       Write(Html.Partial("Zone", zoneViewModel));

#line default
#line hidden
WriteLiteral("\r\n        </div>\r\n");

            
            #line 35 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
    }
    else
    {
        if (!Model.Legend.IsBlank())
        {

#line default
#line hidden
WriteLiteral("            <legend");

WriteLiteral(" class=\"form-section__legend\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 39 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
           Write(Html.Raw(TS.Invoke(Model.Legend.GetTranslatedHtml())));

#line default
#line hidden
WriteLiteral("\r\n\r\n");

            
            #line 41 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
                
            
            #line default
            #line hidden
            
            #line 41 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
                 if (!Model.ToolTip.IsBlank())
                {

#line default
#line hidden
WriteLiteral("                    <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"button button-icon help form-section__tooltip\"");

WriteLiteral(" isa-tool-tip");

WriteAttribute("content", Tuple.Create(" content=\"", 1900), Tuple.Create("\"", 1933)
            
            #line 43 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
                                            , Tuple.Create(Tuple.Create("", 1910), Tuple.Create<System.Object, System.Int32>(TS.Invoke(Model.ToolTip)
                                            
            #line default
            #line hidden
, 1910), false)
);

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fa-light fa-circle-question\"");

WriteLiteral("></i>\r\n                    </a>\r\n");

            
            #line 45 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
                }
            
            
            #line default
            #line hidden
WriteLiteral("            </legend>\r\n");

            
            #line 47 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
        }

            
            #line 48 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
   Write(Html.Partial("Zone", zoneViewModel));

            
            #line 49 "..\..\Areas\Admin\Views\FormBuilder\FormElements\FieldSetFormElement.cshtml"
    }

#line default
#line hidden
WriteLiteral("</fieldset>");

        }
    }
}
