namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Mvc;
    
    
    #line 1 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    
    
    #line default
    #line hidden
    
    #line 2 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    using Jalnotec.Admin;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    using Jalnotec.Admin.AdminActions;
    
    #line default
    #line hidden
    
    #line 4 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    using Jalnotec.Admin.Models;
    
    #line default
    #line hidden
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0"), System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/EntitiesButtons.cshtml")]
    public class _Areas_Admin_Views_Data_EntitiesButtons_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<EntitiesViewModel> {
        public _Areas_Admin_Views_Data_EntitiesButtons_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<span");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n");

            
            #line 7 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    
            
            #line default
            #line hidden
            
            #line 7 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
     if (Model.Form.AllowRefresh)
    {

            
            #line default
            #line hidden
            
            #line 9 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
Write(Html.Partial("RefreshButton"));

            
            #line default
            #line hidden
            
            #line 9 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
                               
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 11 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    
            
            #line default
            #line hidden
            
            #line 11 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
     if (Model.Form.AllowImport && !Model.EntityDefinition.IsImmutable && Model.EntityDefinition.CanEdit && Model.EntityDefinition.CanCreate)
    {

            
            #line default
            #line hidden
WriteLiteral("        <a");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(" title=\"Upload\"");

WriteLiteral(" ng-click=\"entityListCtrl.importRecords()\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-upload\"");

WriteLiteral("></i></a>\r\n");

            
            #line 13 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 14 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    
            
            #line default
            #line hidden
            
            #line 14 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
     if (Model.Form.AllowExport)
    {

            
            #line default
            #line hidden
WriteLiteral("        <a");

WriteLiteral(" id=\"tst_entityList_export\"");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(" title=\"Download\"");

WriteLiteral(" ng-click=\"entityListCtrl.exportRecords()\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-download\"");

WriteLiteral("></i></a>\r\n");

            
            #line 16 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 17 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    
            
            #line default
            #line hidden
            
            #line 17 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
     if (Model.Form.AllowDelete && Model.EntityDefinition.CanDelete)
    {

            
            #line default
            #line hidden
            
            #line 19 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
Write(Html.Partial("DeleteButton"));

            
            #line default
            #line hidden
            
            #line 19 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
                              
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 20 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    
            
            #line default
            #line hidden
            
            #line 20 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
     if (Model.Form.AllowAssignments && Model.Assignments.Any() && Model.EntityDefinition.CanEdit)
    {

            
            #line default
            #line hidden
            
            #line 22 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
Write(Html.Partial("AssignmentsActionButton"));

            
            #line default
            #line hidden
            
            #line 22 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
                                            
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 23 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    
            
            #line default
            #line hidden
            
            #line 23 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
     if (Model.Form.AllowMultiEdit)
    {

            
            #line default
            #line hidden
WriteLiteral("        <a");

WriteLiteral(" id=\"tst_entityList_multiEdit\"");

WriteLiteral(" class=\"button button-icon\"");

WriteAttribute("title", Tuple.Create(" title=\"", 1181), Tuple.Create("\"", 1311)
            
            #line 25 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
, Tuple.Create(Tuple.Create("", 1189), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.CanEdit && (Model.Form.ShowEditButton || !Model.Form.ShowViewButton) ? "Edit" : "View"
            
            #line default
            #line hidden
, 1189), false)
);

WriteLiteral(" ng-disabled=\"entityListCtrl.areNoneSelected()\"");

WriteLiteral(" ng-click=\"entityListCtrl.areNoneSelected() || entityListCtrl.editMultipleRecords" +
"()\"");

WriteLiteral(">\r\n            <i");

WriteAttribute("class", Tuple.Create(" class=\"", 1460), Tuple.Create("\"", 1603)
, Tuple.Create(Tuple.Create("", 1468), Tuple.Create("fa-light", 1468), true)
            
            #line 27 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
, Tuple.Create(Tuple.Create(" ", 1476), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.CanEdit && (Model.Form.ShowEditButton || !Model.Form.ShowViewButton) ? "fa-pen" : "fa-eye"
            
            #line default
            #line hidden
, 1477), false)
);

WriteLiteral("></i>\r\n        </a>\r\n");

            
            #line 29 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 30 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    
            
            #line default
            #line hidden
            
            #line 30 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
     var actions = Model.Actions.Where(o => o.PermissionType == AdminActionPermissionType.DataPageAction && (o.ViewType == AdminActionViewType.List || o.ViewType == AdminActionViewType.EntityAndList)).ToList();
    
            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 32 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
     if (actions.Any() && Model.EntityDefinition.CanEdit)
    {

            
            #line default
            #line hidden
WriteLiteral("        <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"button button-icon\"");

WriteAttribute("isa-popup-toggle", Tuple.Create(" isa-popup-toggle=\"", 1998), Tuple.Create("\"", 2077)
, Tuple.Create(Tuple.Create("", 2017), Tuple.Create("moreOptionsPopup-", 2017), true)
            
            #line 34 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
, Tuple.Create(Tuple.Create("", 2034), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName
            
            #line default
            #line hidden
, 2034), false)
);

WriteLiteral(">\r\n           <i");

WriteLiteral(" class=\"fa-solid fa-ellipsis\"");

WriteLiteral("></i>\r\n        </a>\r\n");

WriteLiteral("        <isa-popup");

WriteAttribute("id", Tuple.Create(" id=\"", 2162), Tuple.Create("\"", 2227)
, Tuple.Create(Tuple.Create("", 2167), Tuple.Create("moreOptionsPopup-", 2167), true)
            
            #line 36 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
, Tuple.Create(Tuple.Create("", 2184), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName
            
            #line default
            #line hidden
, 2184), false)
);

WriteLiteral(" target-offset=\"10px -1px\"");

WriteLiteral(" close-on-click=\"true\"");

WriteLiteral(">\r\n            <ul");

WriteLiteral(" class=\"menu-action-list\"");

WriteLiteral(">\r\n");

            
            #line 38 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
                
            
            #line default
            #line hidden
            
            #line 38 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
                 foreach (var action in actions)
                {
                    var clickAction = action.AngularDirective.IsBlank() ? "callAction" : "callCustomAction";
                    clickAction = $"entityListCtrl.{clickAction}('{action.Name}')";


            
            #line default
            #line hidden
WriteLiteral("                    <li>\r\n");

WriteLiteral("\r\n                        <a");

WriteLiteral(" isa-popup-toggle=\"moreOptionsPopup\"");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"#\"");

WriteAttribute("ng-click", Tuple.Create(" ng-click=\"", 2832), Tuple.Create("\"", 2859)
            
            #line 47 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
, Tuple.Create(Tuple.Create("", 2843), Tuple.Create<System.Object, System.Int32>(clickAction
            
            #line default
            #line hidden
, 2843), false)
);

WriteLiteral(">");

            
            #line 47 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
                                                                                                                                                                     Write(TS.Invoke(action.Label));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n\r\n");

            
            #line 49 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
                         if (!action.ToolTip.IsBlank())
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <i");

WriteLiteral(" class=\"fa-light fa-circle-question\"");

WriteAttribute("title", Tuple.Create(" title=\"", 3046), Tuple.Create("\"", 3078)
            
            #line 51 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
, Tuple.Create(Tuple.Create("", 3054), Tuple.Create<System.Object, System.Int32>(TS.Invoke(action.ToolTip)
            
            #line default
            #line hidden
, 3054), false)
);

WriteLiteral("></i>\r\n");

            
            #line 52 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                    </li>\r\n");

            
            #line 54 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
                }

            
            #line default
            #line hidden
WriteLiteral("            </ul>\r\n        </isa-popup>\r\n");

            
            #line 57 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    ");

            
            #line 58 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    
            
            #line default
            #line hidden
            
            #line 58 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
     if (Model.Form.AllowAdd && Model.EntityDefinition.CanCreate && !Model.EntityDefinition.IsImmutable)
    {

            
            #line default
            #line hidden
WriteLiteral("        <a");

WriteLiteral(" class=\"button flex-none\"");

WriteLiteral(" ng-click=\"entityListCtrl.createNewRecord()\"");

WriteAttribute("id", Tuple.Create(" id=\"", 3409), Tuple.Create("\"", 3450)
, Tuple.Create(Tuple.Create("", 3414), Tuple.Create("tst_createNew", 3414), true)
, Tuple.Create(Tuple.Create("", 3427), Tuple.Create<System.Object, System.Int32>(Model.Form.Name
            
            #line 60 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
, 3427), false)
);

WriteLiteral(">\r\n            <i");

WriteLiteral(" class=\"fa-light fa-plus\"");

WriteLiteral("></i> ");

            
            #line 61 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
                                                              Write(TS.Invoke(Model.EntityDefinition.Label));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </a>\r\n");

            
            #line 63 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    <input");

WriteLiteral(" id=\"hiddenFileUpload\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(" type=\"file\"");

WriteLiteral(" onchange=\"angular.element(this).data(\'_scope\').entityListCtrl.setFile(this)\"");

WriteLiteral(">\r\n    <a");

WriteLiteral(" id=\"hiddenFileDownload\"");

WriteLiteral(" download></a>\r\n</span>\r\n\r\n<div>\r\n");

            
            #line 68 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    
            
            #line default
            #line hidden
            
            #line 68 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
     foreach (var customEntityScript in actions.Where(o =>!o.AngularDirective.IsBlank()).Select(o=>o.AngularDirective).Distinct())
    {

            
            #line default
            #line hidden
WriteLiteral("        ");

WriteLiteral("<");

            
            #line 70 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
Write(customEntityScript);

            
            #line default
            #line hidden
WriteLiteral("></");

            
            #line 70 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
                               Write(customEntityScript);

            
            #line default
            #line hidden
WriteLiteral(">\r\n");

            
            #line 71 "..\..\Areas\Admin\Views\Data\EntitiesButtons.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n");

        }
    }
}
#pragma warning restore 1591
