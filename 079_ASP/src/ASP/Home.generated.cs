using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Helpers;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using System.Web.Optimization;
using System.Web.Routing;
using System.Web.Security;
using System.Web.UI;
using Jalnotec.Admin.Models;
using Jalnotec.WebFramework.Mvc;

namespace ASP
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
[System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Home/Home.cshtml")]
public class _Areas_Admin_Views_Home_Home_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.HomeViewModel>
{
public _Areas_Admin_Views_Home_Home_cshtml()
{
}
public override void Execute()
{
WriteLiteral("<isa-home></isa-home>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"home-page\"");

WriteLiteral(">\r\n    <div class=\"grid-block vertical dashboard\" id=\"tst_homePage\">\r\n        <div cl" +
"ass=\"grid-content\">\r\n            <h1>");

            
            #line 5 "..\..\Areas\Admin\Views\Home\Home.cshtml"
           Write(TS.Invoke("Quick Links"));

            
            #line default
            #line hidden
WriteLiteral("</h1>\r\n            <p>");

            
            #line 6 "..\..\Areas\Admin\Views\Home\Home.cshtml"
          Write(TS.Invoke("Jump right in to common tasks and sections"));

            
            #line default
            #line hidden
WriteLiteral(".</p>\r\n         </div>\r\n        <div class=\"grid-block wrap\">\r\n");

            
            #line 9 "..\..\Areas\Admin\Views\Home\Home.cshtml"
             if (Model.CanViewEntity("CustomerOrder") || Model.CanViewEntity("OrderHistory"))
            {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"small-12 medium-6 grid-block\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-block dashboard-quicklink\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fa-light fa-cart-shopping dashboard-quicklink__image\"");

WriteLiteral("></i>\r\n                        <div");

WriteLiteral(" class=\"vertical grid-block\"");

WriteLiteral(">\r\n                            <h2");

WriteLiteral(" class=\"dashboard-quicklink__title\"");

WriteLiteral(">");

            
            #line 14 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                              Write(TS.Invoke("Orders"));

            
            #line default
            #line hidden
WriteLiteral("</h2>\r\n                            <p");

WriteLiteral(" class=\"no-margin\"");

WriteLiteral(">");

            
            #line 15 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                       Write(TS.Invoke("View recent order activity and order details."));

            
            #line default
            #line hidden
WriteLiteral("</p>\r\n\r\n                            <div");

WriteLiteral(" class=\"dashboard-quicklink__links\"");

WriteLiteral(">\r\n");

            
            #line 18 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                 if (Model.CanViewEntity("OrderHistory"))
                                {

            
            #line default
            #line hidden
WriteLiteral("<a");

WriteAttribute("href", Tuple.Create(" href=\"", 1255), Tuple.Create("\"", 1312)
, Tuple.Create(Tuple.Create("", 1262), Tuple.Create("data/", 1262), true)
            
            #line 19 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 1267), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("OrderHistory")
            
            #line default
            #line hidden
, 1267), false)
);

WriteLiteral(">");

            
            #line 19 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                              Write(TS.Invoke("Order History"));

            
            #line default
            #line hidden
WriteLiteral("</a>");

WriteLiteral("<span> |</span>");

            
            #line 19 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                                              
                                }

            
            #line default
            #line hidden
WriteLiteral("                                ");

            
            #line 21 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                 if (Model.CanViewEntity("CustomerOrder"))
                                {

            
            #line default
            #line hidden
WriteLiteral("<a");

WriteAttribute("href", Tuple.Create(" href=\"", 1472), Tuple.Create("\"", 1530)
, Tuple.Create(Tuple.Create("", 1479), Tuple.Create("data/", 1479), true)
            
            #line 22 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 1484), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("CustomerOrder")
            
            #line default
            #line hidden
, 1484), false)
);

WriteLiteral(">");

            
            #line 22 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                 Write(TS.Invoke("Cart History"));

            
            #line default
            #line hidden
WriteLiteral("</a>");

            
            #line 22 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                                             
                                }

            
            #line default
            #line hidden
