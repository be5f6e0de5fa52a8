namespace ASP
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Localization.HtmlHelpers;
    using Jalnotec.Catalog.Services.Pipelines;
    using Jalnotec.Catalog.Services.Pipelines.Parameters;
    using Jalnotec.Catalog.Services.Results;
    using Jalnotec.Catalog.WebFramework;
    using Jalnotec.Catalog.WebFramework.HtmlHelpers;
    using Jalnotec.ContentLibrary.ViewModels;
    using Jalnotec.ContentLibrary.Widgets.CollectionWidget;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.SystemSetting.Groups.Configuration;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Widgets;
    using Jalnotec.Widgets.MyAccount;
    using Jalnotec.WebFramework.Content.Queries;
    using Jalnotec.WebFramework.ContentAdmin;
    using Jalnotec.WebFramework.ContentAdmin.Models;
    using Jalnotec.WebFramework.ContentAdmin.Models.ContentItems;
    using Jalnotec.WebFramework.Extensions;
    using Jalnotec.WebFramework.Globalization.HtmlHelpers;
    using Jalnotec.WebFramework.HtmlHelpers;
    using Jalnotec.WebFramework.Ioc;
    using Jalnotec.WebFramework.Optimization;
    using Jalnotec.WebFramework.Routing;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/ContentItemFields/ListOfMobileLinks.cshtml")]
    public class _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_ListOfMobileLinks_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.WebFramework.ContentAdmin.Models.ContentItems.EditContentFieldModel<Jalnotec.ContentLibrary.ContentFields.ListOfMobileLinksContentFieldAttribute>>
    {
        public System.Web.WebPages.HelperResult Row(string pageName, string x)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {

WriteLiteralTo(__razor_helper_writer, "    <li");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-assignLinksRow\"");

WriteLiteralTo(__razor_helper_writer, " data-pagerow=\"\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-selectPageWrap\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <select");

WriteAttributeTo(__razor_helper_writer, "name", Tuple.Create(" name=\"", 359), Tuple.Create("\"", 405)
, Tuple.Create(Tuple.Create("", 366), Tuple.Create<System.Object, System.Int32>((base.Model.FieldName + "[" + x + "]")
, 366), false)
);

WriteLiteralTo(__razor_helper_writer, " class=\"cms-linksSelector\"");

WriteLiteralTo(__razor_helper_writer, " data-val=\"true\"");

WriteLiteralTo(__razor_helper_writer, " data-val-required=\"Value is required\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <option");

WriteLiteralTo(__razor_helper_writer, " value=\"\"");

WriteLiteralTo(__razor_helper_writer, ">Select Value</option>\r\n                <option");

WriteLiteralTo(__razor_helper_writer, " value=\"categories\"");

WriteAttributeTo(__razor_helper_writer, "selected", Tuple.Create(" selected=\"", 587), Tuple.Create("\"", 625)
, Tuple.Create(Tuple.Create("", 598), Tuple.Create<System.Object, System.Int32>((pageName == "categories")
, 598), false)
);

WriteLiteralTo(__razor_helper_writer, ">Categories</option>\r\n                <option");

WriteLiteralTo(__razor_helper_writer, " value=\"quick_order\"");

WriteAttributeTo(__razor_helper_writer, "selected", Tuple.Create(" selected=\"", 691), Tuple.Create("\"", 730)
, Tuple.Create(Tuple.Create("", 702), Tuple.Create<System.Object, System.Int32>((pageName == "quick_order")
, 702), false)
);

WriteLiteralTo(__razor_helper_writer, ">Quick Order</option>\r\n                <option");

WriteLiteralTo(__razor_helper_writer, " value=\"brand\"");

WriteAttributeTo(__razor_helper_writer, "selected", Tuple.Create(" selected=\"", 791), Tuple.Create("\"", 824)
, Tuple.Create(Tuple.Create("", 802), Tuple.Create<System.Object, System.Int32>((pageName == "brand")
, 802), false)
);

WriteLiteralTo(__razor_helper_writer, ">Brands</option>\r\n                <option");

WriteLiteralTo(__razor_helper_writer, " value=\"search\"");

WriteAttributeTo(__razor_helper_writer, "selected", Tuple.Create(" selected=\"", 881), Tuple.Create("\"", 915)
, Tuple.Create(Tuple.Create("", 892), Tuple.Create<System.Object, System.Int32>((pageName == "search")
, 892), false)
);

WriteLiteralTo(__razor_helper_writer, ">Search</option>\r\n                <option");

WriteLiteralTo(__razor_helper_writer, " value=\"orderHistory\"");

WriteAttributeTo(__razor_helper_writer, "selected", Tuple.Create(" selected=\"", 978), Tuple.Create("\"", 1018)
, Tuple.Create(Tuple.Create("", 989), Tuple.Create<System.Object, System.Int32>((pageName == "orderHistory")
, 989), false)
);

WriteLiteralTo(__razor_helper_writer, ">Order History</option>\r\n                <option");

WriteLiteralTo(__razor_helper_writer, " value=\"lists\"");

WriteAttributeTo(__razor_helper_writer, "selected", Tuple.Create(" selected=\"", 1081), Tuple.Create("\"", 1114)
, Tuple.Create(Tuple.Create("", 1092), Tuple.Create<System.Object, System.Int32>((pageName == "lists")
, 1092), false)
);

WriteLiteralTo(__razor_helper_writer, ">Lists</option>\r\n                <option");

WriteLiteralTo(__razor_helper_writer, " value=\"savedOrders\"");

WriteAttributeTo(__razor_helper_writer, "selected", Tuple.Create(" selected=\"", 1175), Tuple.Create("\"", 1214)
, Tuple.Create(Tuple.Create("", 1186), Tuple.Create<System.Object, System.Int32>((pageName == "savedOrders")
, 1186), false)
);

WriteLiteralTo(__razor_helper_writer, ">Saved Orders</option>\r\n                <option");

WriteLiteralTo(__razor_helper_writer, " value=\"ChangeCustomer\"");

WriteAttributeTo(__razor_helper_writer, "selected", Tuple.Create(" selected=\"", 1285), Tuple.Create("\"", 1327)
, Tuple.Create(Tuple.Create("", 1296), Tuple.Create<System.Object, System.Int32>((pageName == "ChangeCustomer")
, 1296), false)
);

WriteLiteralTo(__razor_helper_writer, ">Change Customer</option>\r\n                <option");

WriteLiteralTo(__razor_helper_writer, " value=\"ViewAccountOnWebsite\"");

WriteAttributeTo(__razor_helper_writer, "selected", Tuple.Create(" selected=\"", 1407), Tuple.Create("\"", 1455)
, Tuple.Create(Tuple.Create("", 1418), Tuple.Create<System.Object, System.Int32>((pageName == "ViewAccountOnWebsite")
, 1418), false)
);

WriteLiteralTo(__razor_helper_writer, ">View Account on Website</option>\r\n                <option");

WriteLiteralTo(__razor_helper_writer, " value=\"Settings\"");

WriteAttributeTo(__razor_helper_writer, "selected", Tuple.Create(" selected=\"", 1531), Tuple.Create("\"", 1567)
, Tuple.Create(Tuple.Create("", 1542), Tuple.Create<System.Object, System.Int32>((pageName == "Settings")
, 1542), false)
);

WriteLiteralTo(__razor_helper_writer, ">Settings</option>\r\n                <option");

WriteLiteralTo(__razor_helper_writer, " value=\"SignOut\"");

WriteAttributeTo(__razor_helper_writer, "selected", Tuple.Create(" selected=\"", 1627), Tuple.Create("\"", 1662)
, Tuple.Create(Tuple.Create("", 1638), Tuple.Create<System.Object, System.Int32>((pageName == "SignOut")
, 1638), false)
);

WriteLiteralTo(__razor_helper_writer, ">Sign Out</option>\r\n\r\n            </select>\r\n            <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-moveUp\"");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">Move Up</button>\r\n            <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-moveDown\"");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">Move Down</button>\r\n            <button");

