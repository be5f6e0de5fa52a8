namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using System.Web.WebPages.Html;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Common.Attributes;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Common.Constants;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Common.Extensions;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Common.Helpers;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Core.ContentMapping;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Core.Context;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Core.EntityDataSources;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Core.Extensions;
    
    #line default
    #line hidden
    
    #line 10 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Core.FileUpload.Interfaces;
    
    #line default
    #line hidden
    
    #line 11 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Core.Globalization;
    
    #line default
    #line hidden
    
    #line 12 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Core.Plugins.Content;
    
    #line default
    #line hidden
    
    #line 13 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Core.Plugins.EntitySearch;
    
    #line default
    #line hidden
    
    #line 14 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Core.Translation;
    
    #line default
    #line hidden
    
    #line 15 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Core.ViewModelMapping;
    
    #line default
    #line hidden
    
    #line 16 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Core.WebApi;
    
    #line default
    #line hidden
    
    #line 17 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Core.WebApi.Interfaces;
    
    #line default
    #line hidden
    
    #line 18 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Data.Entities;
    
    #line default
    #line hidden
    
    #line 19 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Data.Entities.Dtos;
    
    #line default
    #line hidden
    
    #line 20 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Plugins.SystemResources;
    
    #line default
    #line hidden
    
    #line 21 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.WebFramework.BatchOperations;
    
    #line default
    #line hidden
    
    #line 22 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.WebFramework.Content;
    
    #line default
    #line hidden
    
    #line 23 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.WebFramework.ExternalLibraries;
    
    #line default
    #line hidden
    
    #line 24 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden
    
    #line 25 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.WebFramework.Mvc.Extensions;
    
    #line default
    #line hidden
    
    #line 26 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.WebFramework.Mvc.SystemsModules;
    
    #line default
    #line hidden
    
    #line 27 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.WebFramework.RazorGenerator.Directives;
    
    #line default
    #line hidden
    
    #line 28 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.WebFramework.Routing;
    
    #line default
    #line hidden
    
    #line 29 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.WebFramework.Security;
    
    #line default
    #line hidden
    
    #line 30 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.WebFramework.Version;
    
    #line default
    #line hidden
    
    #line 31 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.WebFramework.Version.Interfaces;
    
    #line default
    #line hidden
    
    #line 32 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Newtonsoft.Json;
    
    #line default
    #line hidden
    
    #line 33 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using RazorGenerator.Templating;
    
    #line default
    #line hidden
    
    #line 34 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Resources;
    
    #line default
    #line hidden
    
    #line 35 "..\..\Themes\Responsive\Views\Directives\Cart\InvalidPricePopup.cshtml"
    using Jalnotec.Plugins.CommonResources;
    
    #line default
    #line hidden
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Optimization;
    using System.Web.Routing;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Cart/InvalidPricePopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_Cart_InvalidPricePopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_Cart_InvalidPricePopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"tst_invalidPricePopup\"");

WriteLiteral(" class=\"reveal-modal pop-allpurpose invalid-price-popup\"");

WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

WriteLiteral(" class=\"modal-wrap \"");

WriteLiteral(">\r\n        <h4><span>[% translate \'Invalid Price\' %]</span></h4>\r\n        <span" +
">[% siteMessage \'Cart_InvalidPrice\' EscapeSingleQuotes %]</span>\r\n        <a");

WriteLiteral(" id=\"tst_invalidPricePopup_close\"");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
