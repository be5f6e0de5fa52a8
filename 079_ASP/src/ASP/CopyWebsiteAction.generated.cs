#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using WebMatrix.Data;
    using WebGrease;
    
    #line 1 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Admin.Extensions;
    
    #line default
    #line hidden
    using Jalnotec.ContentLibrary.Blogs.Services.Parameters;
    using Jalnotec.ContentLibrary.Blogs.Services.Results;
    using Jalnotec.ContentLibrary.Blogs.ViewModelMaps;
    using Jalnotec.ContentLibrary.Events.Services.Parameters;
    using Jalnotec.ContentLibrary.Events.Services.Results;
    using Jalnotec.ContentLibrary.Events.ViewModelMaps;
    using Jalnotec.ContentLibrary.NewsArticles.Services.Parameters;
    using Jalnotec.ContentLibrary.NewsArticles.Services.Results;
    using Jalnotec.ContentLibrary.NewsArticles.ViewModelMaps;
    using Jalnotec.ContentLibrary.Widgets.Services.Parameters;
    using Jalnotec.ContentLibrary.Widgets.Services.Results;
    using Jalnotec.ContentLibrary.Widgets.ViewModelMaps;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Jalnotec.Core.Interfaces.ExtensionMethod;
    
    #line 2 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Core.Interfaces.HttpApplication;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Core.Interfaces.IOC;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Core.Interfaces.Localization;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Core.Interfaces.Logging;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Core.Interfaces.Plugins.Assemblies;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Core.Interfaces.Plugins.Collections;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Core.Interfaces.Plugins.Search;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Core.Interfaces.Plugins.Search.RoutingRules;
    
    #line default
    #line hidden
    
    #line 10 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Core.Interfaces.Plugins.Triggers;
    
    #line default
    #line hidden
    using Jalnotec.Core.Interfaces.Utilities;
    using Jalnotec.Core.Interfaces.ViewModel;
    using Jalnotec.Core.Plugins.Collections;
    
    #line 12 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Core.Services;
    
    #line default
    #line hidden
    
    #line 13 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Core.Services.Collections;
    
    #line default
    #line hidden
    using Jalnotec.Core.Services.Results;
    using Jalnotec.Core.Services.Rules;
    using Jalnotec.Core.Services.ValueLookup;
    using Jalnotec.Core.Services.ValueSelect;
    using Jalnotec.Core.WebFramework.Routing;
    using Jalnotec.Core.Web.Routing;
    using Jalnotec.Core.WebPages;
    using Jalnotec.Data.Entities;
    
    #line 16 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Plugins.Content.ViewModelMaps;
    
    #line default
    #line hidden
    
    #line 17 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
    using Jalnotec.Plugins.Websites;
    
    #line default
    #line hidden
    using Jalnotec.Websites.ViewModels;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Navigation;
    using RazorGenerator.Mvc;
    using System.Web.WebPages.Scope;
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/CopyWebsiteAction.cshtml")]
    public class _Areas_Admin_Views_Directives_CopyWebsiteAction_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Areas_Admin_Views_Directives_CopyWebsiteAction_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" zf-modal");

WriteLiteral(" zf-closable=\"modal\"");

WriteLiteral(" class=\"copyWebsiteModal modal--medium\"");

WriteLiteral(" id=\"copyWebsiteModal\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" ng-if=\"vm.modalIsOpen\"");

