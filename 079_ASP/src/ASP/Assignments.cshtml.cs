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
    [PageVirtualPath("~/Areas/Admin/Views/Data/Assignments.cshtml")]
    public class _Areas_Admin_Views_Data_Assignments_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.AssignmentsViewModel>
    {
        public _Areas_Admin_Views_Data_Assignments_cshtml()
        {
        }
        public override void Execute()
        {
            var tstIdentifier = $"tst_{Model.PluralizedParentEntityName}_{Model.CollectionName}_assignments";
#line 3 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
  
	  
	  

#line default
#line hidden

            
            #line 9 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
WriteLiteral("\r\n\r\n<isa-assignments");

#line default
#line hidden

            
            #line 10 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
               Write(Model.CustomDirectivePostfix);

#line default
#line hidden

            
            #line 10 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                              
            
            #line default
            #line hidden
WriteLiteral("\r\n                 pluralized-parent-entity-name=\"");

            
            #line 11 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                           Write(Model.PluralizedParentEntityName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 parent-entity-id=\"entityDetailsCtrl.entityId\"\r\n                 pluralized-entity-name=\"");

            
            #line 13 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                    Write(Model.EntityDefinition.PluralizedName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 collection-name=\"");

            
            #line 14 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                            Write(Model.CollectionName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 page-size=\"");

            
            #line 15 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                      Write(Model.PageSize);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 properties-to-select=\"");

            
            #line 16 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                 Write(Model.PropertiesToSelect);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 default-sort=\"");

            
            #line 17 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                          Write(Model.Form.DefaultSortProperty);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 default-sort-ascending=\"");

            
            #line 18 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                  Write(Model.Form.DefaultSortIsAscending);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 disable-fit-vertical=\"entityDetailsCtrl.model.isDynamic && ");

            
            #line 19 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                                                    Write((!Model.CollectionName.EqualsIgnoreCase("globalCustomers")).ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 is-archivable=\"");

            
            #line 20 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                           Write(Model.EntityDefinition.IsArchivable.ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 is-display-assign-button-if-empty=\"");

            
            #line 21 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                             Write(Model.ShowAssignButtonIfEmpty.ToString().ToLower());

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 parent-model=\"entityDetailsCtrl.model\"\r\n                 many-to-many-properties-to-select=\"");

            
            #line 23 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                                         Write(Model.ManyToManyPropertiesToSelect);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 many-to-many-entity-name=\"");

            
            #line 24 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                    Write(Model.ManyToManyEntityName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 pluralized-many-to-many-entity-name=\"");

            
            #line 25 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                              Write(Model.PluralizedManyToManyEntityName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 id=\"");

            
            #line 26 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                Write(tstIdentifier);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                 ng-class=\"{ \'grid-block\': !entityDetailsCtrl.model.isDynamic }\"></is" +
"a-assignments");

            
            #line 27 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                                                                Write(Model.CustomDirectivePostfix);

            
            #line default
            #line hidden
WriteLiteral(">\r\n\r\n<script type=\"text/ng-template\"");

            
            #line 29 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                          WriteAttribute("id", Tuple.Create(" id=\"", 1766), Tuple.Create("\"", 1809)
, Tuple.Create(Tuple.Create("", 1771), Tuple.Create("assignments-", 1771), true)
, Tuple.Create(Tuple.Create("", 1783), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 1783), false)
);

#line default
#line hidden
            WriteLiteral(">\r\n    <div ng-cloak ng-if=\"entityListCtrl.displayList\" class=\"grid-block\">\r\n" +
"        <span class=\"left\" ng-if=\"!entityListCtrl.isDisplayList();\">\r\n         " +
"   <a id=\"");

            
            #line 31 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
              Write(tstIdentifier);

            
            #line default
            #line hidden