WriteLiteral("                            </div>\r\n                        </div>\r\n                    " +
"</div>\r\n                </div>\r\n");

            
            #line 27 "..\..\Areas\Admin\Views\Home\Home.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n            <div class=\"small-12 medium-6 grid-block\" ng-if=\"vm.contentEditorIsEnabled" +
"()\">\r\n                <div class=\"grid-block dashboard-quicklink dashboard-quicklink__link" +
"\" zf-open=\"contentEditorModal\">\r\n                    <i class=\"fa-light fa-file-pen da" +
"shboard-quicklink__image dashboard-quicklink__image--cms\"></i>\r\n                    <div c" +
"lass=\"vertical grid-block\">\r\n                        <h2 class=\"dashboard-quicklink__tit" +
"le\">");

            
            #line 32 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                        Write(TS.Invoke("Content Editor (CMS)"));

            
            #line default
            #line hidden
WriteLiteral("</h2>\r\n                        <p class=\"no-margin\">");

            
            #line 33 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                     Write(TS.Invoke("Create, manage and approve website content"));

            
            #line default
            #line hidden
WriteLiteral(".</p>\r\n                    </div>\r\n                </div>\r\n            </div>\r\n\r\n   " +
"         <div class=\"small-12 medium-6 grid-block\">\r\n                <div class=\"gr" +
"id-block dashboard-quicklink dashboard-quicklink__link\" ng-click=\"vm.openImportExport" +
"Modal()\">\r\n                    <i class=\"fa-light fa-arrow-up-arrow-down dashboard-quicklin" +
"k__image dashboard-quicklink__image--import-export\"></i>\r\n                    <div cla" +
"ss=\"vertical grid-block\">\r\n                        <h2 class=\"dashboard-quicklink__title" +
"\">");

            
            #line 40 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                        Write(TS.Invoke("Import / Export"));

            
            #line default
            #line hidden
WriteLiteral("</h2>\r\n                        <p class=\"no-margin\">");

            
            #line 41 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                     Write(TS.Invoke("Import or export data"));

            
            #line default
            #line hidden
WriteLiteral(".</p>\r\n                    </div>\r\n                </div>\r\n            </div>\r" +
"\n\r\n");

            
            #line 45 "..\..\Areas\Admin\Views\Home\Home.cshtml"
             if (Model.CanViewEntity("Website"))
            {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"small-12 medium-6 grid-block\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-block dashboard-quicklink dashboard-quicklink__link\"");

WriteAttribute("ng-click", Tuple.Create(" ng-click=\"", 3188), Tuple.Create("\"", 3259)
, Tuple.Create(Tuple.Create("", 3199), Tuple.Create("vm.openLink(\'data/", 3199), true)
            
            #line 47 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 3217), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Website")
            
            #line default
            #line hidden
, 3217), false)
, Tuple.Create(Tuple.Create("", 3257), Tuple.Create("\')", 3257), true)
);

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fa-light fa-browsers dashboard-quicklink__image dashboard-quicklink__im" +
"age--websites\"");

WriteLiteral("></i>\r\n                        <div");

WriteLiteral(" class=\"vertical grid-block\"");

WriteLiteral(">\r\n                            <h2");

WriteLiteral(" class=\"dashboard-quicklink__title\"");

WriteLiteral(">");

            
            #line 50 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                              Write(TS.Invoke("Websites"));

            
            #line default
            #line hidden
WriteLiteral("</h2>\r\n                            <p");

WriteLiteral(" class=\"no-margin\"");

WriteLiteral(">");

            
            #line 51 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                       Write(TS.Invoke("Create and manage websites, microsites and more."));

            
            #line default
            #line hidden
WriteLiteral("</p>\r\n                        </div>\r\n                    </div>\r\n                </" +
"div>\r\n");

            
            #line 54 "..\..\Areas\Admin\Views\Home\Home.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 56 "..\..\Areas\Admin\Views\Home\Home.cshtml"
             if (Model.CanViewEntity("Product"))
            {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"small-12 medium-6 grid-block\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-block dashboard-quicklink\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fa-light fa-cubes dashboard-quicklink__image dashboard-quicklink__image" +
"--products\"");

