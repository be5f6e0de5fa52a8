#pragma warning disable 1591

namespace ASP
{
    #line 1 "/Areas/Admin/Views/Home/About.cshtml"
    using System.Web.Mvc;
    
    #line default
    #line hidden
    using System.Web.WebPages;
    
    #line 2 "/Areas/Admin/Views/Home/About.cshtml"
    using Jalnotec.Admin.Models;
    
    #line default
    #line hidden
    
    #line 3 "/Areas/Admin/Views/Home/About.cshtml"
    using Jalnotec.Core.Localization;
    
    #line default
    #line hidden
    using System;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc.Html;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages.Html;
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Home/About.cshtml")]
    public class _Areas_Admin_Views_Home_About_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.AboutViewModel>
    {
public _Areas_Admin_Views_Home_About_cshtml()
{
}
public override void Execute()
{




WriteLiteral("<div");

WriteLiteral(" class=\"vertical grid-block form-content\"");

WriteLiteral(" id=\"aboutPage\"");

WriteLiteral(" ng-controller=\"AboutController as vm\"");

WriteLiteral(">\r\n    <h1>");

            
            #line 7 "/Areas/Admin/Views/Home/About.cshtml"
   Write(TS.Invoke("Dalnonix Configured Commerce Version"));

            
            #line default
            #line hidden
WriteLiteral(" ");

            
            #line 7 "/Areas/Admin/Views/Home/About.cshtml"
                                                            Write(Model.Version);

            
            #line default
            #line hidden
WriteLiteral("</h1>\r\n    <div>");

            
            #line 8 "/Areas/Admin/Views/Home/About.cshtml"
    Write(TS.Invoke("Copyright"));

            
            #line default
            #line hidden
WriteLiteral(" &copy; ");

            
            #line 8 "/Areas/Admin/Views/Home/About.cshtml"
                              Write(DateTime.Now.Year);

            
            #line default
            #line hidden
WriteLiteral(", ");

            
            #line 8 "/Areas/Admin/Views/Home/About.cshtml"
                                               Write(TS.Invoke("Dalnonix"));

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n    <br />\r\n    <ul");

WriteLiteral(" class=\"horizontal-tab\"");

WriteLiteral(">\r\n        <li>\r\n            <a");

WriteLiteral(" id=\"tst_aboutPage_licencesButton\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral("\r\n               ng-class=\"vm.activeTab === \'jalnotec\' ? \'active\' : \'\'\"");

WriteLiteral("\r\n               ng-click=\"vm.setActiveTab(\'jalnotec\')\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 13 "/Areas/Admin/Views/Home/About.cshtml"
           Write(TS.Invoke("Licenses"));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </a>\r\n        </li>\r\n        <li>\r\n            <a");

WriteLiteral(" id=\"tst_aboutPage_licenceNoticesButton\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral("\r\n               ng-class=\"vm.activeTab === \'3dPartComponents\' ? \'active\' : \'\'\"");

WriteLiteral("\r\n               ng-click=\"vm.setActiveTab(\'3dPartComponents\')\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 18 "/Areas/Admin/Views/Home/About.cshtml"
           Write(TS.Invoke("License Notices"));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </a>\r\n        </li>\r\n");

            
            #line 20 "/Areas/Admin/Views/Home/About.cshtml"
         if (Model.CanViewDebugTab)
        {

            
            #line default
            #line hidden
WriteLiteral("            <li>\r\n                <a");

WriteLiteral(" id=\"tst_aboutPage_debugButton\"");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral("\r\n               ng-class=\"vm.activeTab === \'debug\' ? \'active\' : \'\'\"");

WriteLiteral("\r\n               ng-click=\"vm.setActiveTab(\'debug\')\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 24 "/Areas/Admin/Views/Home/About.cshtml"
               Write(TS.Invoke("Debug"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </a>\r\n            </li>\r\n");

            
            #line 27 "/Areas/Admin/Views/Home/About.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("\r\n    </ul>\r\n    <div");

WriteLiteral(" ng-show=\"vm.activeTab === \'jalnotec\'\"");

WriteLiteral(">\r\n        <fieldset>\r\n            <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n                                <th>");

            
            #line 35 "/Areas/Admin/Views/Home/About.cshtml"
                               Write(TS.Invoke("Module"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                                <th>");

            
            #line 36 "/Areas/Admin/Views/Home/About.cshtml"
                               Write(TS.Invoke("Status"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                                <th>");

            
            #line 37 "/Areas/Admin/Views/Home/About.cshtml"
                               Write(TS.Invoke("Count"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                                <th>");

            
            #line 38 "/Areas/Admin/Views/Home/About.cshtml"
                               Write(TS.Invoke("Expiration Date"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                            </tr>\r\n                        </thead>\r\n                        <tbody>\r\n");

            
            #line 42 "/Areas/Admin/Views/Home/About.cshtml"
                             foreach (var license in Model.Licenses)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <tr>\r\n                                    <td>");

            
            #line 45 "/Areas/Admin/Views/Home/About.cshtml"
                                   Write(license.Module);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                    <td>");

            
            #line 46 "/Areas/Admin/Views/Home/About.cshtml"
                                   Write(license.Status);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                    <td>");

            
            #line 47 "/Areas/Admin/Views/Home/About.cshtml"
                                   Write(license.Count);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                    <td>");

            
            #line 48 "/Areas/Admin/Views/Home/About.cshtml"
                                   Write(license.ExpirationDate);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                </tr>\r\n");

            
            #line 50 "/Areas/Admin/Views/Home/About.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                            ");

            
            #line 51 "/Areas/Admin/Views/Home/About.cshtml"
                             for (int i = 0; i < 4 - Model.Licenses.Count; i++)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <tr>\r\n                                    <td>&nbsp;</td>\r\n                                    <td>&nbsp;</td>\r\n                                    <td>&nbsp;</td>\r\n                                    <td>&nbsp;</td>\r\n                                </tr>\r\n");

            
            #line 57 "/Areas/Admin/Views/Home/About.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </tbody>\r\n                    </table>\r\n                </div>\r\n            </div>\r\n        </fieldset>\r\n        <br />\r\n        <fieldset>\r\n            <legend>\r\n");

WriteLiteral("                ");

            
            #line 65 "/Areas/Admin/Views/Home/About.cshtml"
           Write(TS.Invoke("Hosts"));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </legend>\r\n            <hr />\r\n            <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n                                <th>");

            
            #line 71 "/Areas/Admin/Views/Home/About.cshtml"
                               Write(TS.Invoke("Licensed for Hosts"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                            </tr>\r\n                        </thead>\r\n                        <tbody>\r\n");

            
            #line 74 "/Areas/Admin/Views/Home/About.cshtml"
                             foreach (string host in Model.Hosts)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <tr>\r\n                                    <td>");

            
            #line 77 "/Areas/Admin/Views/Home/About.cshtml"
                                   Write(host);

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                </tr>\r\n");

            
            #line 79 "/Areas/Admin/Views/Home/About.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                            ");

            
            #line 80 "/Areas/Admin/Views/Home/About.cshtml"
                             for (int i = 0; i < 4 - Model.Hosts.Count; i++)
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <tr>\r\n                                    <td>&nbsp;</td>\r\n                                </tr>\r\n");

            
            #line 83 "/Areas/Admin/Views/Home/About.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                        </tbody>\r\n                    </table>\r\n                </div>\r\n            </div>\r\n        </fieldset>\r\n        <br />\r\n        <div>\r\n");

WriteLiteral("            ");

            
            #line 89 "/Areas/Admin/Views/Home/About.cshtml"
     Write(Html.Raw(string.Format(TS.Invoke("Please visit {0} to learn more about expanding your licensing agreement."), "<a href=\"http://www.commerce-vendor.example\" target=\"_blank\">www.commerce-vendor.example</a>")));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n        <br />\r\n        <div>\r\n");

WriteLiteral("            ");

            
            #line 92 "/Areas/Admin/Views/Home/About.cshtml"
     Write(TS.Invoke("Warning: This computer program is protected by copyright law and international treaties. Unauthorized reproduction or distribution of this program or any portion of it may result in severe civil and criminal penalties and will be prosecuted to the maximum extent possible under the law"));

            
            #line default
            #line hidden
WriteLiteral(".\r\n        </div>\r\n    </div>\r\n    <fieldset");

WriteLiteral(" id=\"tst_aboutPage_licenceNotices\"");

WriteLiteral(" ng-show=\"vm.activeTab === \'3dPartComponents\'\"");

WriteLiteral(">\r\n        <div>\r\n            <b>\r\n");

WriteLiteral("                ");

            
            #line 98 "/Areas/Admin/Views/Home/About.cshtml"
           Write(TS.Invoke("Third Party Software"));

            
            #line default
            #line hidden
WriteLiteral(".\r\n            </b> ");

            
            #line 99 "/Areas/Admin/Views/Home/About.cshtml"
            Write(TS.Invoke("To the extent that the application includes any software or technology licensed to Dalnonix (Licensor), Inc. by a third party, Licensor hereby grants You (Licensee) the right and sublicense to use such software or technology that are co-extensive with the licenses set forth in an executed Master Services Agreement (MSA) for use within Configured Commerce (Application). Any free or open source or software code incorporated into the Application is being distributed subject to the express terms of the free or open source software license under which Licensor received the code. Licensee shall be bound by the same free or open source software license terms even though Licensee is not executing a separate open source license agreement. For the full term of the MSA, Licensor will maintain a current record of all open source software code incorporated into the current release of the Application and information pertaining to the license agreement governing such code"));

            
            #line default
            #line hidden
WriteLiteral(".\r\n        </div>\r\n        <br />\r\n        <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                    <thead>\r\n                        <tr>\r\n                            <th>");

            
            #line 104 "/Areas/Admin/Views/Home/About.cshtml"
                           Write(TS.Invoke("Software"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                            <th>");

            
            #line 105 "/Areas/Admin/Views/Home/About.cshtml"
                           Write(TS.Invoke("License"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        </tr>\r\n                    </thead>\r\n                    <tbody>\r\n                        <tr");

WriteLiteral(" ng-if=\"vm.dotNetLicenses.length > 0\"");

WriteLiteral(">\r\n                            <th");

WriteLiteral(" colspan=\"2\"");

WriteLiteral(">");

            
            #line 108 "/Areas/Admin/Views/Home/About.cshtml"
                                Write(TS.Invoke(".Net Assemblies"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        </tr>\r\n                        <tr");

WriteLiteral(" ng-repeat=\"license in vm.dotNetLicenses\"");

WriteLiteral(">\r\n                            <td>{{::license.name}}</td>\r\n                            <td>\r\n                                <a");

WriteLiteral(" ng-if=\"license.link\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" ng-href=\"{{::license.link}}\"");

WriteLiteral(">{{::license.type}}</a>\r\n                                <span");

WriteLiteral(" ng-if=\"!license.link\"");

WriteLiteral(">{{::license.type}}</span>\r\n                            </td>\r\n                        </tr>\r" +
"\n                        <tr");

WriteLiteral(" ng-if=\"vm.jsLicenses.length > 0\"");

WriteLiteral(">\r\n                            <th");

WriteLiteral(" colspan=\"2\"");

WriteLiteral(">");

            
            #line 115 "/Areas/Admin/Views/Home/About.cshtml"
                                Write(TS.Invoke("JavaScript Components"));

            
            #line default
            #line hidden
WriteLiteral("</th>\r\n                        </tr>\r\n                        <tr");

WriteLiteral(" ng-repeat=\"license in vm.jsLicenses\"");

WriteLiteral(">\r\n                            <td>{{::license.name}}</td>\r\n                            <td>\r\n                                <a");

WriteLiteral(" ng-if=\"license.link\"");

WriteLiteral(" target=\"_blank\"");

WriteLiteral(" ng-href=\"{{::license.link}}\"");

WriteLiteral(">{{::license.type}}</a>\r\n                                <span");

WriteLiteral(" ng-if=\"!license.link\"");

WriteLiteral(">{{::license.type}}</span>\r\n                            </td>\r\n                        </tr>\r\n " +
"                   </tbody>\r\n                </table>\r\n            </div>\r\n        " +
"</div>\r\n    </fieldset>\r\n");

            
            #line 125 "/Areas/Admin/Views/Home/About.cshtml"
     if (Model.CanViewDebugTab)
    {

            
            #line default
            #line hidden
WriteLiteral("          <fieldset");

WriteLiteral(" id=\"tst_aboutPage_debug\"");

WriteLiteral(" ng-show=\"vm.activeTab === \'debug\'\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 127 "/Areas/Admin/Views/Home/About.cshtml"
       Write(Html.Action("Information", "Debug"));

            
            #line default
            #line hidden
WriteLiteral("\r\n          </fieldset>\r\n");

            
            #line 129 "/Areas/Admin/Views/Home/About.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("</div>");

        }
    }
}

#pragma warning restore 1591
