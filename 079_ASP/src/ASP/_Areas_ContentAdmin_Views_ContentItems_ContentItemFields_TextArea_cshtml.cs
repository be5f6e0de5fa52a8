namespace ASP
{
    #line 1 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\_ViewStart.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\_ViewStart.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 3 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\_ViewStart.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 4 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\_ViewStart.cshtml"
    using System.Web.Mvc.Html;
    
    #line default
    #line hidden
    
    #line 5 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\_ViewStart.cshtml"
    using System.Web.Optimization;
    
    #line default
    #line hidden
    using Jalnotec.Web;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/TextArea.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_TextArea_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.WebFramework.ContentAdmin.Models.ContentItems.EditContentFieldModel<Jalnotec.ContentLibrary.ContentFields.TextAreaContentFieldAttribute>>
    {
        public _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_TextArea_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("<label");

WriteAttribute("for", Tuple.Create(" for=\"", 214), Tuple.Create("\"", 241)
, Tuple.Create(Tuple.Create("", 220), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 220), false)
);

WriteLiteral(">\r\n");

WriteLiteral("    ");


            
            #line 3 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\TextArea.cshtml"
Write(Model.DisplayName);

            
            #line default
            #line hidden
WriteLiteral("\r\n");


            
            #line 4 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\TextArea.cshtml"
if (Model.ContentFieldAttribute.IsRequired)
{

            
            #line default
            #line hidden
WriteLiteral("        <span");

WriteLiteral(" class=\"required\"");

WriteLiteral(">(required)</span>\r\n");


            
            #line 6 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\TextArea.cshtml"
}

            
            #line default
            #line hidden

WriteLiteral("    ");


            
            #line 7 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\TextArea.cshtml"
Write(Html.Partial("ContentItemFields/_ContextDisplay", Model.ContentItemFieldModel));

            
            #line default
            #line hidden
WriteLiteral("\r\n</label>\r\n");


            
            #line 9 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\TextArea.cshtml"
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


                                                                                                                                              Write(Model.ContentFieldAttribute.Tooltip);

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n    </a>\r\n");


            
            #line 14 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\TextArea.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("<span");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral(" data-valmsg-for=\"");


                                                                   Write(Model.FieldName);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("></span>\r\n");

WriteLiteral("<textarea");

WriteAttribute("id", Tuple.Create(" id=\"", 872), Tuple.Create("\"", 898)
, Tuple.Create(Tuple.Create("", 877), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 877), false)
);

WriteAttribute("name", Tuple.Create(" name=\"", 899), Tuple.Create("\"", 927)
, Tuple.Create(Tuple.Create("", 906), Tuple.Create<System.Object, System.Int32>(Model.FieldName
, 906), false)
);

WriteLiteral("\r\n    ");


            
            #line 17 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\TextArea.cshtml"
      if (Model.ContentFieldAttribute.IsRequired || Model.ContentFieldAttribute.CheckForJson)
      {

            
            #line default
            #line hidden
WriteLiteral(" ");

WriteLiteral(" data-val=\"true\" ");

WriteLiteral("  ");


            
            #line 19 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\TextArea.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("    ");


            
            #line 20 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\TextArea.cshtml"
if (Model.ContentFieldAttribute.IsRequired)
{

            
            #line default
            #line hidden
WriteLiteral(" ");

WriteLiteral(" data-val-required=\"Value is required\" ");

WriteLiteral("  ");


            
            #line 22 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\TextArea.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("    ");


            
            #line 23 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\TextArea.cshtml"
if (Model.ContentFieldAttribute.CheckForJson)
{

            
            #line default
            #line hidden
WriteLiteral(" ");

WriteLiteral(" data-val-jsonld=\"JSON-LD data is only allowed in this field\" ");

WriteLiteral("  ");


            
            #line 25 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\TextArea.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral(">");


                                              Write(Model.GetValue<string>());

            
            #line default
            #line hidden
WriteLiteral("</textarea>\r\n");

        }
    }
}
#pragma warning restore 1591