WriteLiteral("></i>\r\n                        <div");

WriteLiteral(" class=\"vertical grid-block\"");

WriteLiteral(">\r\n                            <h2");

WriteLiteral(" class=\"dashboard-quicklink__title\"");

WriteLiteral(">");

            
            #line 59 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                              Write(TS.Invoke("Products"));

            
            #line default
            #line hidden
WriteLiteral("</h2>\r\n                            <p");

WriteLiteral(" class=\"no-margin\"");

WriteLiteral(">");

            
            #line 60 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                       Write(TS.Invoke("Create and manage the products sold on your websites"));

            
            #line default
            #line hidden
WriteLiteral(".</p>\r\n                            <div");

WriteLiteral(" class=\"dashboard-quicklink__links\"");

WriteLiteral(">\r\n                                <a");

WriteAttribute("href", Tuple.Create(" href=\"", 4434), Tuple.Create("\"", 4486)
, Tuple.Create(Tuple.Create("", 4441), Tuple.Create("data/", 4441), true)
            
            #line 62 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 4446), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Product")
            
            #line default
            #line hidden
, 4446), false)
);

WriteLiteral(">");

            
            #line 62 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                              Write(TS.Invoke("View"));

            
            #line default
            #line hidden
WriteLiteral("</a> |\r\n");

            
            #line 63 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                 if (Model.CanCreateEntity("Product"))
                                {

            
            #line default
            #line hidden
WriteLiteral("<a");

WriteAttribute("href", Tuple.Create(" href=\"", 4614), Tuple.Create("\"", 4670)
, Tuple.Create(Tuple.Create("", 4621), Tuple.Create("data/", 4621), true)
            
            #line 64 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 4626), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Product")
            
            #line default
            #line hidden
, 4626), false)
, Tuple.Create(Tuple.Create("", 4666), Tuple.Create("/new", 4666), true)
);

WriteLiteral(">");

            
            #line 64 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                         Write(TS.Invoke("Create"));

            
            #line default
            #line hidden
WriteLiteral("</a>");

WriteLiteral("<span> |</span>");

            
            #line 64 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                                                    
                                }

            
            #line default
            #line hidden
WriteLiteral("                                ");

            
            #line 66 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                 if (Model.CanEditEntity("Product") || Model.CanCreateEntity("Product"))
                                {

            
            #line default
            #line hidden
WriteLiteral("<a");

WriteAttribute("href", Tuple.Create(" href=\"", 4848), Tuple.Create("\"", 4902)
, Tuple.Create(Tuple.Create("", 4855), Tuple.Create("import/", 4855), true)
            
            #line 67 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 4862), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Product")
            
            #line default
            #line hidden
, 4862), false)
);

WriteLiteral(">");

            
            #line 67 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                              Write(TS.Invoke("Import"));

            
            #line default
            #line hidden
WriteLiteral("</a>");

WriteLiteral("<span> |</span>");

            
            #line 67 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                                             
                                }

            
            #line default
            #line hidden
WriteLiteral("                                <a");

WriteAttribute("href", Tuple.Create(" href=\"", 4973), Tuple.Create("\"", 5027)
, Tuple.Create(Tuple.Create("", 4980), Tuple.Create("export/", 4980), true)
            
            #line 68 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 4987), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Product")
            
            #line default
            #line hidden
, 4987), false)
);

WriteLiteral(">");

            
            #line 68 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                    Write(TS.Invoke("Export"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                            </div>\r\n                        </div>\r\n         " +
"           </div>\r\n                </div>\r\n");

            
            #line 71 "..\..\Areas\Admin\Views\Home\Home.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 73 "..\..\Areas\Admin\Views\Home\Home.cshtml"
             if (Model.CanViewEntity("Promotion"))
            {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"small-12 medium-6 grid-block\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-block dashboard-quicklink\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fa-light fa-badge-percent dashboard-quicklink__image dashboard-quicklink" +
"__image--promotions\"");

