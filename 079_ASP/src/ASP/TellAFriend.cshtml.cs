/*
 * Writes a fixed HTML email in which a site user recommends a product to a friend. It contains a
 * greeting to the friend, a line naming the sender with a link to the site, the sender's message,
 * and a linked product image with its short description. Execute emits the page through
 * WriteLiteral calls in document order and never reads Model itself. Each [[Model...]] marker,
 * including those inside href, src and alt attributes, is written as literal text and is not
 * evaluated here.
 */
#pragma warning disable 1591

namespace ASP {
    using System;
    using System.Linq;
    using System.Data.Entity;
    using System.Dynamic;
    using System.Security;
    using System.Security.Authentication;
    using System.Security.Cryptography;
    using System.Security.Cryptography.X509Certificates;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Caching;
    using System.Web.DynamicData;
    using System.Web.Hosting;
    using System.Web.Http;
    using System.Web.Http.Dependencies;
    using System.Web.Http.Validation;
    using System.Web.Http.WebHost;
    using System.Web.Management;
    using System.Web.Mvc;
    using System.Web.Mvc.Async;
    using System.Web.Mvc.Razor;
    using System.Web.Mvc.Routing;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.WebPages;
    using Jalnotec.Admin;
    using Jalnotec.Admin.AttributeRouting;
    using Jalnotec.Admin.AttributeRouting.Constraints;
    using Jalnotec.Admin.ErrorHandling;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.Admin.Helpers;
    using Jalnotec.Admin.Installers;
    using Jalnotec.Admin.Migration.Helpers;
    using Jalnotec.Admin.Providers.Dashboard;
    using Jalnotec.Admin.Providers.Filtering;
    using Jalnotec.Admin.Providers.Version;
    using Jalnotec.Admin.WebCompability;
    using Jalnotec.Admin.Web.UI;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.ContentLibrary.Pages.HtmlUtilities.HtmlSanitization;
    using Jalnotec.ContentLibrary.Products.ProductFilterSettings;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Context.Data;
    using Jalnotec.Core.Context.Data.Impl;
    using Jalnotec.Core.Context.Impl;
    using Jalnotec.Core.Context.Security;
    using Jalnotec.Core.Context.Security.Impl;
    using Jalnotec.Core.Context.Web;
    using Jalnotec.Core.Context.WebApi;
    using Jalnotec.Core.CryptoService;
    using Jalnotec.Core.DbMigration;
    using Jalnotec.Core.Errors;
    using Jalnotec.Core.Logging;
    using Jalnotec.Core.Plugins.Attributes;
    using Jalnotec.Core.Plugins.Clients;
    using Jalnotec.Core.Plugins.DataAccess.HtmlSanitization;
    using Jalnotec.Core.Plugins.Dynamic;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.HttpRest;
    using Jalnotec.Core.Plugins.HttpRest.Models;
    using Jalnotec.Core.Plugins.ImageResizing;
    using Jalnotec.Core.Plugins.Metadata;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Plugins.Pipelines.ContentProcessor;
    using Jalnotec.Core.Plugins.PrioritizedPluginFactory;
    using Jalnotec.Core.Plugins.RestPlus;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Plugins.CodeGeneration;
    using Jalnotec.Data.Plugins.CodeGeneration.CodeGenerator;
    using Jalnotec.Data.Plugins.EF;
    using Jalnotec.Data.Plugins.EF.StoredProcedure;
    using Jalnotec.Data.Providers.Data;
    using Jalnotec.Data.Transactions;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Mvc.Html;
    using Jalnotec.WebFramework.Mvc.Http;
    using Jalnotec.WebFramework.Rendering;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    
    /// <summary>
    ///Class to produce the template output
    /// </summary>
    
