namespace ASP
{
    #line 1 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    
    #line default
    #line hidden
    
    #line 2 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    
    #line default
    #line hidden
    
    #line 6 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    
    #line 7 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    using System.Web.Optimization;
    
    #line default
    #line hidden
    
    #line 8 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    using Jalnotec.Core.Context;
    
    #line default
    #line hidden
    
    #line 9 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    using Jalnotec.Core.Context.Providers;
    
    #line default
    #line hidden
    
    #line 10 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    using Jalnotec.Core.Converters;
    
    #line default
    #line hidden
    
    #line 11 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    using Jalnotec.Core.Database;
    
    #line default
    #line hidden
    
    #line 12 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    using Jalnotec.Core.Exceptions;
    
    #line default
    #line hidden
    
    #line 13 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    using Jalnotec.Core.Interfaces.Context;
    
    #line default
    #line hidden
    
    #line 14 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    using Jalnotec.Core.Interfaces.EntityUpdates;
    
    #line default
    #line hidden
    
    #line 15 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    using Jalnotec.Core.Interfaces.Utilities;
    
    #line default
    #line hidden
    
    #line 16 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    using Jalnotec.Core.Pagination;
    
    #line default
    #line hidden
    
    #line 17 "Views/Pages/ConfiguratorPage/Standard.cshtml"
    using Jalnotec.Core.SessionState;
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.WebPages;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.CodeDom.Compiler;
    using Jalnotec.WebFramework.Extensions;
    
