namespace ASP
{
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
    using Jalnotec.WebFramework.Mvc;
    using WebGrease;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/ImportIntegrationConnectorsModal.cshtml")]
    public class _Areas_Admin_Views_Directives_ImportIntegrationConnectorsModal_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Directives_ImportIntegrationConnectorsModal_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div>\r\n    <div");

WriteLiteral(" class=\"modal--small\"");

WriteLiteral(" zf-modal");

WriteLiteral(" id=\"importIntegrationConnectorsModal\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">Integration Connectors</h4>\r\n            <a zf-close");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content grid-block form-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"grid-block medium-up-1\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"form-content\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" ng-if=\"vm.warningMessage\"");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" ng-bind=\"vm.warningMessage\"");

WriteLiteral("></label>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(" style=\"margin-top: 20px;\"");

WriteLiteral(">\r\n                        <label>Do you wish to install the Integration Job Definitio" +
"ns for the following Integration Connectors?</label>\r\n                    </div>\r" +
"\n                    <div");

WriteLiteral(" class=\"grid-block form-control\"");

WriteLiteral(" style=\"margin-top: 20px;\"");

WriteLiteral(" ng-repeat=\"integrationConnector in vm.integrationConnectors\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"grid-block medium-9\"");

WriteLiteral(">\r\n                            <label");

WriteLiteral(" for=\"integrationConnector_{{integrationConnector.type}}\"");

WriteLiteral(" ng-bind=\"integrationConnector.type\"");

WriteLiteral("></label>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"grid-block medium-3\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"flip-switch\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-model=\"integrationConnector.import\"");

WriteLiteral(" id=\"integrationConnector_{{integrationConnector.type}}\"");

WriteLiteral("/>\r\n                                <label");

WriteLiteral(" for=\"integrationConnector_{{integrationConnector.type}}\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"switch-inner\"");

WriteLiteral(">\r\n                                        <span");

WriteLiteral(" class=\"switch-on\"");

WriteLiteral(">");

            
            #line 33 "..\..\Areas/Admin/Views/Directives/ImportIntegrationConnectorsModal.cshtml"
                                                        Write(TS.Invoke("Yes"));

            
            #line default
            #line hidden
WriteLiteral("<i");

WriteLiteral(" class=\"fa-light fa-circle-check\"");

WriteLiteral("></i></span>\r\n                                        <span");

WriteLiteral(" class=\"switch-off\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-circle-check\"");

WriteLiteral("></i>");

            
            #line 34 "..\..\Areas/Admin/Views/Directives/ImportIntegrationConnectorsModal.cshtml"
                                                                                                                  Write(TS.Invoke("No"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                                    </div>\r\n                               " +
" </label>\r\n                            </div>\r\n                        </div>\r\n     " +
"               </div>\r\n                </div>\r\n            </div>\r\n        </div>\r\n  " +
"      <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">Cancel</button>\r\n            <button");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-click=\"vm.save()\"");

WriteLiteral(" >Save</button>\r\n        </div>\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
