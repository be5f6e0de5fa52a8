#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;

    using Jalnotec.Admin;
    using Jalnotec.Admin.Configuration;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.Admin.Models;
    using Jalnotec.Admin.Plugins.Widgets;
    using Jalnotec.Admin.ViewBase;
    using Jalnotec.Admin.Web.Helpers;
    using Jalnotec.Admin.Web.TagHelpers;
    using Jalnotec.Admin.Web.UI;
    using Jalnotec.Common;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Interfaces;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
    using Jalnotec.Core.WebApi;
    using Newtonsoft.Json;
    using RazorGenerator.Mvc;

    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Text;
    using global::System.Web;
    using global::System.Web.Helpers;
    using global::System.Web.Mvc;
    using global::System.Web.Mvc.Ajax;
    using global::System.Web.Mvc.Html;
    using global::System.Web.Optimization;
    using global::System.Web.Routing;
    using global::System.Web.Security;
    using global::System.Web.UI;
    using global::System.Web.WebPages;

    [GeneratedCode("RazorGenerator", "2.0.0.0")]
    [PageVirtualPath("~/Areas/Admin/Views/Data/AssignmentsActionButton.cshtml")]
    public class _Areas_Admin_Views_Data_AssignmentsActionButton_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.EntitiesViewModel>
    {
        public _Areas_Admin_Views_Data_AssignmentsActionButton_cshtml()
        {
        }
        public override void Execute()
        {

#line 4 "..\..\Areas\Admin\Views\Data\AssignmentsActionButton.cshtml"
  
	  

#line default
#line hidden
WriteLiteral("<div");

WriteLiteral(" zf-action-sheet=\"\"");

WriteLiteral(">\r\n");

            
            #line 6 "..\..\Areas\Admin\Views\Data\AssignmentsActionButton.cshtml"
     if (Model.Assignments.Any(o => !o.IsOneToMany))
    {
        
        #line default
        #line hidden
WriteLiteral("        <a");

WriteAttribute("id", Tuple.Create(" id=\"", 150), Tuple.Create("\"", 220)
, Tuple.Create(Tuple.Create("", 155), Tuple.Create("tst_", 155), true)
, Tuple.Create(Tuple.Create("", 159), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName, 159), false)
, Tuple.Create(Tuple.Create("", 204), Tuple.Create("_openAssignments", 204), true)
);

WriteLiteral(" zf-as-button=\"\"");

WriteLiteral(" ng-disabled=\"entityListCtrl.areNoneSelected()\"");

WriteLiteral(" ng-click=\"entityListCtrl.areNoneSelected() || entityListCtrl.multipleAssignEntities(\'" +
"\')\"");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(">\r\n            <i");

WriteLiteral(" title=\"Assign\"");

WriteLiteral(" class=\"fa-light fa-link-horizontal\"");

WriteLiteral("></i>\r\n        </a>\r\n");

        
        #line 11 "..\..\Areas\Admin\Views\Data\AssignmentsActionButton.cshtml"
        
        #line default
        #line hidden
WriteLiteral("        <div");

WriteLiteral(" zf-as-content=\"\"");

WriteLiteral(" position=\"bottom\"");

WriteLiteral(" ng-if=\"!entityListCtrl.areNoneSelected()\"");

WriteLiteral(">\r\n            <ul>\r\n");

            
            #line 14 "..\..\Areas\Admin\Views\Data\AssignmentsActionButton.cshtml"
                 foreach (var assignment in Model.Assignments.Where(o => !o.IsOneToMany))
                {
        
        #line default
        #line hidden
WriteLiteral("                    <li><a");

WriteAttribute("id", Tuple.Create(" id=\"", 736), Tuple.Create("\"", 817)
, Tuple.Create(Tuple.Create("", 741), Tuple.Create("tst_", 741), true)
, Tuple.Create(Tuple.Create("", 745), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName, 745), false)
, Tuple.Create(Tuple.Create("", 790), Tuple.Create("_", 790), true)
, Tuple.Create(Tuple.Create("", 791), Tuple.Create<System.Object, System.Int32>(assignment.Name, 791), false)
, Tuple.Create(Tuple.Create("", 805), Tuple.Create("_assignments", 805), true)
);

WriteAttribute("ng-click", Tuple.Create(" ng-click=\"", 818), Tuple.Create("\"", 884)
, Tuple.Create(Tuple.Create("", 829), Tuple.Create("entityListCtrl.multipleAssignEntities(\'", 829), true)
, Tuple.Create(Tuple.Create("", 868), Tuple.Create<System.Object, System.Int32>(assignment.Name, 868), false)
, Tuple.Create(Tuple.Create("", 882), Tuple.Create("\')", 882), true)
);

WriteAttribute("zf-open", Tuple.Create(" zf-open=\"", 885), Tuple.Create("\"", 938)
, Tuple.Create(Tuple.Create("", 895), Tuple.Create("addMultipleAssignments-", 895), true)
, Tuple.Create(Tuple.Create("", 918), Tuple.Create<System.Object, System.Int32>(assignment.Name, 918), false)
, Tuple.Create(Tuple.Create("", 932), Tuple.Create("-modal", 932), true)
);

WriteLiteral(">");

                                                                  
                                                                    
                                                                    #line 17 "..\..\Areas\Admin\Views\Data\AssignmentsActionButton.cshtml"
                                                                       Write(TS.Invoke(assignment.Label));

                                                                    
                                                                    #line default
                                                                    #line hidden
WriteLiteral("</a></li>\r\n");

            
            #line 18 "..\..\Areas\Admin\Views\Data\AssignmentsActionButton.cshtml"
                }


        
        #line default
        #line hidden
WriteLiteral("            </ul>\r\n        </div>\r\n");

            
            #line 22 "..\..\Areas\Admin\Views\Data\AssignmentsActionButton.cshtml"
    }

        
        #line default
        #line hidden
WriteLiteral("</div>");

        }
    }
}

#pragma warning restore 1591