    [GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [PageVirtualPath("~/Views/Pages/ConfiguratorPage/Standard.cshtml")]
    public class _Views_Pages_ConfiguratorPage_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Configurator.Content.ConfiguratorPage>
    {
        public System.Web.WebPages.HelperResult RenderScript() {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                
WriteLiteralTo(__razor_helper_writer, "    <script");

WriteLiteralTo(__razor_helper_writer, " type=\"text/javascript\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

                             foreach(var configurationStatus in Model.ConfiguratorModel.Configuration.ConfigurationStatuses)
                            {
                                

WriteLiteralTo(__razor_helper_writer, "        ");

WriteLiteralTo(__razor_helper_writer, "\r\n            var currentConfiguration");

WriteTo(__razor_helper_writer, configurationStatus.ConfigurationKey);

WriteLiteralTo(__razor_helper_writer, " = function() {\r\n                function scriptOnInitialize(" +
") {\r\n");

                                            if (Model.ConfiguratorModel.ConfigurationOnInitializeScripts.ContainsKey(configurationStatus.ConfigurationKey) && !Model.ConfiguratorModel.ConfigurationOnInitializeScripts[configurationStatus.ConfigurationKey].IsBlank())
                                            {

WriteTo(__razor_helper_writer, Html.Raw(Model.ConfiguratorModel.ConfigurationOnInitializeScripts[configurationStatus.ConfigurationKey]));

                                            }
                                            else 
                                            {

WriteLiteralTo(__razor_helper_writer, "                        ");

WriteLiteralTo(__razor_helper_writer, "return true;\r\n");

                                            }

WriteLiteralTo(__razor_helper_writer, "                }\r\n                function scriptOn" +
"Finalize() {\r\n");

                                            if (Model.ConfiguratorModel.ConfigurationOnFinalizeScripts.ContainsKey(configurationStatus.ConfigurationKey) && !Model.ConfiguratorModel.ConfigurationOnFinalizeScripts[configurationStatus.ConfigurationKey].IsBlank())
                                            {

WriteTo(__razor_helper_writer, Html.Raw(Model.ConfiguratorModel.ConfigurationOnFinalizeScripts[configurationStatus.ConfigurationKey]));

                                            }
                                            else 
                                            {

WriteLiteralTo(__razor_helper_writer, "                        ");

WriteLiteralTo(__razor_helper_writer, "return true;\r\n");

                                            }

WriteLiteralTo(__razor_helper_writer, "                }\r\n                return {\r\n                    " +
"scriptOnInitialize: scriptOnInitialize,\r\n                    scriptOnFinalize: scriptOnFinalize\r\n" +
"                };\r\n            }();\r\n");

WriteLiteralTo(__razor_helper_writer, "        ");

WriteLiteralTo(__razor_helper_writer, "\r\n");

                            }

WriteLiteralTo(__razor_helper_writer, "\r\n    jQuery(function () {\r\n        config" +
"urator.setPageOutput(");

WriteTo(__razor_helper_writer, Html.Raw(Json.Encode(Model.ConfiguratorModel.ConfigurationPageOutput)));

WriteLiteralTo(__razor_helper_writer, ");\r\n        configurator.applyBindings(");

WriteTo(__razor_helper_writer, Html.Raw(Json.Encode(Model.ConfiguratorModel.Configuration)));

WriteLiteralTo(__razor_helper_writer, ", true);\r\n        configurator.applyPlugins();\r\n\r\n" +
"        $(\"#prevPage\").click(function() {\r\n            i" +
"f (configurator.validatePage()) {\r\n                configurator.pr" +
"eviousPage(true);\r\n            }\r\n        });\r\n" +
"        $(\"#nextPage\").click(function() {\r\n" +
"            if (configurator.validatePage()) {\r\n                config" +
"urator.nextPage(true);\r\n            }\r\n        })" +
";\r\n\r\n        configurator.handlePageEnterEvents(0);\r\n" +
"    });\r\n    </script>\r\n");

            });

        }
        public _Views_Pages_ConfiguratorPage_Standard_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 21 "Views/Pages/ConfiguratorPage/Standard.cshtml"
  
    Layout = "~/SystemResources/Views/Shared/_PageLayout.cshtml";

    var scripts = new[]
    {
        @"/SystemResources/Scripts/Libraries/knockout/2.1.0/knockout.min.js",
        @"/SystemResources/Scripts/Libraries/knockout.mapping/2.2.4/knockout.mapping.js",
        @"/SystemResources/Scripts/Libraries/jquery.blockUI/2.64.0/jquery.blockUI.js",
        @"/SystemResources/Scripts/Libraries/jquery.validity/1.1.1/jquery.validity.js",
        @"/SystemResources/Scripts/Libraries/jquery.inputmask/0.0.0/jquery.inputmask.js",
        @"/SystemResources/Scripts/Libraries/jquery.inputmask/0.0.0/jquery.inputmask.numeric.extensions.js",
        @"/SystemResources/Scripts/Libraries/jquery.alphanumeric/0.0.0/jquery.alphanumeric.pack.js",
        Url.Content("/SystemResources/Scripts/jalnotec.configurator.js")
    };
    foreach (var path in scripts)
    {
    Write(Request.IsAjaxRequest() ? Scripts.Render(path) : Html.RequireScript(path, true));
    }

#line default
#line hidden

#line 45 "Views/Pages/ConfiguratorPage/Standard.cshtml"
 if (!Request.IsAjaxRequest())
{
    

#line default
#line hidden
            
            #line 46 "Views/Pages/ConfiguratorPage/Standard.cshtml"
Write(Html.Script(item => RenderScript()));

            
            #line default
            #line hidden
            
            #line 50 "Views/Pages/ConfiguratorPage/Standard.cshtml"
                          
}
else
{
    Write(RenderScript());
}

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("\r\n");

#line 56 "Views/Pages/ConfiguratorPage/Standard.cshtml"
Write(Styles.Render(Url.Content("/SystemResources/Styles/configurator.css")));

#line default
#line hidden
WriteLiteral("\r\n");

WriteLiteral("<div");

WriteLiteral(" class=\"row main-row\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"medium-12 large-12 columns configurator\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"row pd-grid braretia-productContainer\"");

WriteLiteral(">\r\n            <div>\r\n                <h1>Product Configurator</h1>\r\n     " +
"       </div>\r\n            <div");

WriteLiteral(" class=\"validity-summary-container\"");

WriteLiteral(" style=\"display: none;\"");

WriteLiteral(">\r\n                Please correct the following validation failures:\r\n                " +
"<ul></ul>\r\n            </div>\r\n            <h5>Price as Configured: <span");

WriteLiteral(" id=\"price-impact\"");

WriteLiteral("></span></h5>\r\n            <div");

WriteLiteral(" id=\"pageOutput\"");

WriteLiteral("></div>\r\n            <div");

WriteLiteral(" class=\"configurator-buttons\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" id=\"prevPage\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(">< Previous</a>\r\n                <" +
"a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" id=\"nextPage\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(">Next ></a>\r\n" +
"            </div>\r\n        </div>\r\n    </div>\r\n</div>");

        }
    }
}
