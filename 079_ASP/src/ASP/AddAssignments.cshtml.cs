namespace ASP
{
    using Jalnotec.Admin.Models;
    using Jalnotec.WebFramework.Mvc;
    using System;
    using System.IO;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [PageVirtualPath("~/Areas/Admin/Views/Data/AddAssignments.cshtml")]
    public class _Areas_Admin_Views_Data_AddAssignments_cshtml : WebViewPage<AssignmentsViewModel>
    {
#line hidden
public _Areas_Admin_Views_Data_AddAssignments_cshtml()
        {
        }

        public override void Execute()
        {

        string tstIdentifier = string.Format("tst_{0}_{1}_addAssignments", Model.PluralizedParentEntityName, Model
                         .CollectionName);
    
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"modal--large grid-modal\"");

WriteLiteral(" zf-modal");

WriteLiteral(" overlay-close=\"false\"");

WriteAttribute("id", Tuple.Create(" id=\"", 289), Tuple.Create("\"", 343)
            
            #line 8 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
, Tuple.Create(Tuple.Create("", 294), Tuple.Create("addAssignments-", 294), true)
            
            #line 8 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
               , Tuple.Create(Tuple.Create("", 309), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 309), false)
            
            #line 8 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                  , Tuple.Create(Tuple.Create("", 337), Tuple.Create("-modal", 337), true));

WriteLiteral(">\r\n    <isa-add-assignments");

            
            #line 9 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                         Write(Model.CustomDirectivePostfix);

            
            #line default
            #line hidden
WriteLiteral("\r\n                         parent-entity-name=\"");

            
            #line 10 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                      Write(Model.ParentEntityName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         pluralized-parent-entity-name=\"");

            
            #line 11 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                                 Write(Model.PluralizedParentEntityName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         parent-entity-id=\"{{::entityListCtrl.parentEntityId}}\"\r\n " +
"                        collection-name=\"");

            
            #line 13 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                    Write(Model.CollectionName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         pluralized-entity-name=\"");

            
            #line 14 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                            Write(Model.EntityDefinition.PluralizedName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         parent-model=\"entityListCtrl.parentModel\"\r\n            " +
"             filter=\"");

            
            #line 16 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                    Write(Model.Filter);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         page-size=\"");

            
            #line 17 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                    Write(Model.PageSize);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         properties-to-select=\"");

            
            #line 18 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                           Write(Model.PropertiesToSelect);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         related-collection-name=\"");

            
            #line 19 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                            Write(Model.RelatedCollectionName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         many-to-many-properties-to-select=\"");

            
            #line 20 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                                      Write(Model.ManyToManyPropertiesToSelect);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         many-to-many-entity-name=\"");

            
            #line 21 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                            Write(Model.ManyToManyEntityName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         pluralized-many-to-many-entity-name=\"");

            
            #line 22 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                                       Write(Model.PluralizedManyToManyEntityName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         default-sort=\"");

            
            #line 23 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                  Write(Model.ManyToManyForm != null ? Model.ManyToManyForm.DefaultSortProperty : Model.Form.DefaultSortProperty);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         default-sort-ascending=\"");

            
            #line 24 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                          Write(Model.ManyToManyForm != null ? Model.ManyToManyForm.DefaultSortIsAscending : Model.Form.DefaultSortIsAscending);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         id=\"");

            
            #line 25 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                        Write(tstIdentifier);

            
            #line default
            #line hidden
WriteLiteral("\"></isa-add-assignments");

            
            #line 25 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                              Write(Model.CustomDirectivePostfix);

            
            #line default
            #line hidden
WriteLiteral(">\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 1962), Tuple.Create("\"", 2008)
            
            #line 27 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
, Tuple.Create(Tuple.Create("", 1967), Tuple.Create("addAssignments-", 1967), true)
            
            #line 27 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
               , Tuple.Create(Tuple.Create("", 1982), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 1982), false)
            
            #line 27 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                  );

WriteLiteral(">\r\n    <div ng-if=\"entityListCtrl.displayList\">\r\n");

WriteLiteral("        ");

            
            #line 29 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
   Write(Html.Partial("EntityList", new EntityListModel
        {
            OverriddenInstructionalText = Model.AssignmentDefinition.InstructionalText,
            EntitiesViewModel = Model,
            FilterPrefix = string.Format("addAssignments_{0}_", Model.CollectionName),
            Buttons = item =>
            {
                return new HelperResult(__razor_template_writer =>
                {
    
            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n                    <span");

WriteLiteralTo(__razor_template_writer, " class=\"right\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                        <a");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 2451), Tuple.Create("\"", 2477)
                    
                    #line 41 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
, Tuple.Create(Tuple.Create("", 2456), Tuple.Create<System.Object, System.Int32>(tstIdentifier, 2456), false)
                    
                    #line 41 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                            , Tuple.Create(Tuple.Create("", 2472), Tuple.Create("_done", 2472), true));

WriteLiteralTo(__razor_template_writer, " class=\"button secondary\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.close()\"");

WriteLiteralTo(__razor_template_writer, ">");

                        
                        #line 41 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                                                                                                      WriteTo(__razor_template_writer, TS.Invoke("Done"));

                        
                        #line default
                        #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                        <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"entityListCtrl.areNoneSelected()\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                            <a");

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " disabled>");

                            
                            #line 43 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                                        WriteTo(__razor_template_writer, TS.Invoke("Assign"));

                            
                            #line default
                            #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                        </span>\r\n                        <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"!entityListCtrl.areNoneSelected()\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                            <a");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 2839), Tuple.Create("\"", 2867)
                            
                            #line 45 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
, Tuple.Create(Tuple.Create("", 2844), Tuple.Create<System.Object, System.Int32>(tstIdentifier, 2844), false)
                            
                            #line 45 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                    , Tuple.Create(Tuple.Create("", 2860), Tuple.Create("_assign", 2860), true));

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.assignSelected()\"");

WriteLiteralTo(__razor_template_writer, ">");

                            
                            #line 45 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
                                                                                                          WriteTo(__razor_template_writer, TS.Invoke("Assign"));

                            
                            #line default
                            #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                        </span>\r\n                    </span>\r\n            ");

WriteLiteralTo(__razor_template_writer, "\r\n");

                
                #line 48 "..\..\Areas\Admin\Views\Data\AddAssignments.cshtml"
            
                }

                );
            }
        }));

                    
                    #line default
                    #line hidden
WriteLiteral("\r\n    </div>\r\n</script>\r\n");

        }
    }
}
#pragma warning restore 1591
