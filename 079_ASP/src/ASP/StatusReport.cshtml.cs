/*
 * Writes a fixed HTML status email for integration jobs. The email has a heading with the success
 * percentage, the client name and environment, and the order and abandoned-cart counts, followed
 * by summary and detail tables for batch and real-time jobs. Execute streams the page through a
 * long run of WriteLiteral calls in document order and reads no data itself. Every [[...]] value
 * and every [% ... -%] condition or loop is written out as plain text and is not evaluated here,
 * so the page never touches Model from C#.
 */
#pragma warning disable 1591

namespace ASP {
    using System;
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
    
    #line 1 "..\..\Views\DefaultEmails\StatusReport.cshtml"
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/DefaultEmails/StatusReport.cshtml")]
    public class _Views_DefaultEmails_StatusReport_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object> {
        /// <summary>
        /// Takes no arguments and sets nothing; all output comes from Execute.
        /// </summary>
        public _Views_DefaultEmails_StatusReport_cshtml() {
        }
        /// <summary>
        /// Each WriteLiteral call appends its string to the output unchanged, so together the calls
        /// form one continuous document. Tags are split across calls at attribute boundaries:
        /// '&lt;meta', then ' http-equiv=...', then ' content=...', then '/&gt;'. Moving, dropping
        /// or reordering a call leaves an element unclosed or puts attributes on the wrong tag.
        /// </summary>
        public override void Execute() {


WriteLiteral("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html>\r\n<head>\r\n    <meta");

WriteLiteral(" http-equiv=\"Content-Type\"");

WriteLiteral(" content=\"text/html; charset=utf-8\"");

// The head's style block sets the same padding, font sizes and weights that later elements repeat
// as inline style attributes, such as padding 2px 5px on cells. A visual change has to be made in
// both places to look the same everywhere.
WriteLiteral("/>\r\n    <title>Integration Job Summary</title>\r\n    <style>\r\n        /* Reset all elements to help ensure cross-browser consistency */\r\n        body, div, dl, dt, dd, ul, ol, li, h1, h2, h3, h4, h5, h6, pre, form, fieldset, input, textarea, p, blockquote, th, td {\r\n            margin: 0;\r\n            padding: 0;\r\n        }\r\n\r\n        table {\r\n            border-collapse: collapse;\r\n            border-spacing: 0;\r\n        }\r\n\r\n        fieldset, img {\r\n            border: 0;\r\n        }\r\n\r\n        address, caption, cite, code, dfn, em, strong, th, var {\r\n            font-style: normal;\r\n            font-weight: normal;\r\n        }\r\n\r\n        ol, ul {\r\n            list-style: none;\r\n        }\r\n\r\n        caption, th {\r\n            text-align: left;\r\n        }\r\n\r\n        h1, h2, h3, h4, h5, h6 {\r\n            font-size: 100%;\r\n            font-weight: normal;\r\n        }\r\n\r\n        q:before, q:after {\r\n            content: \'\';\r\n        }\r\n\r\n        abbr, acronym {\r\n            border: 0;\r\n        }\r\n\r\n        body {\r\n            font: 12px Arial, Helvetica, sans-serif;\r\n        }\r\n\r\n        a:link, a:visited, a:active {\r\n            color: #666;\r\n            text-decoration: none;\r\n        }\r\n\r\n        a:hover, a:focus {\r\n            color: #000;\r\n        }\r\n\r\n        h1 {\r\n            font-size: 18px; padding: 12px 0;\r\n        }\r\n\r\n        h2 {\r\n            font-size: 16px; padding: 8px 0; font-weight: bold;\r\n        }\r\n\r\n        h3 {\r\n            font-size: 14px; font-weight: bold; padding: 8px 0;\r\n        }\r\n\r\n        h4 {\r\n            font-weight: bold; padding: 8px 0;\r\n        }\r\n\r\n        td {\r\n            padding: 2px 5px;\r\n        }\r\n\r\n        tr.header td {\r\n            font-weight: bold;\r\n        }\r\n\r\n        td.right-align {\r\n            text-align: center;\r\n        }\r\n    </style>\r\n</head>\r\n<body>\r\n    <div");

WriteLiteral(" class=\"status-report-wrapper\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"client-info\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" style=\"padding: 10px 0;\"");

WriteLiteral(" border=\"0\"");

WriteLiteral(" cellspacing=\"50\"");

WriteLiteral(">\r\n                <tr><td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral("><h1");

WriteLiteral(" style=\"font-size: 18px; padding: 12px 0;\"");

// The heading writes Model.PercentSuccess followed by a literal percent sign, so the value is
// written as a bare number: 87.5 renders as '87.5% Successful'.
WriteLiteral(">Integration Job Summary - [[Model.PercentSuccess]]% Successful</h1></td></tr>\r\n  " +
"              <tr><td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral("><h2");

WriteLiteral(" style=\"font-size: 16px; padding: 8px 0; font-weight: bold;\"");

// The h2 branches on Model.Environment. When it equals blank, only the client name is written;
// otherwise the environment follows in parentheses, so client X with environment Test gives 'X
// (Test)'. This string also opens the fallback row, which shows only when both BatchJobsAny and
// RealTimeJobsAny are false.
WriteLiteral(">[% if Model.Environment == blank -%][[Model.ClientName]][% else -%][[Model.ClientName]]" +
" ([[Model.Environment]])[% endif -%]</h2></td></tr>\r\n                <tr><td><h3>Orders" +
" Processed: [[Model.OrdersProcessed]]</h3></td></tr>\r\n                <tr><td><h3>Aban" +
"doned Carts: [[Model.AbandonedCarts]]</h3></td></tr>\r\n                [% if Model.B" +
"atchJobsAny == false and Model.RealTimeJobsAny == false -%]\r\n                <tr><" +
"td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral("><h3");

WriteLiteral(" style=\"font-size: 14px; font-weight: bold; padding: 8px 0;\"");

// Closes the fallback condition and the first table. The second table holds the per-name summaries
// and is written even when both sections inside it are skipped, in which case it stays empty.
WriteLiteral(">No jobs run since [[Model.LookBackDate]].</h3></td></tr>\r\n                [% endi" +
"f -%]\r\n            </table>\r\n            <table");

WriteLiteral(" style=\"padding: 10px 0;\"");

WriteLiteral(" border=\"0\"");

WriteLiteral(" cellspacing=\"50\"");

WriteLiteral(">\r\n                [% if Model.BatchJobsAny -%]\r\n                <tr><td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(" colspan=\"3\"");

WriteLiteral(">\r\n                    <h3");

WriteLiteral(" style=\"font-size: 14px; font-weight: bold; padding: 8px 0;\"");

WriteLiteral(">Batch Jobs Summary</h3></td></tr>\r\n                <tr");

WriteLiteral(" style=\"font-weight: bold;\"");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">Job Name</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

// Header columns are Job Name, Total, then one cell per entry of Model.Statuses, so three statuses
// give five header cells. Each data row gives its Total and one cell per entry in StatusesCounts,
// so columns line up only when StatusesCounts has the same length and order as Statuses.
WriteLiteral(">Total</td>\r\n                    [% for status in Model.Statuses -%]\r\n          " +
"          <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

// One row per group in Model.BatchJobsGroupByName: the group's Key fills the name cell and its
// Count fills the Total cell.
WriteLiteral(">[[status]]</td>\r\n                    [% endfor -%]\r\n                </tr>" +
"\r\n\r\n                [% for jobsByName in Model.BatchJobsGroupByName -%]\r\n         " +
"       <tr>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">[[jobsByName.Key]]</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px; text-align: center;\"");

// The right-align class is styled text-align: center in the head, matching the inline style on the
// same cell, so counts render centered.
WriteLiteral(" class=\"right-align\"");

WriteLiteral(">[[jobsByName.Count]]</td>\r\n                    [% for statusCount in jobsByName.S" +
"tatusesCounts -%]\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px; text-align: center;\"");

WriteLiteral(" class=\"right-align\"");

// The real-time summary repeats the batch layout but reads RealTimeJobsAny, Model.Statuses and
// RealTimeJobsGroupByName. Keep the two tables in step when changing columns, or their headers and
// rows will differ.
WriteLiteral(">[[statusCount]]</td>\r\n                    [% endfor -%]\r\n                " +
"</tr>\r\n                [% endfor -%]\r\n                [% endif -%]\r\n\r\n                [" +
"% if Model.RealTimeJobsAny -%]\r\n                <tr>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(" colspan=\"3\"");

WriteLiteral(">\r\n                        <h3");

WriteLiteral(" style=\"font-size: 14px; font-weight: bold; padding: 8px 0;\"");

WriteLiteral(">RealTime Jobs Summary</h3>\r\n                    </td>\r\n                </tr>\r\n " +
"               <tr");

WriteLiteral(" style=\"font-weight: bold;\"");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">Job Name</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">Total</td>\r\n                    [% for status in Model.Statuses -%]\r\n          " +
"          <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">[[status]]</td>\r\n                    [% endfor -%]\r\n                </tr>" +
"\r\n\r\n                [% for jobsByName in Model.RealTimeJobsGroupByName -%]\r\n        " +
"        <tr>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">[[jobsByName.Key]]</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px; text-align: center;\"");

WriteLiteral(" class=\"right-align\"");

WriteLiteral(">[[jobsByName.Count]]</td>\r\n                    [% for statusCount in jobsByName" +
".StatusesCounts -%]\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px; text-align: center;\"");

WriteLiteral(" class=\"right-align\"");

WriteLiteral(">[[statusCount]]</td>\r\n                    [% endfor -%]\r\n               " +
" </tr>\r\n                [% endfor -%]\r\n                [% endif -%]\r\n            <" +
"/table>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"job-details\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" style=\"padding: 10px 0;\"");

WriteLiteral(" cellpadding=\"10\"");

// The details table gives one row per job under five header cells. Like the batch summary, its
// batch section depends on BatchJobsAny.
WriteLiteral(">\r\n                [% if Model.B" +
"atchJobsAny -%]\r\n                <tr><td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(" colspan=\"4\"");

WriteLiteral("><h3");

WriteLiteral(" style=\"font-size: 14px; font-weight: bold; padding: 8px 0;\"");

WriteLiteral(">Batch Job Details</h3></td></tr>\r\n                <tr");

WriteLiteral(" style=\"font-weight: bold;\"");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">Job #</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">Name</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">Start Time</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">End Time</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

// Rows come from two nested loops: the outer one over BatchJobsGroupByStatus, the inner one over
// each group's Jobs. Jobs therefore appear grouped by status in the order the groups are supplied;
// with groups Failed then Succeeded, every failed job is listed first.
WriteLiteral(">Status</td>\r\n                </tr>\r\n\r\n                [% for jobsByStatus in" +
" Model.BatchJobsGroupByStatus -%]\r\n                [% for job in jobsByStatus.Jobs" +
" -%]\r\n                <tr>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">[[job.JobNumber]]</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">[[job.JobDefinitionName]]</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

// Start and end times are written exactly as the job values produce them; no date formatting is
// applied in this page.
WriteLiteral(">[[job.StartDateTime]]</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">[[job.EndDateTime]]</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

// Closes both loops and the batch condition. The real-time details that follow reuse the same five
// columns, fed by RealTimeJobsGroupByStatus.
WriteLiteral(">[[job.Status]]</td>\r\n                </tr>\r\n                [% endfor -%]\r" +
"\n                [% endfor -%]\r\n                [% endif -%]\r\n\r\n                [" +
"% if Model.RealTimeJobsAny -%]\r\n                <tr><td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(" colspan=\"4\"");

WriteLiteral("><h3");

WriteLiteral(" style=\"font-size: 14px; font-weight: bold; padding: 8px 0;\"");

WriteLiteral(">RealTime Job Details</h3></td></tr>\r\n                <tr");

WriteLiteral(" style=\"font-weight: bold;\"");

WriteLiteral(" class=\"header\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">Job #</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">Name</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">Start Time</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">End Time</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">Status</td>\r\n                </tr>\r\n\r\n                [% for jobsByStatus" +
" in Model.RealTimeJobsGroupByStatus -%]\r\n                [% for job in jobsByStat" +
"us.Jobs -%]\r\n                <tr>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">[[job.JobNumber]]</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">[[job.JobDefinitionName]]</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">[[job.StartDateTime]]</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

WriteLiteral(">[[job.EndDateTime]]</td>\r\n                    <td");

WriteLiteral(" style=\"padding: 2px 5px;\"");

// Ends the last condition and closes every open element, down to html. Nothing follows it, so this
// string must stay last for the markup to be complete.
WriteLiteral(">[[job.Status]]</td>\r\n                </tr>\r\n                [% endfor -%]\r" +
"\n                [% endfor -%]\r\n                [% endif -%]\r\n            </tab" +
"le>\r\n        </div>\r\n    </div>\r\n</body>\r\n</html>");

        }
    }
}
#pragma warning restore 1591
