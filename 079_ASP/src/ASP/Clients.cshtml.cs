#pragma warning disable 1591

namespace ASP
{
    #line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Sso/Clients.cshtml")]
    public class _Areas_Admin_Views_Sso_Clients_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
public _Areas_Admin_Views_Sso_Clients_cshtml()
{
}
public override void Execute()
{

WriteLiteral("<div");

WriteLiteral(" id=\"ssoClients\"");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(" ng-controller=\"SsoClientListController as vm\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"instructions\"");

WriteLiteral(">\r\n            <span>");

            
            #line 5 "..\..\Areas\Admin\Views\Sso\Clients.cshtml"
              Write(TS.Invoke("The Single Sign On Client List page"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(">\r\n        <h1");

WriteLiteral(" class=\"title left\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 10 "..\..\Areas\Admin\Views\Sso\Clients.cshtml"
       Write(TS.Invoke("Single Sign On Clients"));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </h1>\r\n        <span");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" class=\"button flex-none\"");

WriteLiteral(" href=\"/admin/sso/clients/new\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"fa-light fa-plus\"");

WriteLiteral("></i> ");

            
            #line 13 "..\..\Areas\Admin\Views\Sso\Clients.cshtml"
                          Write(TS.Invoke("Client"));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </a>\r\n        </span>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(" st-table=\"vm.displayClients\"");

WriteLiteral(" st-safe-src=\"vm.ssoClients\"");

WriteLiteral(">\r\n        <isa-table>\r\n            <isa-table-header");

WriteLiteral(" style=\"border-right: 0\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                    <thead>\r\n                        <tr>\r\n                      " +
      "      <th");

WriteLiteral(" class=\"text-center column-edit\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

                                                   Write(TS.Invoke("Edit"));

WriteLiteral("</div>\r\n                            </th>\r\n                            <th");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

                                                    Write(TS.Invoke("Client Id"));

WriteLiteral("</div>\r\n                            </th>\r\n                            <th");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

                                                    Write(TS.Invoke("Client Name"));

WriteLiteral("</div>\r\n                            </th>\r\n                            <th");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

                                                    Write(TS.Invoke("Enabled"));

WriteLiteral("</div>\r\n                            </th>\r\n                            <th");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

                                                    Write(TS.Invoke("Has Client Secret"));

WriteLiteral("</div>\r\n                            </th>\r\n                        </tr>\r\n            " +
"        </thead>\r\n                </table>\r\n            </isa-table-header>\r\n\r\n   " +
"         <isa-table-content>\r\n                <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                    <tbody>\r\n                        <tr");

WriteLiteral(" ng-repeat=\"ssoClient in vm.ssoClients\"");

WriteLiteral(">\r\n                            <td");

WriteLiteral(" class=\"text-center column-edit\"");

WriteLiteral(">\r\n                                <a");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral("\r\n                                   ng-href=\"/admin/sso/clients/{{ssoClient.client" +
"Id}}\"");

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"fa-light fa-pen\"");

WriteLiteral("></i>\r\n                                </a>\r\n                            </td" +
">\r\n                            <td");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">{{::ssoClient.clientId}}</td>\r\n                            <td");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">{{::ssoClient.clientName}}</td>\r\n                            <td");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">{{::ssoClient.enabled}}</td>\r\n              " +
"              <td");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">{{::ssoClient.hasClientSecret}}</td>\r\n                        </tr>\r\n      " +
"              </tbody>\r\n                </table>\r\n            </isa-table-content>\r" +
"\n        </isa-table>\r\n    </div>\r\n</div>");

        
        #line 84 "..\..\Areas\Admin\Views\Sso\Clients.cshtml"
}

        
        #line default
        #line hidden
    }
}

#pragma warning restore 1591