WriteLiteralTo(__razor_helper_writer, " class=\"cms-button cms-remove\"");

WriteLiteralTo(__razor_helper_writer, " type=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">Remove</button>\r\n            <span");

WriteLiteralTo(__razor_helper_writer, " data-valmsg-replace=\"true\"");

WriteLiteralTo(__razor_helper_writer, " data-valmsg-for=\"");

WriteTo(__razor_helper_writer, (base.Model.FieldName + "[" + x + "]"));

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, "></span>\r\n        </div>\r\n    </li>\r\n");});

        }
        #line hidden
        
        public _Areas_ContentAdmin_Views_ContentItems_ContentItemFields_ListOfMobileLinks_cshtml()
        {
        }
        
        public override void Execute()
        {
WriteLiteral("\r\n");


WriteLiteral("\r\n");

  
    System.Collections.Generic.IList<string> values = base.Model.GetValue<System.Collections.Generic.IList<string>>();

WriteLiteral("\r\n\r\n<div");

WriteAttribute("class", Tuple.Create(" class=\"", 2170), Tuple.Create("\"", 2228)
, Tuple.Create(Tuple.Create("", 2178), Tuple.Create("cms-listEditor", 2178), true)
, Tuple.Create(Tuple.Create(" ", 2192), Tuple.Create("list-", 2193), true)
, Tuple.Create(Tuple.Create("", 2198), Tuple.Create<System.Object, System.Int32>(base.Model.FieldName
, 2198), false)
, Tuple.Create(Tuple.Create(" ", 2219), Tuple.Create("clearfix", 2220), true)
);

WriteLiteral(">\r\n    <label");

WriteAttribute("for", Tuple.Create(" for=\"", 2242), Tuple.Create("\"", 2269)
, Tuple.Create(Tuple.Create("", 2248), Tuple.Create<System.Object, System.Int32>(base.Model.FieldName
, 2248), false)
);

WriteLiteral(">\r\n");


WriteLiteral("        ");

Write(base.Model.DisplayName);

WriteLiteral("\r\n");

  
    if (base.Model.ContentFieldAttribute.IsRequired)
    {

WriteLiteral("            <span");

WriteLiteral(" class=\"required\"");

WriteLiteral(">(required)</span>\r\n");

    }

WriteLiteral("        ");

Write(Html.Partial("ContentItemFields/_ContextDisplay", base.Model.ContentItemFieldModel));

WriteLiteral("\r\n    </label>\r\n\r\n    <div");

WriteLiteral(" class=\"cms-selectPageWrap\"");

WriteAttribute("id", Tuple.Create(" id=\"", 2586), Tuple.Create("\"", 2632)
, Tuple.Create(Tuple.Create("", 2591), Tuple.Create("cms-selectPageWrap", 2591), true)
, Tuple.Create(Tuple.Create("", 2609), Tuple.Create<System.Object, System.Int32>(base.Model.FieldName
, 2609), false)
);

WriteLiteral(">\r\n        <ul>\r\n");

for (int x = 0; x < values.Count(); x++)
 {

Write(Row(values[x], x.ToString()));


 }

WriteLiteral("            ");

                                                                                                                               
            if (!values.Any())
            {
                                            
Write(Row(string.Empty, "0"));

                                            
            }

WriteLiteral("            <li");

WriteLiteral(" class=\"cms-buttonRow\"");

WriteLiteral("><button");

WriteLiteral(" class=\"cms-button cms-btn-secondary cms-add\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">Add</button></li>\r\n        </ul>\r\n    </div>\r\n</div>\r\n\r\n");

Write(Html.Script(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<script>\r\n    (function ($) {\r\n        var $list = $(\".list-");

WriteTo(__razor_template_writer, base.Model.FieldName);

WriteLiteralTo(__razor_template_writer, "\");\r\n        var fixRows = function () {\r\n            const $rows = $list.find(\"l" +
"i[data-pageRow='']\");\r\n            $rows.find(\"button\").css(\"visibility\", \"visible\");\r\n" +
"            $rows.filter(\":first\").find(\".cms-moveUp\").css(\"visibility\", \"hidden\");\r\n       " +
"     $rows.filter(\":last\").find(\".cms-moveDown\").css(\"visibility\", \"hidden\");\r\n            " +
"if ($rows.length <= 1) {\r\n                $rows.find(\".cms-remove\").css(\"visibility\", " +
"\"hidden\");\r\n            }\r\n            $rows.each(function (index) {\r\n                c" +
"onst $row = $(this);\r\n                $row.find(\'select[name ^= \"");

WriteTo(__razor_template_writer, base.Model.FieldName);

WriteLiteralTo(__razor_template_writer, "\"]\').attr(\"name\", `");

WriteTo(__razor_template_writer, base.Model.FieldName);

WriteLiteralTo(__razor_template_writer, "[${index}]`);\r\n                $row.find(\"span\").attr(\"data-valmsg-for\", `");

WriteTo(__razor_template_writer, base.Model.FieldName);

WriteLiteralTo(__razor_template_writer, @"[${index}]`);
            });

            jalnotec.contentAdmin.setupFormValidation($list.closest(""form""));
        };
        fixRows();
        $list.on(""click"", "".cms-moveUp"", function (e) {
            e.preventDefault();
            const $row = $(this).parents(""li:first"");
            $row.insertBefore($row.prev());
            fixRows();
        });
        $list.on(""click"", "".cms-moveDown"", function (e) {
            e.preventDefault();
            const $row = $(this).parents(""li:first"");
            $row.insertAfter($row.next());
            fixRows();
        });
        $list.on(""click"", "".cms-remove"", function (e) {
            e.preventDefault();
            $(this).parents(""li:first"").remove();
            fixRows();
        });

        $list.on(""click"", "".cms-add"", function(e) {
                e.preventDefault();
                const rowNumber = Number($list.find(""ul li.cms-assignLinksRow:last select"").attr(""name"").replace(""");

WriteTo(__razor_template_writer, (base.Model.FieldName + "["));

WriteLiteralTo(__razor_template_writer, "\", \"\").replace(\"]\", \"\")) + 1;\r\n                const linkSelector = `");

WriteTo(__razor_template_writer, Row(string.Empty, "{rowNumber}"));

WriteLiteralTo(__razor_template_writer, "`.replace(/{rowNumber}/g, rowNumber);\r\n                $list.find(\"ul li.cms-buttonR" +
"ow\").before(linkSelector);\r\n                $list.find(\"ul li.cms-assignLinksRow:last se" +
"lect\").fancySelect();\r\n                fixRows();\r\n            });\r\n    })(jQuery);" +
"\r\n</script>");})));

        }
    }
}
#pragma warning restore 1591