WriteLiteral("></i>\r\n                        <div");

WriteLiteral(" class=\"vertical grid-block\"");

WriteLiteral(">\r\n                            <h2");

WriteLiteral(" class=\"dashboard-quicklink__title\"");

WriteLiteral(">");

            
            #line 76 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                              Write(TS.Invoke("Promotions"));

            
            #line default
            #line hidden
WriteLiteral("</h2>\r\n                            <p");

WriteLiteral(" class=\"no-margin\"");

WriteLiteral(">");

            
            #line 77 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                       Write(TS.Invoke("Create and manage promotions for your websites."));

            
            #line default
            #line hidden
WriteLiteral("</p>\r\n                            <div");

WriteLiteral(" class=\"dashboard-quicklink__links\"");

WriteLiteral(">\r\n                                <a");

WriteAttribute("href", Tuple.Create(" href=\"", 5879), Tuple.Create("\"", 5933)
, Tuple.Create(Tuple.Create("", 5886), Tuple.Create("data/", 5886), true)
            
            #line 79 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 5891), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Promotion")
            
            #line default
            #line hidden
, 5891), false)
);

WriteLiteral(">");

            
            #line 79 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                 Write(TS.Invoke("View"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n");

            
            #line 80 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                 if (Model.CanCreateEntity("Promotion"))
                                {

            
            #line default
            #line hidden
WriteLiteral("<span>| </span>");

WriteLiteral("<a");

WriteAttribute("href", Tuple.Create(" href=\"", 6076), Tuple.Create("\"", 6134)
, Tuple.Create(Tuple.Create("", 6083), Tuple.Create("data/", 6083), true)
            
            #line 81 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 6088), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Promotion")
            
            #line default
            #line hidden
, 6088), false)
, Tuple.Create(Tuple.Create("", 6130), Tuple.Create("/new", 6130), true)
);

WriteLiteral(">");

            
            #line 81 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                         Write(TS.Invoke("Create"));

            
            #line default
            #line hidden
WriteLiteral("</a>");

            
            #line 81 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                                      
                                }

            
            #line default
            #line hidden
WriteLiteral("                            </div>\r\n                        </div>\r\n         " +
"           </div>\r\n                </div>\r\n");

            
            #line 85 "..\..\Areas\Admin\Views\Home\Home.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 87 "..\..\Areas\Admin\Views\Home\Home.cshtml"
             if (Model.CanViewEntity("Customer"))
            {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"small-12 medium-6 grid-block\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-block dashboard-quicklink\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fa-light fa-users dashboard-quicklink__image dashboard-quicklink__image" +
"--customers\"");

WriteLiteral("></i>\r\n                        <div");

WriteLiteral(" class=\"vertical grid-block\"");

WriteLiteral(">\r\n                            <h2");

WriteLiteral(" class=\"dashboard-quicklink__title\"");

WriteLiteral(">");

            
            #line 90 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                              Write(TS.Invoke("Customers"));

            
            #line default
            #line hidden
WriteLiteral("</h2>\r\n                            <p");

WriteLiteral(" class=\"no-margin\"");

WriteLiteral(">");

            
            #line 91 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                       Write(TS.Invoke("Create and manage customer accounts"));

            
            #line default
            #line hidden
WriteLiteral(".</p>\r\n                            <div");

WriteLiteral(" class=\"dashboard-quicklink__links\"");

WriteLiteral(">\r\n                                <a");

WriteAttribute("href", Tuple.Create(" href=\"", 6965), Tuple.Create("\"", 7018)
, Tuple.Create(Tuple.Create("", 6972), Tuple.Create("data/", 6972), true)
            
            #line 93 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 6977), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Customer")
            
            #line default
            #line hidden
, 6977), false)
);

WriteLiteral(">");

            
            #line 93 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                Write(TS.Invoke("View"));

            
            #line default
            #line hidden