WriteLiteral("_openAssignmentModal\" class=\"button tertiary\" ng-click=\"entityListCtrl.assignEnti" +
"ties()\">Select ");

            
            #line 31 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                                                                                           Write(Model.EntityDefinition.PluralizedLabel);

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n        </span>\r\n\r\n");

            WriteLiteral("        ");

            
            #line 38 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
   Write(Html.Partial("EntityList",
            new EntityListModel
            {
                OverriddenInstructionalText = Model.AssignmentDefinition.InstructionalText,
                ShowSelectColumn = Model.AssignmentDefinition.CanEdit,
                HideVerticalScroll = Model.HideVerticalScroll,
                EntitiesViewModel = Model,
                FilterPrefix = $"assignments_{Model.CollectionName}_",
                ExpandEntity = Model.ManyToManyForm == null ? string.Empty : Model.ManyToManyForm.EntityDefinitionName,
                Buttons = item =>
#line default
#line hidden

#line 47 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                   new HelperResult(__razor_template_writer =>
                   {
                       
#line default
#line hidden

WriteLiteralTo(__razor_template_writer, "\r\n");

                      
                      #line 49 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                       if (Model.AssignmentDefinition.CanEdit)
                      {
                        
                        #line default
                        #line hidden
WriteLiteralTo(__razor_template_writer, "                             <span");

WriteLiteralTo(__razor_template_writer, " class=\"right\"");

WriteLiteralTo(__razor_template_writer, " ng-if=\"!entityListCtrl.disableFitVertical\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"entityListCtrl.areNoneSelected()\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                    <a");

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " disabled>");

                                    
                                    #line 54 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                                                        WriteTo(__razor_template_writer, TS.Invoke("Unassign"));

                                    
                                    #line default
                                    #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                                    <a");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 3142), Tuple.Create("\"", 3183)
, Tuple.Create(Tuple.Create("", 3147), Tuple.Create<System.Object, System.Int32>(tstIdentifier, 3147), false)
, Tuple.Create(Tuple.Create("", 3163), Tuple.Create("_openAssignmentModal", 3163), true)
);

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.assignEntities()\"");

WriteLiteralTo(__razor_template_writer, ">");

                                                                                                                                                                                 WriteTo(__razor_template_writer, TS.Invoke("Assign"));

                                    
                                    #line default
                                    #line hidden
WriteLiteralTo(__razor_template_writer, " ");

                                                            WriteTo(__razor_template_writer, TS.Invoke(Model.EntityDefinition.PluralizedLabel));

                                    
                                    #line default
                                    #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                                </span>\r\n                                <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"!entityListCtrl.areNoneSelected()\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                    <a");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 3467), Tuple.Create("\"", 3503)
, Tuple.Create(Tuple.Create("", 3472), Tuple.Create<System.Object, System.Int32>(tstIdentifier, 3472), false)
, Tuple.Create(Tuple.Create("", 3488), Tuple.Create("_unassignButton", 3488), true)
);

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.unassignSelected()\"");

WriteLiteralTo(__razor_template_writer, ">");

                                                                                                                        WriteTo(__razor_template_writer, TS.Invoke("Unassign"));

                                    
                                    #line default
                                    #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                                    <a");

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " disabled>");

                                                                                  WriteTo(__razor_template_writer, TS.Invoke("Assign"));

                                    
                                    #line default
                                    #line hidden
WriteLiteralTo(__razor_template_writer, " ");

                                                            WriteTo(__razor_template_writer, Model.EntityDefinition.PluralizedLabel);

                                    
                                    #line default
                                    #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                                </span>\r\n                            </span>\r\n" +
"");

                      
                      #line 63 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
                      }

                      
                      #line default
                      #line hidden

WriteLiteralTo(__razor_template_writer, "                      ");

WriteLiteralTo(__razor_template_writer, "\r\n");

                   })
                   
                   #line default
                   #line hidden
            }));

#line default
#line hidden

            
            #line 72 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
             
            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n    <div ng-if=\"!entityListCtrl.displayList\">\r\n        <p class=\"list-una" +
"vailable\">\r\n\r\n"); WriteLiteral("          ");
 
      #line default
      #line hidden
            
            #line 77 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
      Write(string.Format(TS.Invoke("This {0} needs to be saved before you may assign {1}."), Model.ParentEntityLabel, Model.EntityDefinition.PluralizedLabel));

            
            #line default
            #line hidden
            WriteLiteral("</p>\r\n    </div>\r\n");

            WriteLiteral("    ");

            
            #line 80 "..\..\Areas\Admin\Views\Data\Assignments.cshtml"
Write(Html.Partial("AddAssignments"));

            
            #line default
            #line hidden
WriteLiteral("\r\n</script>\r\n");

        }
    }
}

#pragma warning restore 1591
