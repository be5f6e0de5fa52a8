namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    
    #line 1 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using System.Web.WebPages.Html;
    
    #line default
    #line hidden
    
    #line 2 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Common.Attributes;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Common.Constants;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Common.Extensions;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Common.Helpers;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Core.ContentMapping;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Core.Context;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Core.EntityDataSources;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Core.Extensions;
    
    #line default
    #line hidden
    
    #line 10 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Core.FileUpload.Interfaces;
    
    #line default
    #line hidden
    
    #line 11 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Core.Globalization;
    
    #line default
    #line hidden
    
    #line 12 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Core.Plugins.Content;
    
    #line default
    #line hidden
    
    #line 13 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Core.Plugins.EntitySearch;
    
    #line default
    #line hidden
    
    #line 14 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Core.Translation;
    
    #line default
    #line hidden
    
    #line 15 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Core.ViewModelMapping;
    
    #line default
    #line hidden
    
    #line 16 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Core.WebApi;
    
    #line default
    #line hidden
    
    #line 17 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Core.WebApi.Interfaces;
    
    #line default
    #line hidden
    
    #line 18 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Data.Entities;
    
    #line default
    #line hidden
    
    #line 19 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Data.Entities.Dtos;
    
    #line default
    #line hidden
    
    #line 20 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Plugins.SystemResources;
    
    #line default
    #line hidden
    
    #line 21 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.WebFramework.BatchOperations;
    
    #line default
    #line hidden
    
    #line 22 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.WebFramework.Content;
    
    #line default
    #line hidden
    
    #line 23 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.WebFramework.ExternalLibraries;
    
    #line default
    #line hidden
    
    #line 24 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden
    
    #line 25 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.WebFramework.Mvc.Extensions;
    
    #line default
    #line hidden
    
    #line 26 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.WebFramework.Mvc.SystemsModules;
    
    #line default
    #line hidden
    
    #line 27 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.WebFramework.RazorGenerator.Directives;
    
    #line default
    #line hidden
    
    #line 28 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.WebFramework.Routing;
    
    #line default
    #line hidden
    
    #line 29 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.WebFramework.Security;
    
    #line default
    #line hidden
    
    #line 30 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.WebFramework.Version;
    
    #line default
    #line hidden
    
    #line 31 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.WebFramework.Version.Interfaces;
    
    #line default
    #line hidden
    
    #line 32 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Newtonsoft.Json;
    
    #line default
    #line hidden
    
    #line 33 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using RazorGenerator.Templating;
    
    #line default
    #line hidden
    
    #line 34 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Resources;
    
    #line default
    #line hidden
    
    #line 35 "..\..\Themes\Responsive\Views\Directives\Catalog\AvailabilityByWarehousePopup.cshtml"
    using Jalnotec.Plugins.CommonResources;
    
    #line default
    #line hidden
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Optimization;
    using System.Web.Routing;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Catalog/AvailabilityByWarehousePopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_Catalog_AvailabilityByWarehousePopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_Catalog_AvailabilityByWarehousePopup_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" id=\"popup-availability-by-warehouse\"");

WriteLiteral(" class=\"reveal-modal popup-availability-by-warehouse\"");

WriteLiteral(" data-reveal>\r\n    <div");

WriteLiteral(" class=\"modal-wrap\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" ng-if=\"!vm.warehouses.length && !vm.isDataLoaded\"");

WriteLiteral(" class=\"loader-container\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"loader\"");

WriteLiteral("/>\r\n        </div>\r\n        <div");

WriteLiteral(" ng-if=\"vm.warehouses.length || vm.isDataLoaded\"");

WriteLiteral(">\r\n            <h2");

WriteLiteral(" id=\"modalTitle\"");

WriteLiteral(">[% translate \'Warehouse Inventory\' %]</h2>\r\n            <div");

WriteLiteral(" class=\"pop-content\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" ng-if=\"vm.warehouses.length\"");

WriteLiteral(">\r\n                        <tr>\r\n                            <th>[% translate" +
" \'Warehouse\' %]</th>\r\n                            <th>[% translate \'QTY\' %]</th>\r" +
"\n                        </tr>\r\n                        <tr");

WriteLiteral(" ng-repeat=\"warehouse in vm.warehouses | orderBy: [\'description\', \'name\']\"");

WriteLiteral(">\r\n                            <td");

WriteLiteral(" ng-bind=\"warehouse.description || warehouse.name\"");

WriteLiteral("></td>\r\n                            <td");

WriteLiteral(" ng-class=\"{ \'outstock\': warehouse.qty === 0 }\"");

WriteLiteral(" ng-bind=\"warehouse.qty\"");

WriteLiteral("></td>\r\n                        </tr>\r\n                    </table>\r\n           " +
"         <span");

WriteLiteral(" ng-if=\"!vm.warehouses.length\"");

WriteLiteral(">[% translate \'No Inventory Available\' %]</span>\r\n                </div>\r\n    " +
"            <a");

WriteLiteral(" class=\"close-reveal-modal\"");

WriteLiteral(">&#215;</a>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