WriteLiteral(" id=\"tst_copyWebsiteActionPopup\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">Copy/Export {{vm.websiteName}} Website</h4>\r\n            <a zf-close");

WriteLiteral(" class=\"close-button right\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <form");

WriteLiteral(" name=\"vm.form\"");

WriteLiteral(" novalidate>\r\n            <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"action-block\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"action-label\"");

WriteLiteral(">\r\n                        <b>Copy or Export website?</b>\r\n                        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(" isa-tool-tip");

WriteLiteral(" position=\"top center\"");

WriteLiteral(" offset=\"0 -2px\"");

WriteLiteral("\r\n                           content=\"Copy will create a new website in this environme" +
"nt. Export will create a file that can be imported into another environment.\"");

WriteLiteral(">\r\n                            <i");

WriteLiteral(" class=\"fa-light fa-circle-question\"");

WriteLiteral("></i>\r\n                        </a>\r\n                    </div>\r\n                " +
"    <label");

WriteLiteral(" class=\"action\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"action\"");

WriteLiteral(" ng-model=\"vm.action\"");

WriteLiteral(" value=\"copy\"");

WriteLiteral(" />\r\n                        Copy\r\n                    </label>\r\n                   " +
" <label");

WriteLiteral(" class=\"action\"");

WriteLiteral(">\r\n                        <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"action\"");

WriteLiteral(" ng-model=\"vm.action\"");

WriteLiteral(" value=\"export\"");

WriteLiteral(" />\r\n                        Export\r\n                    </label>\r\n               " +
" </div>\r\n                <div");

WriteLiteral(" ng-hide=\"vm.action !== \'copy\'\"");

WriteLiteral(">\r\n                    <hr>\r\n                    <div>\r\n");

WriteLiteral("                        ");

            
            #line 33 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
   Write(Html.Action("GetControl", "Data", new { controlName = "Website", propertyName = "Name", modelName = "vm" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </div>\r\n                    <div>\r\n");

WriteLiteral("                        ");

            
            #line 36 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
   Write(Html.Action("GetControl", "Data", new { controlName = "Website", propertyName = "Key", modelName = "vm" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </div>\r\n                    <div>\r\n");

WriteLiteral("                        ");

            
            #line 39 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
   Write(Html.Action("GetControl", "Data", new { controlName = "Website", propertyName = "DomainName", modelName = "vm" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </div>\r\n                    <div>\r\n");

WriteLiteral("                        ");

            
            #line 42 "..\..\Areas\Admin\Views\Directives\CopyWebsiteAction.cshtml"
   Write(Html.Action("GetControl", "Data", new { controlName = "Website", propertyName = "MicroSiteIdentifiers", modelName = "vm" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"grid-block form-control\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"grid-block form-control\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                                <label");

WriteLiteral(" class=\"pointer\"");

WriteLiteral("><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.setWebsiteAsParent\"");

WriteLiteral("/>Set {{vm.websiteName}} as parent website</label>\r\n                            </di" +
"v>\r\n                        </div>\r\n                    </div>\r\n                " +
"</div>\r\n\r\n                <fieldset");

WriteLiteral(" class=\"form-section\"");

WriteLiteral(">\r\n                    <legend>Content to {{vm.action === \'copy\' ? \'Copy\' : \'Export\'}}" +
"</legend>\r\n                    <hr>\r\n                    <div");

WriteLiteral(" class=\"grid-block form-content\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n                            <label><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copyCategories\"");

WriteLiteral("/>Categories <span");

WriteLiteral(" class=\"help-block\"");

WriteLiteral(">(can cause site slowdown, should not be performed during business hours)</span></" +
"label>\r\n                            <label><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copySettings\"");

WriteLiteral("/>Settings</label>\r\n                            <label><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copyPromotions\"");

WriteLiteral("/>Promotions</label>\r\n                            <label><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copyCrossSells\"");

WriteLiteral("/>Cross Sells</label>\r\n                            <label><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copyCarriers\"");

WriteLiteral("/>Carriers</label>\r\n                            <label><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copyCountries\"");

WriteLiteral("/>Countries</label>\r\n                            <label><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copyStates\"");

WriteLiteral("/>States</label>\r\n                            <label><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copyDealers\"");

WriteLiteral("/>Dealers</label>\r\n                            <label><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copyCurrencies\"");

WriteLiteral("/>Currencies</label>\r\n                            <label><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copyLanguages\"");

WriteLiteral("/>Languages</label>\r\n                            <label><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copyApplicationMessages\"");

WriteLiteral("/>Application Messages</label>\r\n                            <label><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copyAddressFields\"");

WriteLiteral("/>Bill To/Ship To Address Fields</label>\r\n                            <label><in" +
"put");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.copyCmsContent\"");

WriteLiteral("/>CMS Content</label>\r\n                            <label");

WriteLiteral(" ng-show=\"vm.action === \'export\' && vm.copyCmsContent\"");

WriteLiteral(" class=\"only-published\"");

WriteLiteral("><input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"vm.onlyPublishedContent\"");

WriteLiteral("/>Only Published</label>\r\n                        </div>\r\n                    </d" +
"iv>\r\n                </fieldset>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n                <a zf-close");

WriteLiteral(" ng-disabled=\"vm.copyInProgress\"");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" value=\"Cancel\"");

WriteLiteral(">Cancel</a>\r\n                <a");

WriteLiteral(" ng-if=\"vm.action === \'copy\'\"");

WriteLiteral(" ng-click=\"vm.copyWebsite()\"");

WriteLiteral(" ng-disabled=\"vm.copyInProgress\"");

WriteLiteral(" id=\"tst_copyWebsiteActionPopup_copy\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">Copy</a>\r\n                <a");

WriteLiteral(" ng-if=\"vm.action === \'export\'\"");

WriteLiteral(" ng-click=\"vm.exportWebsite()\"");

WriteLiteral(" ng-disabled=\"vm.exportInProgress\"");

WriteLiteral(" id=\"tst_copyWebsiteActionPopup_export\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">Export</a>\r\n                <a");

WriteLiteral(" ng-if=\"vm.action === \'export\'\"");

WriteLiteral(" download");

WriteLiteral(" ng-show=\"false\"");

WriteAttribute("ng-href", Tuple.Create(" ng-href=\"", 5528), Tuple.Create("\"", 5603)
, Tuple.Create(Tuple.Create("", 5538), Tuple.Create<System.Object, System.Int32>(Url.Action("GetFile", "Export")
, 5538), false)
, Tuple.Create(Tuple.Create("", 5570), Tuple.Create("{{vm.getExportFileQueryString()}}", 5570), true)
);

WriteLiteral(" id=\"exportFileDownloadLink\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">Download File</a>\r\n            </div>\r\n        </form>\r\n    </div>\r\n</div");

WriteLiteral(">");

        }
    }
}
#pragma warning restore 1591