    #line 1 "..\..\Views\DefaultEmails\TellAFriend.cshtml"
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/DefaultEmails/TellAFriend.cshtml")]
    public class _Views_DefaultEmails_TellAFriend_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object> {
        /// <summary>
        /// Empty; the page content comes only from Execute.
        /// </summary>
        public _Views_DefaultEmails_TellAFriend_cshtml() {
        }
        /// <summary>
        /// Attributes are written in calls separate from their tag openers, so '&lt;html', the
        /// xmlns attribute and '&gt;' must stay adjacent and in this order.
        /// </summary>
        public override void Execute() {


WriteLiteral("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3" +
".org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html");

WriteLiteral(" xmlns=\"http://www.w3.org/1999/xhtml\"");

WriteLiteral(">\r\n<head>\r\n    <meta");

WriteLiteral(" http-equiv=\"Content-Type\"");

WriteLiteral(" content=\"text/html; charset=utf-8\"");

// Layout rests on this style block, because the elements below carry only class names.
// .email-wrapper sets a 95% width and centers itself with auto side margins, and .body-copy adds a
// 25px top margin and 6px of vertical padding to its paragraphs.
WriteLiteral(" />\r\n    <title>Tell a Friend</title>\r\n    <style>\r\n        /* Reset all element" +
"s to help ensure cross-browser consistency */\r\n        body, div, dl, dt, dd, ul," +
" ol, li, h1, h2, h3, h4, h5, h6, pre, form, fieldset, input, textarea, p, blockqu" +
"ote, th, td { margin: 0; padding: 0; }\r\n        table { border-collapse: collaps" +
"e; border-spacing: 0; }\r\n        fieldset, img { border: 0; }\r\n        address, c" +
"aption, cite, code, dfn, em, strong, th, var { font-style: normal; font-weight: " +
"normal; }\r\n        ol, ul { list-style: none; }\r\n        caption, th { text-align:" +
" left; }\r\n        h1, h2, h3, h4, h5, h6 { font-size: 100%; font-weight: normal;" +
" }\r\n        q:before, q:after { content: \'\'; }\r\n        abbr, acronym { border: " +
"0; }\r\n        body { font: 12px Arial, Helvetica, sans-serif; }\r\n        a:link, " +
"a:visited, a:active { color: #666; text-decoration: none; }\r\n        a:hover, a:" +
"focus { color: #000; }\r\n        h1 { font-size: 18px; padding: 12px 0; }\r\n       " +
" h2 { font-size: 14px; padding: 8px 0; font-weight: bold; }\r\n        h4 { font-wei" +
"ght: bold; padding: 8px 0; }\r\n        .email-wrapper { width: 95%; margin: 20px au" +
"to 0 auto; }\r\n        .contact-info { margin-top: 20px; }\r\n            .contact-" +
"info table td { padding: 2px 4px; }\r\n        .body-copy { margin-top: 25px; }\r\n     " +
"       .body-copy p { padding: 6px 0; }\r\n    </style>\r\n</head>\r\n\r\n<body>\r\n    <div");

WriteLiteral(" class=\"email-wrapper\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"body-copy\"");

WriteLiteral(">\r\n            <h2>Hello, [[Model.FriendsName]]</h2>\r\n            <p>Your friend" +
", [[Model.UsersName]], has sent you the following message from <a");

WriteLiteral(" target=\"_blank\"");

// The site link's href is Model.WebsiteUrl as given. The target _blank attribute makes it open in
// a new window or tab.
WriteLiteral(" href=\"[[Model.WebsiteUrl]]\"");

WriteLiteral(">[[Model.WebsiteName]]</a> about a product on the site.</p>\r\n            <p");

// The pre-line white-space setting keeps the line breaks in the sender's message while collapsing
// runs of spaces, so a message typed on several lines still shows on several lines.
WriteLiteral(" style=\"white-space: pre-line\"");

WriteLiteral(">[[Model.UsersMessage]]</p>\r\n            <p>\r\n                <table>\r\n              " +
"      <tr>\r\n                        <td>\r\n                            <a");

// The product link joins WebsiteUrl and ProductUrl with nothing between them, so any separating
// slash has to come from one of the two values. Site 'a' plus product '/b' gives 'a/b', while 'a'
// plus 'b' gives 'ab'.
WriteLiteral(" href=\"[[Model.WebsiteUrl]][[Model.ProductUrl]]\"");

WriteLiteral(">\r\n                                <img");

WriteLiteral(" src=\"[[Model.ProductImage]]\"");

WriteLiteral(" alt=\"[[Model.AltText]]\"");

// Only the width is fixed, at 160. With no height attribute, the image keeps its own aspect ratio.
WriteLiteral(" width=\"160\"");

WriteLiteral("/>\r\n                            </a>\r\n                        </td>\r\n       " +
"                 <td");

WriteLiteral(" width=\"5%\"");

// A 5% spacer cell holding a non-breaking space sits between the image and the description. The
// image link and the text link use the same href, so both lead to the product.
WriteLiteral(">&nbsp;</td>\r\n                        <td><a");

WriteLiteral(" href=\"[[Model.WebsiteUrl]][[Model.ProductUrl]]\"");

// Closes the table, paragraph, both divs, body and html; this string must stay last for the markup
// to be complete.
WriteLiteral(">[[Model.ProductShortDescription]]</a></td>\r\n                    </tr>\r\n       " +
"         </table>\r\n            </p>\r\n        </div>\r\n    </div>\r\n</body>\r\n</html>");

        }
    }
}
#pragma warning restore 1591
