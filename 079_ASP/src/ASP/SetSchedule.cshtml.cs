#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using RazorGenerator.Mvc;
    using System.Web.WebPages;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Entity;
    using Jalnotec.ContentAdmin.Models;
    using Jalnotec.ContentAdmin.Models.Experiments;
    using Jalnotec.ContentAdmin.Services;
    using Jalnotec.ContentLibrary.Pages;
    using Jalnotec.Core;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Membership;
    using Jalnotec.Core.Providers;
    using Jalnotec.Core.WebApi;
    using Jalnotec.Core.WebApi.Interfaces;
    using Jalnotec.Plugins.EntityUtilities;
    using Jalnotec.Plugins.Shipping;
    using Jalnotec.WebFramework;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Routing;
    using System.Web.WebPages.Html;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.Common.Providers;
    using Jalnotec.Common.ThirdPartyAdapters.Ektron;
    using Jalnotec.Common.ThirdPartyAdapters.Sitefinity;
    using Jalnotec.Common.ThirdPartyAdapters.Vue;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Services.Handlers;
    using Jalnotec.Core.WebApi.Hypermedia;
    using Jalnotec.Core.WebApi.Validation;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Plugins.Pricing;
    using Jalnotec.Plugins.Tax;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/Experiments/SetSchedule.cshtml")]
    public class _Areas_ContentAdmin_Views_Experiments_SetSchedule_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<SetScheduleViewModel>
    {
        public _Areas_ContentAdmin_Views_Experiments_SetSchedule_cshtml()
        {
        }
        public override void Execute()
        {

WriteLiteral("\r\n");




#line 3 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
Html.EnableClientValidation();
Html.EnableUnobtrusiveJavaScript();

#line default
#line hidden



#line 6 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
  
    Layout = "/Areas/ContentAdmin/Views/Shared/_ExperimentModalLayout.cshtml";

#line default
#line hidden
WriteLiteral("\r\n\r\n");



#line 11 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
DefineSection("ClassName", () => {

WriteLiteral(" cms-experimentModal cms-experimentScheduleModal clearfix ");

});

#line default
#line hidden
WriteLiteral("\r\n");



#line 12 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
DefineSection("Title", () => {

WriteLiteral("\r\n    Schedule\r\n");

});

#line default
#line hidden
WriteLiteral("\r\n");




#line 14 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
double? utcStartOn = Model.UtcStartOn == null ? ((double?)null) : (Model.UtcStartOn.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds;

#line default
#line hidden
WriteLiteral("\r\n\r\n");



#line 17 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
    

#line default
#line hidden
WriteLiteral("\r\n");



#line 18 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
using (Html.BeginForm("SetSchedule", "Experiments"))
{

#line default
#line hidden


#line 19 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
Write(Html.HiddenFor(o => o.Id));

#line default
#line hidden


#line 20 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
Write(Html.HiddenFor(o => o.ContentKey));

#line default
#line hidden
WriteLiteral("    <fieldset>\r\n        <h2>When should the experiment start?</h2>\r\n");

WriteLiteral("        ");


#line 23 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
       Write(Html.Hidden("StartOn"));

#line default
#line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


#line 24 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
   Write(Html.Hidden("UtcStartOn"));

#line default
#line hidden
WriteLiteral("\r\n        <input type=\"text\" class=\"braretia-datepicker\" name=\"StartOn_Date\" data-mindate=\"");


#line default
#line hidden


#line 25 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
                                                                             Write(DateTimeProvider.Current.Now);

#line default
#line hidden
WriteLiteral("\" placeholder=\"Date\" data-utcDate=\"");


#line default
#line hidden


#line 25 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
                                                                                                                                                                    Write(utcStartOn);

#line default
#line hidden
WriteLiteral("\" />\r\n        <input type=\"text\" class=\"braretia-timepicker\" name=\"StartOn_Time\" placeholder" +
"=\"Time\" />\r\n");

WriteLiteral("        ");


#line 27 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
       Write(Html.LabelFor(o => o.StartOn));

#line default
#line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


#line 28 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
       Write(Html.ValidationMessageFor(o => o.StartOn));

#line default
#line hidden
WriteLiteral("\r\n    </fieldset>\r\n");



#line 30 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
    

#line default
#line hidden
WriteLiteral("    <fieldset>\r\n        <h2>When should the experiment end?</h2>\r\n        <p>Run" +
" until a specific number of visitors have participated, for a specific time per" +
"iod or end on either option.</p>\r\n        <div class=\"cms-endConditionsSelecto" +
"r\">\r\n            <label><input type=\"radio\" name=\"EndCondition\" value=\"EndD" +
"ate\" ");


#line default
#line hidden


#line 35 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
                                                                               Write(Model.EndCondition == Experiment.EndConditionType.EndDate ? "checked" : "");

#line default
#line hidden
WriteLiteral("/>End date</label>\r\n            <label><input type=\"radio\" name=\"EndConditio" +
"n\" value=\"NumberOfParticipants\" ");


#line default
#line hidden


#line 36 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
                                                                                                                                      Write(Model.EndCondition == Experiment.EndConditionType.NumberOfParticipants ? "checked" : "");

#line default
#line hidden
WriteLiteral("/>Number of visitors</label>\r\n            <label><input type=\"radio\" name=\"EndCo" +
"ndition\" value=\"Either\" ");


#line default
#line hidden


#line 37 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
                                                                                                        Write(Model.EndCondition == Experiment.EndConditionType.Either ? "checked" : "");

#line default
#line hidden
WriteLiteral("/>Either</label>\r\n        </div>\r\n\r\n        <div class=\"cms-endConditions\">\r\n      " +
"      <div class=\"cms-endCondition_endOn\">\r\n");




#line 41 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
               double? utcEndOn = null;

#line default
#line hidden



#line 42 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
                if (Model.UtcEndOn != null)
                {
                    utcEndOn = (Model.UtcEndOn.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds;
                }

#line default
#line hidden
WriteLiteral("\r\n\r\n");

WriteLiteral("                ");


#line 45 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
Write(Html.LabelFor(o => o.EndOn));

#line default
#line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");


#line 46 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
Write(Html.Hidden("EndOn"));

#line default
#line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");


#line 47 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
Write(Html.Hidden("UtcEndOn"));

#line default
#line hidden
WriteLiteral("\r\n                <input type=\"text\" class=\"braretia-datepicker\" name=\"EndOn_Date\" data" +
"-mindate=\"");


#line default
#line hidden


#line 48 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
                                                                                      Write(DateTimeProvider.Current.Now);

#line default
#line hidden
WriteLiteral("\" data-utcDate=\"");


#line default
#line hidden


#line 48 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
                                                                                                                                           Write(utcEndOn);

#line default
#line hidden
WriteLiteral("\" placeholder=\"Date\"/>\r\n                <input type=\"text\" class=\"braretia-timepicker\"" +
" name=\"EndOn_Time\"" +
" placeholder=\"Time\"/>\r\n");

WriteLiteral("                ");


#line 50 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
                Write(Html.ValidationMessageFor(o => o.EndOn));

#line default
#line hidden
WriteLiteral("\r\n            </div>\r\n            <div class=\"cms-endCondition_or\">\r\n          " +
"      <label>or</label>\r\n            </div>\r\n            <div class=\"cms-endCo" +
"ndition_numberOfParticipants\">\r\n");

WriteLiteral("                ");


#line 55 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
                Write(Html.LabelFor(o => o.NumberOfParticipants));

#line default
#line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");


#line 56 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
                Write(Html.TextBoxFor(o => o.NumberOfParticipants, new { type = "number", min = "1" }));

#line default
#line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");


#line 57 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
                Write(Html.ValidationMessageFor(o => o.NumberOfParticipants));

#line default
#line hidden
WriteLiteral("\r\n            </div>\r\n        </div>\r\n    </fieldset>\r\n");



#line 60 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
Write(Html.ValidationSummary(true));

#line default
#line hidden
WriteLiteral("    <div class=\"buttonArea\">\r\n        <button class=\"cms-button cms-close\" type=" +
"\"button\">Cancel</button>\r\n        <a class=\"cms-button cms-btn-secondary cms-l" +
"oadShellModal\"" +
" href=\"");


#line default
#line hidden


#line 63 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
                                                                                          Write(Url.Action("SetAudience", "Experiments", new { Model.ContentKey}));

#line default
#line hidden
WriteLiteral("\">Previous: Audience</a>\r\n        <button class=\"cms-button cms-actionButton\"" +
" type=\"submit\">Save Experiment</button>\r\n    </div>\r\n");



#line 66 "..\..\Areas\ContentAdmin\Views\Experiments\SetSchedule.cshtml"
}

#line default
#line hidden

        }
    }
}
#pragma warning restore 1591
