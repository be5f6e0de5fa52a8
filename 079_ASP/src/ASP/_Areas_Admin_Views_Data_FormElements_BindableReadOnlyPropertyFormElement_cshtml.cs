#pragma warning disable 1591

namespace ASP
{
    using System;
    
    #line 1 "..\..\Areas\Admin\Views\Data\FormElements\BindableReadOnlyPropertyFormElement.cshtml"

#line default
#line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/FormElements/BindableReadOnlyPropertyFormElement" +
        ".cshtml")]
    public class _Areas_Admin_Views_Data_FormElements_BindableReadOnlyPropertyFormElement_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.FormBuilder.Elements.BindableReadOnlyPropertyFormElement>
    {
        public _Areas_Admin_Views_Data_FormElements_BindableReadOnlyPropertyFormElement_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteAttribute("id", Tuple.Create(" id=\"", 84), Tuple.Create("\"", 132)
            
            #line 2 "..\..\Areas\Admin\Views\Data\FormElements\BindableReadOnlyPropertyFormElement.cshtml"
, Tuple.Create(Tuple.Create("", 89), Tuple.Create("bindableReadOnly_", 89), true)
            
            #line 2 "..\..\Areas\Admin\Views\Data\FormElements\BindableReadOnlyPropertyFormElement.cshtml"
, Tuple.Create(Tuple.Create("", 106), Tuple.Create<System.Object, System.Int32>(Model.HtmlIdentifier
            
            #line default
            #line hidden
, 106), false)
);

WriteLiteral(" class=\"flex-none\"");

WriteAttribute("ng-if", Tuple.Create(" ng-if=\"", 151), Tuple.Create("\"", 192)
            
            #line 2 "..\..\Areas\Admin\Views\Data\FormElements\BindableReadOnlyPropertyFormElement.cshtml"
, Tuple.Create(Tuple.Create("", 159), Tuple.Create<System.Object, System.Int32>(Model.ConditionalExpression
            
            #line default
            #line hidden
, 159), false)
);

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"grid-block form-control\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"medium-3 grid-block\"");

WriteLiteral(">\r\n                <label");

WriteAttribute("for", Tuple.Create(" for=\"", 304), Tuple.Create("\"", 353)
            
            #line 4 "..\..\Areas\Admin\Views\Data\FormElements\BindableReadOnlyPropertyFormElement.cshtml"
, Tuple.Create(Tuple.Create("", 310), Tuple.Create("bindableReadOnly_", 310), true)
            
            #line 4 "..\..\Areas\Admin\Views\Data\FormElements\BindableReadOnlyPropertyFormElement.cshtml"
, Tuple.Create(Tuple.Create("", 327), Tuple.Create<System.Object, System.Int32>(Model.HtmlIdentifier
            
            #line default
            #line hidden
, 327), false)
);

WriteLiteral(">");

            
            #line 4 "..\..\Areas\Admin\Views\Data\FormElements\BindableReadOnlyPropertyFormElement.cshtml"
       Write(Model.Label);

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"medium-9 grid-block vertical form-control__control-padding\"");

WriteLiteral(">\r\n            <div>\r\n                <div");

WriteLiteral(" class=\"grid-block noscroll form-control-content\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"readonly\"");

WriteAttribute("ng-bind", Tuple.Create(" ng-bind=\"", 612), Tuple.Create("\"", 651)
            
            #line 7 "..\..\Areas\Admin\Views\Data\FormElements\BindableReadOnlyPropertyFormElement.cshtml"
, Tuple.Create(Tuple.Create("", 622), Tuple.Create<System.Object, System.Int32>(Model.BindingExpression
            
            #line default
            #line hidden
, 622), false)
);

WriteLiteral("></div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n");



        WriteLiteral("</div>");
        }
    }
}
#pragma warning restore 1591