WriteLiteral("</a> |\r\n");

            
            #line 94 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                 if (Model.CanCreateEntity("Customer"))
                                {

            
            #line default
            #line hidden
WriteLiteral("<a");

WriteAttribute("href", Tuple.Create(" href=\"", 7147), Tuple.Create("\"", 7204)
, Tuple.Create(Tuple.Create("", 7154), Tuple.Create("data/", 7154), true)
            
            #line 95 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 7159), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Customer")
            
            #line default
            #line hidden
, 7159), false)
, Tuple.Create(Tuple.Create("", 7200), Tuple.Create("/new", 7200), true)
);

WriteLiteral(">");

            
            #line 95 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                         Write(TS.Invoke("Create"));

            
            #line default
            #line hidden
WriteLiteral("</a>");

WriteLiteral("<span> |</span>");

            
            #line 95 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                                                 
                                }

            
            #line default
            #line hidden
WriteLiteral("                                ");

            
            #line 97 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                 if (Model.CanEditEntity("Customer") || Model.CanCreateEntity("Customer"))
                                {

            
            #line default
            #line hidden
WriteLiteral("<a");

WriteAttribute("href", Tuple.Create(" href=\"", 7384), Tuple.Create("\"", 7439)
, Tuple.Create(Tuple.Create("", 7391), Tuple.Create("import/", 7391), true)
            
            #line 98 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 7398), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Customer")
            
            #line default
            #line hidden
, 7398), false)
);

WriteLiteral(">");

            
            #line 98 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                               Write(TS.Invoke("Import"));

            
            #line default
            #line hidden
WriteLiteral("</a>");

WriteLiteral("<span> |</span>");

            
            #line 98 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                                              
                                }

            
            #line default
            #line hidden
WriteLiteral("                                <a");

WriteAttribute("href", Tuple.Create(" href=\"", 7510), Tuple.Create("\"", 7565)
, Tuple.Create(Tuple.Create("", 7517), Tuple.Create("export/", 7517), true)
            
            #line 99 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 7524), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Customer")
            
            #line default
            #line hidden
, 7524), false)
);

WriteLiteral(">");

            
            #line 99 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                     Write(TS.Invoke("Export"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                            </div>\r\n                        </div>\r\n         " +
"           </div>\r\n                </div>\r\n");

            
            #line 102 "..\..\Areas\Admin\Views\Home\Home.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 104 "..\..\Areas\Admin\Views\Home\Home.cshtml"
             if (Model.CanViewEntity("UserProfile"))
            {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"small-12 medium-6 grid-block\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"grid-block dashboard-quicklink\"");

WriteLiteral(">\r\n                        <i");

WriteLiteral(" class=\"fa-light fa-earth-americas dashboard-quicklink__image dashboard-quicklin" +
"k__image--users\"");

WriteLiteral("></i>\r\n                        <div");

WriteLiteral(" class=\"vertical grid-block\"");

WriteLiteral(">\r\n                            <h2");

WriteLiteral(" class=\"dashboard-quicklink__title\"");

WriteLiteral(">");

            
            #line 107 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                              Write(TS.Invoke("Website Users"));

            
            #line default
            #line hidden
WriteLiteral("</h2>\r\n                            <p");

WriteLiteral(" class=\"no-margin\"");

WriteLiteral(">");

            
            #line 108 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                       Write(TS.Invoke("Create and manage website users"));

            
            #line default
            #line hidden
WriteLiteral(".</p>\r\n                            <div");

WriteLiteral(" class=\"dashboard-quicklink__links\"");

WriteLiteral(">\r\n                                <a");

WriteAttribute("href", Tuple.Create(" href=\"", 8403), Tuple.Create("\"", 8459)
, Tuple.Create(Tuple.Create("", 8410), Tuple.Create("data/", 8410), true)
            
            #line 110 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 8415), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("UserProfile")
            
            #line default
            #line hidden
, 8415), false)
);

