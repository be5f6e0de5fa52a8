#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Linq;
    using System.Web.Mvc.Html;
    using Jalnotec.Admin.Models;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ChildEntities.cshtml")]
    public class _Areas_Admin_Views_Data_ChildEntities_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ChildCollectionViewModel>
    {
        public _Areas_Admin_Views_Data_ChildEntities_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<isa-child-entities");

WriteAttribute("form-name", Tuple.Create(" form-name=\"", 102), Tuple.Create("\"", 135)
            , Tuple.Create(Tuple.Create("", 114), Tuple.Create<System.Object, System.Int32>(Model.Form.Name, 114), false)
);

WriteAttribute("parent-entity-name", Tuple.Create("\r\n                    parent-entity-name=\"", 136), Tuple.Create("\"", 208)
            , Tuple.Create(Tuple.Create("", 178), Tuple.Create<System.Object, System.Int32>(Model.ParentPropertyName, 178), false)
);

WriteAttribute("pluralized-parent-entity-name", Tuple.Create("\r\n                    pluralized-parent-entity-name=\"", 209), Tuple.Create("\"", 300)
            , Tuple.Create(Tuple.Create("", 262), Tuple.Create<System.Object, System.Int32>(Model.PluralizedParentEntityName, 262), false)
);

WriteLiteral("\r\n                    parent-entity-id=\"{{::entityDetailsCtrl.entityId}}\"");

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n                    pluralized-entity-name=\"", 374), Tuple.Create("\"", 463)
            , Tuple.Create(Tuple.Create("", 420), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName, 420), false)
);

WriteAttribute("collection-name", Tuple.Create("\r\n                    collection-name=\"", 464), Tuple.Create("\"", 529)
            , Tuple.Create(Tuple.Create("", 503), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 503), false)
);

WriteAttribute("page-size", Tuple.Create("\r\n                    page-size=\"", 530), Tuple.Create("\"", 583)
            , Tuple.Create(Tuple.Create("", 563), Tuple.Create<System.Object, System.Int32>(Model.PageSize, 563), false)
);

WriteAttribute("properties-to-select", Tuple.Create("\r\n                    properties-to-select=\"", 584), Tuple.Create("\"", 658)
            , Tuple.Create(Tuple.Create("", 628), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect, 628), false)
);

WriteAttribute("default-sort", Tuple.Create("\r\n                    default-sort=\"", 659), Tuple.Create("\"", 731)
            , Tuple.Create(Tuple.Create("", 695), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty, 695), false)
);

WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                    default-sort-ascending=\"", 732), Tuple.Create("\"", 817)
            , Tuple.Create(Tuple.Create("", 778), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending, 778), false)
);

WriteAttribute("is-archivable", Tuple.Create("\r\n                    is-archivable=\"", 818), Tuple.Create("\"", 900)
            , Tuple.Create(Tuple.Create("", 855), Tuple.Create<System.Object, System.Int32>(Model.IsArchivable.ToString().ToLower(), 855), false)
);

WriteLiteral("\r\n                    class=\"grid-block\"");

WriteAttribute("disable-fit-vertical", Tuple.Create("\r\n                    disable-fit-vertical=\"", 941), Tuple.Create("\"", 1134)
            , Tuple.Create(Tuple.Create("", 985), Tuple.Create<System.Object, System.Int32>((Model.Form.Name.EqualsIgnoreCase("subscriptionProducts") || Model.Form.Name.EqualsIgnoreCase("orderHistoryLines")).ToString().ToLower(), 985), false)
);

WriteAttribute("id", Tuple.Create("\r\n                    id=\"", 1135), Tuple.Create("\"", 1197)
            , Tuple.Create(Tuple.Create("", 1161), Tuple.Create("tst_", 1161), true)
            , Tuple.Create(Tuple.Create("", 1165), Tuple.Create<System.Object, System.Int32>(Model.Form.Name, 1165), false)
            , Tuple.Create(Tuple.Create("", 1188), Tuple.Create("ChildList", 1188), true)
);

WriteLiteral("></isa-child-entities>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 1255), Tuple.Create("\"", 1301)
            , Tuple.Create(Tuple.Create("", 1260), Tuple.Create("child-entities-", 1260), true)
            , Tuple.Create(Tuple.Create("", 1275), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 1275), false)
);

