#pragma warning disable 1591

namespace ASP
{
    #line 1 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    using System;
    
    #line default
    #line hidden
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    
    #line 2 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    using Jalnotec.ContentAdmin.Models.Experiments;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    using Jalnotec.Data.Entities;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    using Jalnotec.Data.Providers;
    
    #line default
    #line hidden
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/Experiments/Summary.cshtml")]
    public class _Areas_ContentAdmin_Views_Experiments_Summary_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.ContentAdmin.Models.Experiments.SummaryViewModel>
    {
public System.Web.WebPages.HelperResult PrintAllocationPercent(string label, int allocation, bool newline = false) {
return new System.Web.WebPages.HelperResult(__razor_helper_writer => {

    
    #line 107 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
      
        if (newline)
        {
            
    
    #line default
    #line hidden
WriteLiteralTo(__razor_helper_writer, @"        <br />");

WriteLiteralTo(__razor_helper_writer, "<label></label>\r\n");

    
    #line 111 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
        }
        
    
    #line default
    #line hidden
WriteLiteralTo(__razor_helper_writer, "    <span");

WriteLiteralTo(__razor_helper_writer, " class=\"experimentAllocation\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, label);

WriteLiteralTo(__razor_helper_writer, " (");

WriteTo(__razor_helper_writer, allocation);

WriteLiteralTo(__razor_helper_writer, "%)</span>\r\n");

});

}
        public _Areas_ContentAdmin_Views_Experiments_Summary_cshtml()
        {
        }
        public override void Execute()
        {
            
            
            





#line 1 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
 
    Html.EnableClientValidation();
    Html.EnableUnobtrusiveJavaScript();
    Layout = "/Areas/ContentAdmin/Views/Shared/_ExperimentModalLayout.cshtml";

#line default
#line hidden
WriteLiteral("\r\n\r\n");



DefineSection("ClassName", () => {

WriteLiteral(" cms-experimentModal cms-experimentSummaryModal clearfix ");

}
);

WriteLiteral("\r\n");

DefineSection("Title", () => {

WriteLiteral("\r\n    You\'re all set!\r\n");

}
);

WriteLiteral("\r\n");

    
    #line 19 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
using (Html.BeginForm("SaveExperiment", "Experiments", new { id = Model.ExperimentId }))
{

#line default
#line hidden
WriteLiteral("    <p>\r\n        You can view results and other experiments in the Admin Console\r\n     " +
"   (<a");

WriteLiteral(" class=\"cms-loadNewTab\"");

WriteAttribute("href", Tuple.Create(" href=\"", 637), Tuple.Create("\"", 692)
, Tuple.Create(Tuple.Create("", 644), Tuple.Create("/admin/data/experiments/", 644), true)
, Tuple.Create(Tuple.Create("", 668), Tuple.Create<System.Object, System.Int32>(Model.ExperimentId
, 668), false)
);

WriteLiteral(">Marketing / Experiments</a>).\r\n        To make any changes before the experime" +
"nt begins, navigate to the original page and click to edit experiment.\r\n    </p>\r\n");

    
    #line 25 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    
    
    #line default
    #line hidden
WriteLiteral("    <fieldset>\r\n        <div");

WriteLiteral(" class=\"infoPanel\"");

WriteLiteral(">\r\n            <h2>");

    
    #line 27 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
           Write(Model.Name);

    
    #line default
    #line hidden
WriteLiteral("</h2>\r\n\r\n");

    
    #line 29 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    
    
    #line default
    #line hidden
WriteLiteral("            ");

    
    #line 30 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
       Write(Html.DisplayTextFor(o => o.Description));

    
    #line default
    #line hidden
WriteLiteral("\r\n\r\n            <fieldset>\r\n");

    
    #line 32 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    
    
    #line default
    #line hidden
WriteLiteral("                ");

    
    #line 33 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
           Write(Html.LabelFor(o => o.Goal));

    
    #line default
    #line hidden
WriteLiteral("\r\n");

    
    #line 34 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    
    
    #line default
    #line hidden
WriteLiteral("                ");

    
    #line 35 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
           Write(Model.Goal.SplitCamelCase());

    
    #line default
    #line hidden
WriteLiteral(" (");

    
    #line 35 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
                                             Write(Html.DisplayTextFor(o => o.Metric));

    
    #line default
    #line hidden
WriteLiteral(")\r\n            </fieldset>\r\n\r\n            <fieldset>\r\n");

    
    #line 38 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    
    
    #line default
    #line hidden
WriteLiteral("                ");

    
    #line 39 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
           Write(Html.LabelFor(o => o.IncludedAllocation, "Percent of audience to test"));

    
    #line default
    #line hidden
WriteLiteral("\r\n");

    
    #line 40 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    
    
    #line default
    #line hidden
WriteLiteral("                ");

    
    #line 41 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
           Write(Model.IncludedAllocation);

    
    #line default
    #line hidden
WriteLiteral("%\r\n            </fieldset>\r\n\r\n            <fieldset>\r\n                <label>Audienc" +
"e allocation</label>\r\n");

    
    #line 45 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    
    
    #line default
    #line hidden
WriteLiteral("                ");

    
    #line 46 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
           Write(PrintAllocationPercent("Original", Model.OriginalAllocation, false));

    
    #line default
    #line hidden
WriteLiteral("\r\n");

    
    #line 48 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
           if (!String.IsNullOrEmpty(Model.Variant1Name))
            {
                Write(PrintAllocationPercent(@Model.Variant1Name, Model.Variant1Allocation, true));
            }

    
    #line default
    #line hidden
WriteLiteral("\r\n");

    
    #line 52 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
           if (!String.IsNullOrEmpty(Model.Variant2Name))
            {
                Write(PrintAllocationPercent(@Model.Variant2Name, Model.Variant2Allocation, true));
            }

    
    #line default
    #line hidden
WriteLiteral("\r\n");

    
    #line 56 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
           if (!String.IsNullOrEmpty(Model.Variant3Name))
            {
                Write(PrintAllocationPercent(@Model.Variant3Name, Model.Variant3Allocation, true));
            }

    
    #line default
    #line hidden
WriteLiteral("            </fieldset>\r\n\r\n            <fieldset>\r\n");

    
    #line 60 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    
    
    #line default
    #line hidden
WriteLiteral("                ");

    
    #line 61 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
           Write(Html.LabelFor(o => o.StartOn));

    
    #line default
    #line hidden
WriteLiteral("\r\n");

    
    #line 63 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
           if (Model.StartOn.HasValue)
            {

#line default
#line hidden
WriteLiteral("                    <span");

WriteLiteral(" class=\"clientDateTimeWithoutSecondsDisplay\"");

WriteLiteral(" data-utcDate=\"");

    
    #line 64 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
                                                                          Write(Model.StartOn);

    
    #line default
    #line hidden
WriteLiteral("\"");

WriteLiteral("></span>\r\n");

    
    #line 65 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
            }
            else
            {

#line default
#line hidden
WriteLiteral("                    <span>Immediately</span>\r\n");

    
    #line 68 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
            }

    
    #line default
    #line hidden
WriteLiteral("            </fieldset>\r\n\r\n            <fieldset>\r\n");

    
    #line 70 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
    
    
    #line default
    #line hidden
WriteLiteral("                ");

    
    #line 71 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
           Write(Html.LabelFor(o => o.EndOn));

    
    #line default
    #line hidden
WriteLiteral("\r\n");

    
    #line 73 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
           if (Model.EndCondition == Experiment.EndConditionType.Either)
            {

#line default
#line hidden
WriteLiteral("                    <span><span");

WriteLiteral(" class=\"clientDateTimeWithoutSecondsDisplay\"");

WriteLiteral(" data-utcDate=\"");

    
    #line 74 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
                                                                              Write(Model.EndOn);

    
    #line default
    #line hidden
WriteLiteral("\"");

WriteLiteral("></span> or ");

    
    #line 74 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
                                                                                                            Write(Model.NumberOfParticipants);

    
    #line default
    #line hidden
WriteLiteral(" visitors</span>\r\n");

    
    #line 75 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
            }
            else if (Model.EndCondition == Experiment.EndConditionType.EndDate)
            {

#line default
#line hidden
WriteLiteral("                    <span");

WriteLiteral(" class=\"clientDateTimeWithoutSecondsDisplay\"");

WriteLiteral(" data-utcDate=\"");

    
    #line 77 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
                                                                              Write(Model.EndOn);

    
    #line default
    #line hidden
WriteLiteral("\"");

WriteLiteral("></span>\r\n");

    
    #line 78 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
            }
            else if (Model.EndCondition == Experiment.EndConditionType.NumberOfParticipants)
            {

#line default
#line hidden
WriteLiteral("                    <span>");

    
    #line 80 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
                     Write(Model.NumberOfParticipants);

    
    #line default
    #line hidden
WriteLiteral(" visitors</span>\r\n");

    
    #line 81 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
            }

    
    #line default
    #line hidden
WriteLiteral("            </fieldset>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"cms-button cms-actionButton\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(">Close</button>\r\n        </div>\r\n    </fieldset>\r\n");

    
    #line 87 "..\..\Areas\ContentAdmin\Views\Experiments\Summary.cshtml"
}

    
    #line default
    #line hidden
WriteLiteral("\r\n");

        }
    }
}

#pragma warning restore 1591