WriteLiteral(">");

            
            #line 110 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                   Write(TS.Invoke("View"));

            
            #line default
            #line hidden
WriteLiteral("</a> |\r\n");

            
            #line 111 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                 if (Model.CanCreateEntity("UserProfile"))
                                {

            
            #line default
            #line hidden
WriteLiteral("<a");

WriteAttribute("href", Tuple.Create(" href=\"", 8591), Tuple.Create("\"", 8651)
, Tuple.Create(Tuple.Create("", 8598), Tuple.Create("data/", 8598), true)
            
            #line 112 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 8603), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("UserProfile")
            
            #line default
            #line hidden
, 8603), false)
, Tuple.Create(Tuple.Create("", 8647), Tuple.Create("/new", 8647), true)
);

WriteLiteral(">");

            
            #line 112 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                            Write(TS.Invoke("Create"));

            
            #line default
            #line hidden
WriteLiteral("</a>");

WriteLiteral("<span> |</span>");

            
            #line 112 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                                                    
                                }

            
            #line default
            #line hidden
WriteLiteral("                                ");

            
            #line 114 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                 if (Model.CanEditEntity("UserProfile") || Model.CanCreateEntity("UserProfile"))
                                {

            
            #line default
            #line hidden
WriteLiteral("<a");

WriteAttribute("href", Tuple.Create(" href=\"", 8837), Tuple.Create("\"", 8895)
, Tuple.Create(Tuple.Create("", 8844), Tuple.Create("import/", 8844), true)
            
            #line 115 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 8851), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("UserProfile")
            
            #line default
            #line hidden
, 8851), false)
);

WriteLiteral(">");

            
            #line 115 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                  Write(TS.Invoke("Import"));

            
            #line default
            #line hidden
WriteLiteral("</a>");

WriteLiteral("<span> |</span>");

            
            #line 115 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                                                 
                                }

            
            #line default
            #line hidden
WriteLiteral("                                <a");

WriteAttribute("href", Tuple.Create(" href=\"", 8966), Tuple.Create("\"", 9024)
, Tuple.Create(Tuple.Create("", 8973), Tuple.Create("export/", 8973), true)
            
            #line 116 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 8980), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("UserProfile")
            
            #line default
            #line hidden
, 8980), false)
);

WriteLiteral(">");

            
            #line 116 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                                                        Write(TS.Invoke("Export"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                            </div>\r\n                        </div>\r\n         " +
