namespace ASP
{
    #line 1 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\_ViewStart.cshtml"
    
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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/_ContextDisplay.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields__ContextDisplay_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.WebFramework.Content.ContentItemFieldModel>
    {
        public _Areas_ContentAdmin_Views_ContentItems_ContentItemFields__ContextDisplay_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("\r\n\r\n");


            
            #line 3 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_ContextDisplay.cshtml"
if (Model.FieldType == Jalnotec.Data.Entities.FieldType.Dynamic)
{
    var isMobileApp = Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<Jalnotec.Core.Plugins.Utilities.ICookieManager>().Get("cms_IsMobileApp").EqualsIgnoreCase("true");

            
            #line default
            #line hidden
WriteLiteral("    <em>\r\n");

WriteLiteral("        ");


            
            #line 6 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_ContextDisplay.cshtml"
        Write(Model.LanguageDescription);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 7 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_ContextDisplay.cshtml"
        Write(Model.PersonaName.IsBlank() || isMobileApp ? "" : "/ " + Model.PersonaName);

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


            
            #line 8 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_ContextDisplay.cshtml"
        Write(Model.DeviceType.IsBlank() || isMobileApp ? "" : "/ " + Model.DeviceType);

            
            #line default
            #line hidden
WriteLiteral("\r\n    </em>\r\n");


            
            #line 10 "C:\Users\devuser\src\Jalnotec.B2B\WebSites\Content\Areas\ContentAdmin\Views\ContentItems\ContentItemFields\_ContextDisplay.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("\r\n");

        }
    }
}
#pragma warning restore 1591