WriteLiteral(">\r\n    <div ng-cloak ng-if=\"entityListCtrl.displayList\" class=\"grid-block\">\r\n");

WriteLiteral("        ");

            
            #line 30 "..\..\Areas\Admin\Views\Data\ChildEntities.cshtml"
       Write(Html.Partial("EntityList", new EntityListModel
        {
            PrependAdditionalColumns = Model.PrependAdditionalColumns,
            AdditionalColumnHeaders = Model.AdditionalColumnHeaders,
            AdditionalColumns = Model.AdditionalColumns,
            ShowSelectColumn = Model.ShowSelectColumn,
            ShowTitleBar = Model.ShowTitleBar,
            HideVerticalScroll = Model.HideVerticalScroll,
            CanShowEditIcon = Model.EntityDefinition.CanEdit && (Model.Form.ShowEditButton || !Model.Form.ShowViewButton),
            EntitiesViewModel = Model,
            FilterPrefix = string.Format("{0}_", Model.CollectionName),
            ConditionForReadOnly = Model.ConditionForReadOnly,
            CustomBarContent = Model.Form.Name.EqualsIgnoreCase("integrationJobLogs") ? Model.CustomBarContent : null,
            Buttons = item =>
            {
                return new System.Web.WebPages.HelperResult(__razor_template_writer =>
                {
                    WriteLiteralTo(__razor_template_writer, "<span");
                    WriteLiteralTo(__razor_template_writer, " class=\"right\"");
                    WriteLiteralTo(__razor_template_writer, ">\r\n");
                    if (Model.Form.AllowRefresh)
                    {
                        WriteTo(__razor_template_writer, Html.Partial("RefreshButton"));
                    }
                    WriteLiteralTo(__razor_template_writer, "                ");
                    if (Model.Form.AllowImport && !Model.EntityDefinition.IsImmutable && Model.EntityDefinition.CanEdit && Model.EntityDefinition.CanCreate)
                    {
                        WriteLiteralTo(__razor_template_writer, "                    <a");
                        WriteLiteralTo(__razor_template_writer, " class=\"button button-icon\"");
                        WriteLiteralTo(__razor_template_writer, " title=\"Upload\"");
                        WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.importRecords()\"");
                        WriteLiteralTo(__razor_template_writer, "><i");
                        WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-upload\"");
                        WriteLiteralTo(__razor_template_writer, "></i></a>\r\n");
                    }
                    WriteLiteralTo(__razor_template_writer, "                ");
                    if (!Model.HideDeleteButton && Model.Form.AllowDelete && Model.EntityDefinition.CanDelete)
                    {
                        WriteTo(__razor_template_writer, Html.Partial("DeleteButton"));
                    }
                    WriteLiteralTo(__razor_template_writer, "                ");
                    if (Model.Form.AllowAssignments && Model.Assignments.Any() && Model.EntityDefinition.CanEdit)
                    {
                        WriteTo(__razor_template_writer, Html.Partial("AssignmentsActionButton"));
                    }
                    WriteLiteralTo(__razor_template_writer, "                ");
                    if (Model.Form.AllowMultiEdit)
                    {
                        WriteLiteralTo(__razor_template_writer, "                    <a");
                        WriteLiteralTo(__razor_template_writer, " class=\"button button-icon\"");
                        WriteAttributeTo(__razor_template_writer, "title", Tuple.Create(" title=\"", 3373), Tuple.Create("\"", 3503)
                            , Tuple.Create(Tuple.Create("", 3381), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.CanEdit && (Model.Form.ShowEditButton || !Model.Form.ShowViewButton) ? "Edit" : "View", 3381), false)
                        );
                        WriteLiteralTo(__razor_template_writer, " ng-disabled=\"entityListCtrl.areNoneSelected()\"");
                        WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.areNoneSelected() || entityListCtrl.editMultipleRecords()\"");
                        WriteLiteralTo(__razor_template_writer, ">\r\n                        <i");
                        WriteAttributeTo(__razor_template_writer, "class", Tuple.Create(" class=\"", 3664), Tuple.Create("\"", 3807)
                            , Tuple.Create(Tuple.Create("", 3672), Tuple.Create("fa-light", 3672), true)
                            , Tuple.Create(Tuple.Create(" ", 3680), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.CanEdit && (Model.Form.ShowEditButton || !Model.Form.ShowViewButton) ? "fa-pen" : "fa-eye", 3681), false)
                        );
                        WriteLiteralTo(__razor_template_writer, "></i>\r\n                    </a>\r\n");
                    }
                    WriteLiteralTo(__razor_template_writer, "\r\n");
                    if (!Model.HideAddButton && Model.Form.AllowAdd && Model.EntityDefinition.CanCreate && !Model.EntityDefinition.IsImmutable)
                    {
                        WriteLiteralTo(__razor_template_writer, "                    <a");
                        WriteLiteralTo(__razor_template_writer, " class=\"button\"");
                        WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 4070), Tuple.Create("\"", 4111)
                            , Tuple.Create(Tuple.Create("", 4075), Tuple.Create("tst_createNew", 4075), true)
                            , Tuple.Create(Tuple.Create("", 4088), Tuple.Create<System.Object, System.Int32>(Model.Form.Name, 4088), false)
                        );
                        WriteLiteralTo(__razor_template_writer, " ");
                        if (!Model.HideConditionForAddButton.IsBlank())
                        {
                            WriteLiteralTo(__razor_template_writer, "                                                                               ");
                            WriteLiteralTo(__razor_template_writer, "ng-hide=\"");
                            WriteTo(__razor_template_writer, Model.HideConditionForAddButton);
                            WriteLiteralTo(__razor_template_writer, "\"");
                            WriteLiteralTo(__razor_template_writer, "\r\n");
                        }
                        WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.createNewRecord()\" ng-href=\"/admin/data/");
                        WriteTo(__razor_template_writer, Model.EntityDefinition.PluralizedName.ToLower());
                        WriteLiteralTo(__razor_template_writer, "/new?");
                        WriteTo(__razor_template_writer, Model.ChildQueryString);
                        WriteLiteralTo(__razor_template_writer, "&{{entityListCtrl.getParentsForUrl()}}\"><i");
                        WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-plus\"");
                        WriteLiteralTo(__razor_template_writer, "></i> ");
                        WriteTo(__razor_template_writer, TS.Invoke(Model.EntityDefinition.Label));
                        WriteLiteralTo(__razor_template_writer, "</a>\r\n");
                    }
                    WriteLiteralTo(__razor_template_writer, "            </span>\r\n");
                });
            }
        }));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 66 "..\..\Areas\Admin\Views\Data\ChildEntities.cshtml"
   Write(Html.Partial("EditColumns"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");

            
            #line 67 "..\..\Areas\Admin\Views\Data\ChildEntities.cshtml"
   Write(Html.Partial("MultiAssignments"));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n    <div ng-if=\"!entityListCtrl.displayList\" class=\"grid-block\">\r\n" +
"        <p class=\"list-unavailable\">This ");

            
            #line 70 "..\..\Areas\Admin\Views\Data\ChildEntities.cshtml"
                                  Write(Model.ParentEntityLabel);

            
            #line default
            #line hidden
WriteLiteral(" needs to be saved before you may add ");

            
            #line 70 "..\..\Areas\Admin\Views\Data\ChildEntities.cshtml"
                                                                                    Write(Model.EntityDefinition.PluralizedLabel);

            
            #line default
            #line hidden
WriteLiteral(".</p>\r\n");

WriteLiteral("    </div>\r\n</script>\r\n\r\n");

            
            #line 73 "..\..\Areas\Admin\Views\Data\ChildEntities.cshtml"
 foreach (var assignment in Model.Assignments.Where(o => !o.IsOneToMany))
 {
    if (assignment.Name.EqualsIgnoreCase("Categories"))
    {
        Write(Html.Action("CategoryTree", "Data", new { mode = CategoryTreeMode.CheckList, showHeirarchicalCategory = false }));
    }
    else
    {
        Write(Html.Action("AddMultipleAssignmentsTemplate", "Data", new { areaName = "Admin", entityName = Model.EntityDefinition.Name, assignmentName = assignment.Name }));
    }
 }

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