"           </div>\r\n                </div>\r\n");

            
            #line 119 "..\..\Areas\Admin\Views\Home\Home.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral(@"        </div>
    </div>
    <div class=""modal--medium"" zf-modal="""" id=""contentEditorModal"">
        <div class=""grid-block vertical"">
            <div class=""modal-header"">
                <h4 class=""modal-title"">");

            
            #line 125 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                   Write(TS.Invoke("Content Editor CMS"));

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n                <a zf-close=\"\" class=\"close-button right\"><i class=\"fa-light fa" +
"-xmark\"></i></a>\r\n            </div>\r\n            <div class=\"grid-block\">\r\n      " +
"          <div class=\"grid-block vertical\">\r\n                    <h5>");

            
            #line 129 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                   Write(TS.Invoke("Select Website"));

            
            #line default
            #line hidden
WriteLiteral(@"</h5>
                    <div class=""grid-block"">
                        <ul class=""menu-action-list websites-list"">
                            <li ng-repeat=""website in vm.websitesList"">
                                <a class=""menu-action-list__action"" href=""javascript:void(0);"" ng-click=""vm.openWebsite(website)"">
                                    <i class=""menu-action-list__icon fa-light fa-up-right-from-square""></i> <span class=""menu-action-list__label"" ng-bind=""website.name""></span>
                                </a>
                            </li>
                        </ul>
                    </div>
                </div>
            </div>
            <div class=""modal-footer"">
                <a zf-close class=""button float-right"">");

            
            #line 142 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                  Write(TS.Invoke("Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div class=\"modal--medium" +
"\" zf-modal=\"\" id=\"importExportModal\">\r\n        <div class=\"grid-block vertical\">\r\n   " +
"         <div class=\"modal-header\">\r\n                <h4 class=\"modal-title\">");

            
            #line 148 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                   Write(TS.Invoke("Import / Export"));

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n                <a zf-close=\"\" class=\"close-button right\"><i class=\"fa-light fa" +
"-xmark\"></i></a>\r\n            </div>\r\n            <div class=\"modal grid-block vertica" +
"l form-content\">\r\n                <div class=\"grid-block  grid-content\">\r\n               " +
"     <span class=\"importExport__label\">");

            
            #line 152 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                  Write(TS.Invoke("What would you like to Import or Export"));

            
            #line default
            #line hidden
WriteLiteral(@"?</span>
                    <div>
                        <span class=""formitem"">
                            <label class=""better-label"">
                                <input type=""radio"" ng-model=""vm.actionName"" name=""actionName"" value=""import"" class=""inline"">
");

WriteLiteral("                                ");

            
            #line 157 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                   Write(TS.Invoke("Import"));

            
            #line default
            #line hidden
WriteLiteral(@"
                            </label>
                        </span>
                        <span class=""formitem"">
                            <label class=""better-label"">
                                <input type=""radio"" ng-model=""vm.actionName"" name=""actionName"" value=""export"" class=""inline"">
");

WriteLiteral("                                ");

            
            #line 162 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                   Write(TS.Invoke("Export"));

            
            #line default
            #line hidden
WriteLiteral(@"
                            </label>
                        </span>
                    </div><hr />
                    <div class=""grid-block vertical optionslist"">

                        <ul style=""list-style:none; margin:0;"">
");

            
            #line 167 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                             if (Model.CanEditEntity("Product") || Model.CanCreateEntity("Product"))
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <li>\r\n                                    <labe" +
"l");

WriteLiteral(" class=\"better-label\"");

WriteLiteral(">\r\n                                       <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"definitionName\"");

WriteLiteral(" ng-model=\"vm.definitionName\"");

WriteAttribute("value", Tuple.Create(" value=\"", 12366), Tuple.Create("\"", 12414)
            
            #line 169 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 12374), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Product")
            
            #line default
            #line hidden
, 12374), false)
);

WriteLiteral(" class=\"inline\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 171 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                   Write(TS.Invoke("Products"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </label>\r\n                                </" +
"li>\r\n");

            
            #line 174 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                            ");

            
            #line 175 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                             if (Model.CanEditEntity("Customer") || Model.CanCreateEntity("Customer"))
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <li>\r\n                                    <labe" +
"l");

WriteLiteral(" class=\"better-label\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"definitionName\"");

WriteLiteral(" ng-model=\"vm.definitionName\"");

WriteAttribute("value", Tuple.Create(" value=\"", 12965), Tuple.Create("\"", 13014)
            
            #line 177 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 12973), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Customer")
            
            #line default
            #line hidden
, 12973), false)
);

WriteLiteral(" class=\"inline\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 179 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                   Write(TS.Invoke("Customers"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </label>\r\n                                </" +
"li>\r\n");

            
            #line 182 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                            ");

            
            #line 183 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                             if (Model.CanEditEntity("Category") || Model.CanCreateEntity("Category"))
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <li>\r\n                                <label");

WriteLiteral(" class=\"better-label\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"definitionName\"");

WriteLiteral(" ng-model=\"vm.definitionName\"");

WriteAttribute("value", Tuple.Create(" value=\"", 13558), Tuple.Create("\"", 13607)
            
            #line 185 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 13566), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("Category")
            
            #line default
            #line hidden
, 13566), false)
);

WriteLiteral(" class=\"inline\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 187 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                               Write(TS.Invoke("Categories"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                             </li>\r\n");

            
            #line 189 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                            ");

            
            #line 190 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                             if (Model.CanEditEntity("UserProfile") || Model.CanCreateEntity("UserProfile"))
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <li>\r\n                                <label");

WriteLiteral(" class=\"better-label\"");

WriteLiteral(">\r\n                                    <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"definitionName\"");

WriteLiteral(" ng-model=\"vm.definitionName\"");

WriteAttribute("value", Tuple.Create(" value=\"", 14113), Tuple.Create("\"", 14165)
            
            #line 192 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 14121), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("UserProfile")
            
            #line default
            #line hidden
, 14121), false)
);

WriteLiteral(" class=\"inline\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 194 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                               Write(TS.Invoke("Users"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                             </li>\r\n");

            
            #line 196 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                            ");

            
            #line 197 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                             if (Model.CanEditEntity("TranslationDictionary") || Model.CanCreateEntity("TranslationDictionary"))
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <li>\r\n                                    <labe" +
"l");

WriteLiteral(" class=\"better-label\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"definitionName\"");

WriteLiteral(" ng-model=\"vm.definitionName\"");

WriteAttribute("value", Tuple.Create(" value=\"", 14694), Tuple.Create("\"", 14756)
            
            #line 199 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 14702), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("TranslationDictionary")
            
            #line default
            #line hidden
, 14702), false)
);

WriteLiteral(" class=\"inline\"");

WriteLiteral(">\r\n");

WriteLiteral("                                    ");

            
            #line 201 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                               Write(TS.Invoke("Translation Dictionary"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                             </li>\r\n");

            
            #line 203 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                            ");

            
            #line 204 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                             if (Model.CanEditEntity("TranslationProperty") || Model.CanCreateEntity("TranslationProperty"))
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <li>\r\n                                    <labe" +
"l");

WriteLiteral(" class=\"better-label\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"definitionName\"");

WriteLiteral(" ng-model=\"vm.definitionName\"");

WriteAttribute("value", Tuple.Create(" value=\"", 15298), Tuple.Create("\"", 15358)
            
            #line 206 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 15306), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("TranslationProperty")
            
            #line default
            #line hidden
, 15306), false)
);

WriteLiteral(" class=\"inline\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 208 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                   Write(TS.Invoke("Field Translations"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </label>\r\n                                </" +
"li>\r\n");

            
            #line 211 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral("                            ");

            
            #line 212 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                             if (Model.CanEditEntity("HtmlRedirect") || Model.CanCreateEntity("HtmlRedirect"))
                            {

            
            #line default
            #line hidden
WriteLiteral("                                <li>\r\n                                    <labe" +
"l");

WriteLiteral(" class=\"better-label\"");

WriteLiteral(">\r\n                                        <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"definitionName\"");

WriteLiteral(" ng-model=\"vm.definitionName\"");

WriteAttribute("value", Tuple.Create(" value=\"", 15927), Tuple.Create("\"", 15980)
            
            #line 214 "..\..\Areas\Admin\Views\Home\Home.cshtml"
, Tuple.Create(Tuple.Create("", 15935), Tuple.Create<System.Object, System.Int32>(Model.GetPluralizedName("HtmlRedirect")
            
            #line default
            #line hidden
, 15935), false)
);

WriteLiteral(" class=\"inline\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

            
            #line 216 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                   Write(TS.Invoke("URL Redirects"));

            
            #line default
            #line hidden
WriteLiteral("\r\n                                    </label>\r\n                                </" +
"li>\r\n");

            
            #line 219 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                            }

            
            #line default
            #line hidden
WriteLiteral(@"                        </ul>
                    </div>
                </div>
                <div class=""modal-footer"">
                    <input type=""submit"" class=""button float-right"" value=""");

            
            #line 222 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                         Write(TS.Invoke("Continue"));

            
            #line default
            #line hidden
WriteLiteral("\" ng-click=\"vm.openLink(vm.actionName+\'/\'+ vm.definitionName)\" />\r\n               " +
"     <a zf-close class=\"button secondary float-right\">");

            
            #line 223 "..\..\Areas\Admin\Views\Home\Home.cshtml"
                                                 Write(TS.Invoke("Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</sc" +
"ript>");

}
}

}
