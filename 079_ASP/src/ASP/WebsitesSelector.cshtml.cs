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
    using System.Web.UI;
    using System.Web.WebPages;

    using Jalnotec.Admin.Extensions;
    using Jalnotec.Admin.Factories;
    using Jalnotec.Admin.Globalization;
    using Jalnotec.Admin.Helpers;
    using Jalnotec.Admin.Models;
    using Jalnotec.Admin.Web;
    using Jalnotec.Data.Definitions;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.WebFramework.Attributes;
    using Jalnotec.WebFramework.Mvc;

    using RazorGenerator.Mvc;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/WebsitesSelector.cshtml")]
    public class _Areas_Admin_Views_Data_WebsitesSelector_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.EntitiesViewModel>
    {
        public _Areas_Admin_Views_Data_WebsitesSelector_cshtml()
        {
        }

        public override void Execute()
        {
string tstIdentifier = "tst_websites_selector";

            
            #line 5 "..\..\Areas\Admin\Views\Data\WebsitesSelector.cshtml"

WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"modal--large grid-modal\"");

WriteLiteral(" zf-modal");

WriteLiteral(" overlay-close=\"false\"");

WriteLiteral(" id=\"select-websites-modal\"");

WriteLiteral(">\r\n    <isa-websites-selector");

WriteAttribute("collection-name", Tuple.Create(" collection-name=\"", 236), Tuple.Create("\"", 287)
            
            #line 7 "..\..\Areas\Admin\Views\Data\WebsitesSelector.cshtml"
, Tuple.Create(Tuple.Create("", 254), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.Name, 254), false)
            
            #line default
            #line hidden
);

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n                           pluralized-entity-name=\"", 288), Tuple.Create("\"", 384)
            
            #line 8 "..\..\Areas\Admin\Views\Data\WebsitesSelector.cshtml"
, Tuple.Create(Tuple.Create("", 341), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName, 341), false)
            
            #line default
            #line hidden
);

WriteAttribute("page-size", Tuple.Create("\r\n                           page-size=\"", 385), Tuple.Create("\"", 445)
            
            #line 9 "..\..\Areas\Admin\Views\Data\WebsitesSelector.cshtml"
, Tuple.Create(Tuple.Create("", 425), Tuple.Create<System.Object, System.Int32>(Model.PageSize, 425), false)
            
            #line default
            #line hidden
);

WriteAttribute("properties-to-select", Tuple.Create("\r\n                           properties-to-select=\"", 446), Tuple.Create("\"", 527)
            
            #line 10 "..\..\Areas\Admin\Views\Data\WebsitesSelector.cshtml"
, Tuple.Create(Tuple.Create("", 497), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect, 497), false)
            
            #line default
            #line hidden
);

WriteAttribute("default-sort", Tuple.Create("\r\n                           default-sort=\"", 528), Tuple.Create("\"", 607)
            
            #line 11 "..\..\Areas\Admin\Views\Data\WebsitesSelector.cshtml"
, Tuple.Create(Tuple.Create("", 571), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty, 571), false)
            
            #line default
            #line hidden
);

WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                           default-sort-ascending=\"", 608), Tuple.Create("\"", 700)
            
            #line 12 "..\..\Areas\Admin\Views\Data\WebsitesSelector.cshtml"
, Tuple.Create(Tuple.Create("", 661), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending, 661), false)
            
            #line default
            #line hidden
);

WriteAttribute("id", Tuple.Create("\r\n                           id=\"", 701), Tuple.Create("\"", 748)
            
            #line 13 "..\..\Areas\Admin\Views\Data\WebsitesSelector.cshtml"
, Tuple.Create(Tuple.Create("", 734), Tuple.Create<System.Object, System.Int32>(tstIdentifier, 734), false)
            
            #line default
            #line hidden
);

WriteLiteral("></isa-websites-selector>\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"websites-selector\"");

WriteLiteral(">\r\n    <div ng-if=\"entityListCtrl.displayList\">\r\n");

WriteLiteral("        ");

            
            #line 18 "..\..\Areas\Admin\Views\Data\WebsitesSelector.cshtml"
Write(Html.Partial("EntityList", new EntityListModel
            {
                OverriddenInstructionalText = string.Empty,
                EntitiesViewModel = Model,
                FilterPrefix = "websitesSelector_",
                Buttons = item =>  new HelperResult(__razor_helper_writer => {
                        
            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n                <span");

WriteLiteralTo(__razor_helper_writer, " class=\"right\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                    <a");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 1169), Tuple.Create("\"", 1197)
            
            #line 25 "..\..\Areas\Admin\Views\Data\WebsitesSelector.cshtml"
, Tuple.Create(Tuple.Create("", 1174), Tuple.Create<System.Object, System.Int32>(tstIdentifier, 1174), false)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 1190), Tuple.Create<System.Object, System.Int32>("_cancel", 1190), true)
);

WriteLiteralTo(__razor_helper_writer, " class=\"button secondary\"");

WriteLiteralTo(__razor_helper_writer, " ng-click=\"entityListCtrl.close()\"");

WriteLiteralTo(__razor_helper_writer, ">");

            
            #line 25 "..\..\Areas\Admin\Views\Data\WebsitesSelector.cshtml"
                                                                                                                      WriteTo(__razor_helper_writer, TS.Invoke("Cancel"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</a>\r\n                    <span>\r\n                        <a");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 1331), Tuple.Create("\"", 1357)
            
            #line 27 "..\..\Areas\Admin\Views\Data\WebsitesSelector.cshtml"
, Tuple.Create(Tuple.Create("", 1336), Tuple.Create<System.Object, System.Int32>(tstIdentifier, 1336), false)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 1352), Tuple.Create<System.Object, System.Int32>("_done", 1352), true)
);

WriteLiteralTo(__razor_helper_writer, " class=\"button\"");

WriteLiteralTo(__razor_helper_writer, " ng-click=\"entityListCtrl.selectWebsites()\"");

WriteLiteralTo(__razor_helper_writer, ">");

            
            #line 27 "..\..\Areas\Admin\Views\Data\WebsitesSelector.cshtml"
                                                                                                                                                         WriteTo(__razor_helper_writer, TS.Invoke("Done"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</a>\r\n                    </span>\r\n                </span>\r\n    ");

WriteLiteralTo(__razor_helper_writer, "\r\n");

                    }),
            }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n</script>");

        }
    }
}
#pragma warning restore 1591
