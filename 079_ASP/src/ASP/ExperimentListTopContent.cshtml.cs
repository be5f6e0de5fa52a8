#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/ExperimentListTopContent.cshtml")]
    public class _Areas_Admin_Views_Directives_ExperimentListTopContent_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Areas_Admin_Views_Directives_ExperimentListTopContent_cshtml()
        {
        }
        public override void Execute()
        {
            
            
            #line 1 "..\..\Views\Directives\ExperimentListTopContent.cshtml"
       
    var continueString = TS.Invoke("Continue", Array.Empty<object>());
    
            
            #line default
            #line hidden
WriteLiteral("\r\n<div>\r\n    <div class=\"experiment-top-content\">\r\n        <div class=\"experiment-description\"" +
">\r\n            <img class=\"icon\" src=\"/SystemResources/Images/ContentAdmin/Experimen" +
"t.png\" alt=\"Experiment icon\" />\r\n            <span class=\"top-title\">");
            
            #line 12 "..\..\Views\Directives\ExperimentListTopContent.cshtml"
                                             Write(TS.Invoke("Experiments", Array.Empty<object>()));
            
            #line default
            #line hidden
WriteLiteral("</span>\r\n            <span class=\"instructions\">");
            
            #line 13 "..\..\Views\Directives\ExperimentListTopContent.cshtml"
                                   Write(TS.Invoke("A/B test multiple variations of a page to see which performs better at goals l" +
"ike improving sales or engagement.", Array.Empty<object>()));
            
            #line default
            #line hidden
WriteLiteral(@"</span>
        </div>
        <div class=""experiment-buttons"">
            <a class=""button flex-none"" ng-click=""vm.openModal()"" ng-show=""vm.allowCreateNewExperiments()"">
                <i class=""fa-light fa-plus""></i> ");
            
            #line 17 "..\..\Views\Directives\ExperimentListTopContent.cshtml"
                                           Write(TS.Invoke("New Experiment", Array.Empty<object>()));
            
            #line default
            #line hidden
WriteLiteral(@"
            </a>
        </div>
    </div>
    <div zf-modal=""createExperimentModal"" id=""createExperimentModal"" class=""collapse modal--small"">
        <div>
            <form name=""vm.createExperimentForm"" novalidate>
                <div class=""grid-block vertical"">
                    <div class=""modal-header"">
                        <h4 class=""modal-title"">");
            
            #line 24 "..\..\Views\Directives\ExperimentListTopContent.cshtml"
                                           Write(TS.Invoke("New Experiment", Array.Empty<object>()));
            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n                        <a zf-close=\"\" class=\"close-button right\"><i cl" +
"ass=\"fa-light fa-xmark\"></i></a>\r\n                    </div>\r\n                    " +
"<div class=\"modal-content grid-block form-content\">\r\n                        <div" +
" class=\"grid-block\">\r\n                            <div>\r\n                            " +
"    <div class=\"grid-content\">\r\n                                    <p>");
            
            #line 29 "..\..\Views\Directives\ExperimentListTopContent.cshtml"
                                   Write(TS.Invoke("New experiments are created within the CMS (Content Management System)." +
"", Array.Empty<object>()));
            
            #line default
            #line hidden
WriteLiteral("</p>\r\n                                    <p>");
            
            #line 30 "..\..\Views\Directives\ExperimentListTopContent.cshtml"
                                   Write(TS.Invoke("Select a website to launch the CMS editor. From there, select the page you" +
" want to run an A/B test on.", Array.Empty<object>()));
            
            #line default
            #line hidden
WriteLiteral("</p>\r\n                                </div>\r\n                               " +
" <div class=\"grid-content\">\r\n                                    <div class=\"formitem\"" +
">\r\n                                        <isa-dropdown ng-attr-id=\"experiment" +
"Website\"\r\n                                                      angular-contro" +
"ller=\"DynamicDropdownController\"\r\n                                             " +
"         selected-value=\"vm.websiteId\"\r\n                                          " +
"            ng-model=\"vm.websiteId\"\r\n                                             " +
"         route=\"/api/v1/admin/websites?&skip=0&top=250&count=true&orderby=name&sele" +
"ct=id,name\"\r\n                                                      filter=\"cms" +
"Type eq \'Classic\'\"\r\n                                                      key=\"i" +
"d\"\r\n                                                      display=\"name\"\r\n       " +
"                                               value-type=\"guid\"\r\n                 " +
"                                     required></isa-dropdown>\r\n                     " +
"                   <div class=\"error-messages\" ng-show=\"vm.createExperimentForm.exp" +
"erimentWebsite.$touched\">\r\n                                            <span ng-i" +
"f=\"!vm.websiteId\"><i class=\"fa-light fa-triangle-exclamation\"></i>");
            
            #line 52 "..\..\Views\Directives\ExperimentListTopContent.cshtml"
                                                                          Write(TS.Invoke("Website must be selected!", Array.Empty<object>()));
            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                        </div>\r\n                    " +
"                </div>\r\n                                </div>\r\n                   " +
"         </div>\r\n                        </div>\r\n                    </div>\r\n      " +
"              <div class=\"modal-footer\">\r\n                        <input type=\"sub" +
"mit\" class=\"button float-right\"");
WriteAttribute("value", Tuple.Create(" value=\"", 3414)
, Tuple.Create("\"", 3431)
            
            #line 60 "..\..\Views\Directives\ExperimentListTopContent.cshtml"
, Tuple.Create(Tuple.Create("", 3422), Tuple.Create<System.Object, System.Int32>(continueString
            
            #line default
            #line hidden
, 3422), false)
);
WriteLiteral(" ng-click=\"vm.submitNewExperiment()\" ng-disabled=\"!vm.createExperimentForm.$v" +
"alid\" />\r\n                        <a zf-close class=\"button secondary float-right\"" +
">");
            
            #line 61 "..\..\Views\Directives\ExperimentListTopContent.cshtml"
                                                                       Write(TS.Invoke("Cancel", Array.Empty<object>()));
            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                    </div>\r\n                </div>\r\n            </form>" +
"\r\n        </div>\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
