#pragma warning disable 1591
#pragma warning disable 0105
namespace ASP
{
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc.Html;
using Jalnotec.Admin.Models;
using Jalnotec.Admin.Providers;
using Jalnotec.Core.ApplicationDictionary;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;


[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
[System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/Categories.cshtml")]
public class _Areas_Admin_Views_Data_Categories_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.CategoriesViewModel>
{
    public System.Web.WebPages.HelperResult Directive()
    {
return new System.Web.WebPages.HelperResult(__razor_helper_writer => {

WriteLiteralTo(__razor_helper_writer, "<isa-category-tree");

WriteLiteralTo(__razor_helper_writer, " id=\"tst_categoriesListPage\"");

WriteLiteralTo(__razor_helper_writer, " class=\"grid-block\"");

WriteAttributeTo(__razor_helper_writer, "form-name", Tuple.Create("\r\n                       form-name=\"", 337), Tuple.Create("\"", 394)
, Tuple.Create(Tuple.Create("", 373), Tuple.Create<System.Object, System.Int32>(Model.Form.Name
, 373), false)
);

WriteAttributeTo(__razor_helper_writer, "mode", Tuple.Create("\r\n                       mode=\"", 395), Tuple.Create("\"", 442)
, Tuple.Create(Tuple.Create("", 426), Tuple.Create<System.Object, System.Int32>(Model.Mode
, 426), false)
);

WriteAttributeTo(__razor_helper_writer, "pluralized-parent-entity-name", Tuple.Create("\r\n                       pluralized-parent-entity-name=\"", 443), Tuple.Create("\"", 537)
, Tuple.Create(Tuple.Create("", 499), Tuple.Create<System.Object, System.Int32>(Model.PluralizedParentEntityName
, 499), false)
);

WriteLiteralTo(__razor_helper_writer, "\r\n                       ");

        if (!Model.WebsiteIdBinding.IsBlank())
        {
WriteLiteralTo(__razor_helper_writer, "                           ");

WriteLiteralTo(__razor_helper_writer, "website-id=\"");

                                 WriteTo(__razor_helper_writer, Model.WebsiteIdBinding);

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, "\r\n");
        }

WriteLiteralTo(__razor_helper_writer, "\r\n");

        if (Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.AssignSingle)
        {
WriteLiteralTo(__razor_helper_writer, "                           \r\n                   parent-assignment-id=\"entityDetailsCtrl.model.id\"\r\n                           ");

WriteLiteralTo(__razor_helper_writer, "\r\n");
        }
        else if (Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.AssignMultiple)
        {
WriteLiteralTo(__razor_helper_writer, "                           \r\n                   parent-assignment-id=\"entityListCtrl.parentAssignmentId\"\r\n                           ");

WriteLiteralTo(__razor_helper_writer, "\r\n");
        }
        else if (Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.Directive)
        {
WriteLiteralTo(__razor_helper_writer, "                           \r\n                   disallowed-node-id=\"vm.disallowedCategoryId\"\r\n                           ");

WriteLiteralTo(__razor_helper_writer, "\r\n");
        }
        else if (Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.MultipleSelect)
        {
WriteLiteralTo(__razor_helper_writer, "                           \r\n                   parent-assignment-ids=\"entityListCtrl.selectedIds\"\r\n                           ");

WriteLiteralTo(__razor_helper_writer, "\r\n");
        }

WriteLiteralTo(__razor_helper_writer, "                       allow-website-select=\"");

                                          WriteTo(__razor_helper_writer, Model.AllowWebsiteSelect);

WriteLiteralTo(__razor_helper_writer, "\"\r\n                       load-list-immediately=\"");

                                         WriteTo(__razor_helper_writer, Model.LoadListImmediately.ToString().ToLower());

WriteLiteralTo(__razor_helper_writer, "\"\r\n                       track-state=\"");

                                WriteTo(__razor_helper_writer, Model.TrackState.ToString().ToLower());

WriteLiteralTo(__razor_helper_writer, "\"\r\n                       properties-to-select=\"");

                                        WriteTo(__razor_helper_writer, Model.PropertiesToSelect);

WriteLiteralTo(__razor_helper_writer, "\"></isa-category-tree>\r\n");
});
    }

    public System.Web.WebPages.HelperResult ColumnControlType(PropertyDefinitionDto propertyDefinitionDto, IControlTypeViewModelProvider controlTypeViewModelProvider, bool includeExpander = false, int blockWidth = 0)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {

WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"column-content\"");

WriteLiteralTo(__razor_helper_writer, " ");

                                if (includeExpander)
                                {
WriteLiteralTo(__razor_helper_writer, "ng-click=\"entityListCtrl.swap(entity)\" ");
                                }

WriteLiteralTo(__razor_helper_writer, "                                ");

                                if (blockWidth > 0)
                                {
WriteLiteralTo(__razor_helper_writer, " style=\"width: ");

                                                            WriteTo(__razor_helper_writer, blockWidth);

WriteLiteralTo(__razor_helper_writer, "px;\" ");
                                }

WriteLiteralTo(__razor_helper_writer, "                                ng-class=\"{ \'category-can-expand\': entity.hasChildren }\">\r\n");

                                if (includeExpander)
                                {
WriteLiteralTo(__razor_helper_writer, "        <span");

WriteLiteralTo(__razor_helper_writer, " ng-style=\"{ \'width\': (25 * entity.level) + \'px\', \'display\': \'inline-block\' }\"");

WriteLiteralTo(__razor_helper_writer, "></span>\r\n");

WriteLiteralTo(__razor_helper_writer, "        <span");

WriteLiteralTo(__razor_helper_writer, " ng-style=\"{ \'left\': (25 * entity.level) + \'px\' }\"");

WriteLiteralTo(__razor_helper_writer, " class=\"category-expander\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <a");

WriteLiteralTo(__razor_helper_writer, " ng-if=\"entity.hasChildren && !entity.isExpanded && !entity.disallowed\"");

WriteLiteralTo(__razor_helper_writer, "><i");

WriteLiteralTo(__razor_helper_writer, " class=\"fa-light fa-chevron-right\"");

WriteLiteralTo(__razor_helper_writer, "></i></a>\r\n            <a");

WriteLiteralTo(__razor_helper_writer, " ng-if=\"entity.hasChildren && entity.isExpanded\"");

WriteLiteralTo(__razor_helper_writer, "><i");

WriteLiteralTo(__razor_helper_writer, " class=\"fa-light fa-chevron-down\"");

WriteLiteralTo(__razor_helper_writer, "></i></a>\r\n        </span>\r\n");
                                }

WriteLiteralTo(__razor_helper_writer, "    ");

                                if (propertyDefinitionDto.ControlType != null)
                                {
                                             WriteTo(__razor_helper_writer, Html.Partial("/Areas/Admin/Views/Data/ControlTypes/" + propertyDefinitionDto.ControlType.ViewName + "_Display.cshtml", controlTypeViewModelProvider.GetControlTypeViewModel(propertyDefinitionDto)));
                                }

WriteLiteralTo(__razor_helper_writer, "</div>\r\n");
});
    }
    public _Areas_Admin_Views_Data_Categories_cshtml()
    {
    }
    public override void Execute()
    {
WriteLiteral("\r\n");

 if (Model.IncludeDirective)
 {
    if (Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.Directive)
    {
WriteLiteral("<div");

WriteLiteral(" class=\"modal--large grid-modal\"");

WriteLiteral(" zf-modal");

WriteLiteral(" overlay-close=\"false\"");

WriteLiteral(" id=\"selectCategoryTree\"");

WriteLiteral(">\r\n");

WriteLiteral("    ");

Write(Directive());

WriteLiteral("\r\n</div>\r\n");
    }
    else if (Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.AssignMultiple)
    {
WriteLiteral("<div");

WriteLiteral(" class=\"modal--large grid-modal\"");

WriteLiteral(" zf-modal");

WriteLiteral(" overlay-close=\"false\"");

WriteLiteral(" id=\"assignCategoriesTree\"");

WriteLiteral(">\r\n");

WriteLiteral("    ");

Write(Directive());

WriteLiteral("\r\n</div>\r\n");

WriteLiteral("<div");

WriteLiteral(" class=\"modal--medium grid-modal\"");

WriteLiteral(" zf-modal");

WriteLiteral(" overlay-close=\"false\"");

WriteLiteral(" id=\"assignPrimaryCategory\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(">\r\n            <h1");

WriteLiteral(" class=\"title left\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"title__label\"");

WriteLiteral(" style=\"max-width: 100%;\"");

WriteLiteral(">\r\n                    <span>");

                     Write(string.Format(TS("Set Primary {0}"), Model.EntityDefinition.Label));

WriteLiteral("</span>\r\n                </span>\r\n            </h1>\r\n            <span");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" class=\"button secondary\"");

WriteLiteral(" ng-click=\"entityListCtrl.closePrimaryCatalogModal()\"");

WriteLiteral(">");

                                                                                                        Write(TS("Done"));

WriteLiteral("</a>\r\n                <span");

WriteLiteral(" ng-if=\"!entityListCtrl.canSavePrimaryCatalog()\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" disabled>");

                                                                Write(TS("Save"));

WriteLiteral("</a>\r\n                </span>\r\n                <span");

WriteLiteral(" ng-if=\"entityListCtrl.canSavePrimaryCatalog()\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-click=\"entityListCtrl.savePrimaryCategory()\"");

WriteLiteral(">");

                                                                                        Write(TS("Save"));

WriteLiteral("</a>\r\n                </span>\r\n            </span>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"list-action-bar\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"main-content\"");

WriteLiteral(" style=\"justify-content: center;\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"primary-category-selection\"");

WriteLiteral(">\r\n                    <select");

WriteLiteral(" id=\"selectedPrimaryCategory\"");

WriteLiteral(" name=\"selectedPrimaryCategory\"");

WriteLiteral("\r\n                            ng-model=\"entityListCtrl.selectedPrimaryCategory\"");

WriteLiteral("\r\n                            ng-options=\"entity.shortDescription for entity in entityListCtrl.potentialPrimaryCategories\"");

WriteLiteral(">\r\n                        <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">");

                                                                  Write(TS("Select Value"));

WriteLiteral("</option>\r\n                    </select>\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n");
    }
    else
    {
   Write(Directive());
    }
}

WriteLiteral("\r\n");

 if (Model.IncludeTemplate)
{
WriteLiteral("    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"category-tree\"");

WriteLiteral(">\r\n        <div class=\"grid-block vertical\" ng-if=\"entityListCtrl.displayList\">\r\n");

            if (!Model.InstructionalText.IsBlank())
            {
WriteLiteral("                <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"instructions\"");

WriteLiteral(">\r\n                        <span>");

                         Write(TS(Model.InstructionalText));

WriteLiteral("</span>\r\n                    </div>\r\n                </div>\r\n");
            }

WriteLiteral("            <div class=\"title-bar\">\r\n                <h1 class=\"title left\">\r\n                    <span class=\"title__label\">\r\n                        <span ng-if=\"entityListCtrl.matchingCount > 0 && entityListCtrl.matchingCount !== entityListCtrl.itemCount\">\r\n                            {{entityListCtrl.matchingCount}} of\r\n                        </span>\r\n\r\n                        <span id=\"tst_categories_entityList_count\">{{entityListCtrl.itemCount | number:0}}</span>\r\n                        <span ng-show=\"entityListCtrl.itemCount !== 1\">");

                                                                Write(TS(Model.EntityDefinition.PluralizedLabel));

WriteLiteral("</span>\r\n                        <span ng-show=\"entityListCtrl.itemCount === 1\">");

                                                   Write(TS(Model.EntityDefinition.Label));

WriteLiteral("</span>\r\n                    </span>\r\n                </h1>\r\n");

                if (Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.Normal || Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.Fixed)
                {
               Write(Html.Partial("EntitiesButtons"));
                }
                else if (Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.Directive)
                {
WriteLiteral("                    <span");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n                        <button");

WriteLiteral(" ng-click=\"entityListCtrl.close()\"");

WriteLiteral(" class=\"button secondary\"");

WriteLiteral(">");

                                                                     Write(TS("Cancel"));

WriteLiteral("</button>\r\n                    </span>\r\n");
                }
                else if (Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.AssignSingle)
                {
WriteLiteral("                    <span");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n                        <span");

WriteLiteral(" ng-if=\"entityListCtrl.areNoneSelected()\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" class=\"button tst_categories_PrimaryCategory\"");

WriteLiteral(" ng-click=\"entityListCtrl.openAssignPrimaryCategory()\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

                           Write(TS("Set Primary")); 

WriteLiteral(" ");

                                                        Write(Model.EntityDefinition.Label);

WriteLiteral("\r\n                            </a>\r\n                            <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" disabled>");

                                                      Write(TS("Unassign"));

WriteLiteral("</a>\r\n                            <a");

WriteLiteral(" class=\"button tst_categories_assignCategories\"");

WriteLiteral(" ng-click=\"entityListCtrl.assignCategories()\"");

WriteLiteral(">\r\n");

WriteLiteral("                                ");

                           Write(TS("Assign"));

WriteLiteral("  ");

                                                 Write(Model.EntityDefinition.PluralizedLabel);

WriteLiteral("\r\n                            </a>\r\n                        </span>\r\n                        <span");

WriteLiteral(" ng-if=\"!entityListCtrl.areNoneSelected()\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" disabled> ");

                                    Write(string.Format(TS("Set Primary {0}"), Model.EntityDefinition.Label));

WriteLiteral("</a>\r\n                            <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-click=\"entityListCtrl.unassignSelected()\"");

WriteLiteral(">");

                                                                                           Write(TS("Unassign"));

WriteLiteral("</a>\r\n                            <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" disabled>");

                                                      Write(string.Format(TS("Assign {0}"), Model.EntityDefinition.PluralizedLabel));

WriteLiteral("</a>\r\n                        </span>\r\n                    </span>\r\n");
                }
                else if (Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.AssignMultiple || Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.MultipleSelect)
                {
WriteLiteral("                    <span");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" class=\"button secondary\"");

WriteLiteral(" ng-click=\"entityListCtrl.close()\"");

WriteLiteral(">");

                                                                              Write(TS("Done"));

WriteLiteral("</a>\r\n                        <span");

WriteLiteral(" ng-if=\"entityListCtrl.areNoneSelected()\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" disabled>");

                                                      Write(TS("Assign"));

WriteLiteral("</a>\r\n                        </span>\r\n                        <span");

WriteLiteral(" ng-if=\"!entityListCtrl.areNoneSelected()\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-click=\"entityListCtrl.assignSelected()\"");

WriteLiteral(">");

                                                                       Write(TS("Assign"));

WriteLiteral("</a>\r\n                        </span>\r\n                    </span>\r\n");
                }

WriteLiteral("            </div>\r\n            <div class=\"list-action-bar\">\r\n                <div class=\"sub-content\">\r\n                    <span ng-if=\"entityListCtrl.allowWebsiteSelect\">\r\n                        <isa-website-dropdown on-change=\"entityListCtrl.websiteChanged(websiteId)\"\r\n                                              allow-empty-selection=\"false\"\r\n                                              initial-website-id=\"entityListCtrl.websiteId\"></isa-website-dropdown>\r\n                    </span>\r\n\r\n                    <button class=\"button tertiary\" ng-if=\"entityListCtrl.itemCount <= 500\" ng-click=\"entityListCtrl.expandAll()\">");

                                                                                                                                                                                                         Write(TS("Expand"));

WriteLiteral("</button>\r\n                    <button class=\"button tertiary\" ng-if=\"entityListCtrl.itemCount > 500\" disabled title=\"");

                                                                                                                                                  Write(TS("Too many matching results to expand entire tree"));

WriteLiteral("\">");

                                                                                                                                                                                                 Write(TS("Expand"));

WriteLiteral("</button>\r\n                    <button class=\"button tertiary\" ng-click=\"entityListCtrl.collapseAll()\">");

                                                                                       Write(TS("Collapse"));

WriteLiteral("</button>\r\n                </div>\r\n                <div class=\"main-content\">\r\n                    <div class=\"filtering-actions\">\r\n");

                        var availableQuickFilters = JsonConvert.SerializeObject(Model.QuickFilters, new JsonSerializerSettings { ContractResolver = new CamelCasePropertyNamesContractResolver() });

WriteLiteral("\r\n                        <isa-quick-filter on-change=\"entityListCtrl.reloadList()\" filters-loaded=\"true\" available-quick-filters=\"");

                                                                                                                                                     Write(availableQuickFilters);

WriteLiteral("\" filters-collection=\"entityListCtrl.filtersCollection\"></isa-quick-filter>\r\n                    </div>\r\n");

                        if (Model.AllowEditColumns)
                        {
WriteLiteral("                        <div");

WriteLiteral(" class=\"paging-actions\"");

WriteLiteral(">\r\n                            <a");

WriteLiteral(" class=\"button button-icon right paging-actions__edit-columns\"");

WriteLiteral(" ng-click=\"entityListCtrl.editColumns()\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-columns-3\"");

WriteLiteral("></i></a>\r\n                        </div>\r\n");
                        }

WriteLiteral("                </div>\r\n            </div>\r\n            <div class=\"table-block grid-block overflow-hidden\">\r\n                <isa-advanced-grid form-name=\"entityListCtrl.formName\" allow-edit-columns=\"");

                                                                                                                Write(Model.AllowEditColumns.ToString().ToLower());

WriteLiteral("\" class=\"advanced-grid\">\r\n                    <div class=\"advanced-grid__header-container grid-block\">\r\n                        <div class=\"advanced-grid__left-header\" style=\"width: ");

                                                                      Write(Model.FixedColumnsWidth);

WriteLiteral("px;\">\r\n                            <table class=\"table\">\r\n                                <tr>\r\n                                    <th class=\"text-center column-select \" style=\"width: 2.88rem;\">\r\n");

                                        if (Model.Mode != Jalnotec.Admin.Models.CategoryTreeMode.Directive)
                                        {
WriteLiteral("                                            <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-checked=\"!entityListCtrl.areNoneSelected()\"");

WriteLiteral("\r\n                                                   ng-click=\"entityListCtrl.areNoneSelected() ? entityListCtrl.selectAll() : entityListCtrl.unselectAll()\"");

WriteLiteral(" />\r\n");
                                        }

WriteLiteral("                                    </th>\r\n");

                                    if (Model.Mode != Jalnotec.Admin.Models.CategoryTreeMode.AssignMultiple && Model.Mode != Jalnotec.Admin.Models.CategoryTreeMode.AssignSingle)
                                    {
WriteLiteral("                                        <th");

WriteLiteral(" class=\"text-center column-edit\"");

WriteLiteral(" style=\"width: 3.96rem;\"");

WriteLiteral(">\r\n                                            <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">\r\n");

                                                if (Model.EntityDefinition.CanEdit)
                                                {
WriteLiteral("                                                    <i");

WriteLiteral(" class=\"fa-light fa-pen\"");

WriteLiteral(" style=\"font-size: 18px;\"");

WriteAttribute("title", Tuple.Create(" title=\'", 11794), Tuple.Create("\'", 11813)
, Tuple.Create(Tuple.Create("", 11802), Tuple.Create<System.Object, System.Int32>(TS("Edit")
, 11802), false)
);

WriteLiteral("></i>  \r\n");
                                                }
                                                else
                                                {
WriteLiteral("                                                    <i");

WriteLiteral(" class=\"fa-light fa-eye\"");

WriteLiteral(" style=\"font-size: 18px;\"");

WriteAttribute("title", Tuple.Create(" title=\'", 11982), Tuple.Create("\'", 12001)
, Tuple.Create(Tuple.Create("", 11990), Tuple.Create<System.Object, System.Int32>(TS("View")
, 11990), false)
);

WriteLiteral("></i>\r\n");
                                                }

WriteLiteral("                                            </div>\r\n                                        </th>\r\n");
                                    }

WriteLiteral("                                    <th class=\"text-left column-locked\" style=\"width: ");

                                                                                  Write(Model.ShortDescriptionColumnWidth);

WriteLiteral("px;\" property-name=\"shortDescription\">\r\n                                        <div class=\"column-header\">\r\n");

WriteLiteral("                                            ");

                                       Write(TS(Model.EntityDefinition.Properties.First(o => o.Name.EqualsIgnoreCase("ShortDescription")).Label));

WriteLiteral("\r\n                                        </div>\r\n                                    </th>\r\n                                </tr>\r\n                            </table>\r\n                        </div>\r\n                        <div class=\"advanced-grid__right-header\" style=\"width: calc(100% - ");

                                                                                   Write(Model.FixedColumnsWidth);

WriteLiteral("px);\">\r\n                            <div class=\"advanced-grid__right-header-scroller\" style=\"width: ");

                                                                                        Write(Model.Columns.Where(o => !o.Name.EqualsIgnoreCase("shortDescription")).Sum(o => o.ColumnWidth) + 1);

WriteLiteral("px\">\r\n                                <table class=\"table ng-cloak\">\r\n                                    <thead>\r\n                                        <tr form-name=\"categories\">\r\n");

                                            foreach (var column in Model.Columns.Where(o => !o.Name.EqualsIgnoreCase("ShortDescription")))
                                            {
WriteLiteral("                                                <th");

WriteLiteral(" class=\"text-left\"");

WriteAttribute("property-name", Tuple.Create(" property-name=\"", 13554), Tuple.Create("\"", 13582)
, Tuple.Create(Tuple.Create("", 13570), Tuple.Create<System.Object, System.Int32>(column.Name
, 13570), false)
);

WriteAttribute("style", Tuple.Create(" style=\"", 13583), Tuple.Create("\"", 13622)
, Tuple.Create(Tuple.Create("", 13591), Tuple.Create("width:", 13591), true)
, Tuple.Create(Tuple.Create(" ", 13597), Tuple.Create<System.Object, System.Int32>(column.ColumnWidth
, 13598), false)
, Tuple.Create(Tuple.Create("", 13619), Tuple.Create("px;", 13619), true)
);

WriteAttribute("draggable", Tuple.Create(" draggable=\"", 13623), Tuple.Create("\"", 13679)
, Tuple.Create(Tuple.Create("", 13635), Tuple.Create<System.Object, System.Int32>(Model.AllowEditColumns.ToString().ToLower()
, 13635), false)
);

WriteLiteral(">\r\n                                                    <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

                                                                                Write(TS(column.Label));

WriteLiteral("</div>\r\n                                                </th>\r\n");
                                            }

WriteLiteral("                                        </tr>\r\n                                    </thead>\r\n                                </table>\r\n                            </div>\r\n                        </div>\r\n                    </div>\r\n                    <div class=\"advanced-grid__body-container grid-block\">\r\n                        <div class=\"advanced-grid__left-body\" style=\"width: ");

                                                                      Write(Model.FixedColumnsWidth);

WriteLiteral("px;\">\r\n                            <table class=\"table ng-cloak\">\r\n                                <tbody>\r\n                                    <tr ng-repeat=\"entity in entityListCtrl.categories\" class=\"tst_categories_id_{{entity.id}}\" ng-show=\"entity.isVisible\" ng-class=\"{ \'is-disabled\': entity.doesNotMatchSearch || entity.disallowed && entity.id !== entityListCtrl.disallowedNodeId, \'is-selected\': entity.id === entityListCtrl.disallowedNodeId || entityListCtrl.highlightedIds.indexOf(entity.id) >= 0 }\" }\">\r\n                                        <td class=\"text-center column-select\">\r\n");

                                            if (Model.Mode != Jalnotec.Admin.Models.CategoryTreeMode.Directive)
                                            {
WriteLiteral("                                                <input");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" ng-checked=\"entityListCtrl.isSelected(entity.id)\"");

WriteLiteral("\r\n                                                       ng-if=\"!entity.doesNotMatchSearch && entityListCtrl.highlightedIds.indexOf(entity.id) === -1\"");

WriteLiteral(" ng-click=\"entityListCtrl.updateSelected($event, entity.id)\"");

WriteLiteral(" />\r\n");
                                            }
                                            else
                                            {
WriteLiteral("                                                <a");

WriteLiteral(" ng-if=\"!entity.disallowed\"");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(" ng-click=\"entityListCtrl.selectSingleCategory(entity.id)\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-circle-check\"");

WriteLiteral("></i></a>\r\n");
                                            }

WriteLiteral("                                        </td>\r\n");

                                        if (Model.Mode != Jalnotec.Admin.Models.CategoryTreeMode.AssignMultiple && Model.Mode != Jalnotec.Admin.Models.CategoryTreeMode.AssignSingle)
                                        {
WriteLiteral("                                            <td");

WriteLiteral(" class=\"text-center column-edit\"");

WriteLiteral(">\r\n                                                <a");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(" ng-show=\"!entityListCtrl.isMobileWebsiteCategoriesTree || entity.hasChildren\"");

WriteLiteral(" ng-click=\"entityListCtrl.editSingleRecord($event, entity)\"");

WriteLiteral("\r\n                                                   id=\"tst_categories_entityList_{{entity.id}}_edit\"");

WriteLiteral("\r\n                                                   ng-href=\"/admin/data/{{entityListCtrl.detailFormName}}/{{::entity.id}}{{entityListCtrl.detailQueryString}}\"");

WriteLiteral(">\r\n                                                    ");

WriteLiteral("\r\n                                                    <i");

WriteAttribute("class", Tuple.Create(" class=\"", 16790), Tuple.Create("\"", 16862)
, Tuple.Create(Tuple.Create("", 16798), Tuple.Create("fa-light", 16798), true)
, Tuple.Create(Tuple.Create(" ", 16806), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.CanEdit ? "fa-pen" : "fa-eye"
, 16807), false)
);

WriteLiteral("></i>\r\n                                                </a>\r\n                                            </td>\r\n");
                                        }

WriteLiteral("                                        <td class=\"text-left no-padding\" style=\"width: ");

                                                                                   Write(Model.ShortDescriptionColumnWidth);

WriteLiteral("px;\">\r\n");

                                            var shortDescriptionProperty = Model.EntityDefinition.Properties.First(o => o.Name.EqualsIgnoreCase("ShortDescription"));
                                            var controlTypeViewModelProvider = Jalnotec.Common.Dependencies.DependencyLocator.Current.GetInstance<IControlTypeViewModelProvider>();

WriteLiteral("\r\n");

WriteLiteral("                                            ");

                                       Write(ColumnControlType(shortDescriptionProperty, controlTypeViewModelProvider, true, Model.ShortDescriptionColumnWidth - 1));

WriteLiteral("\r\n                                        </td>\r\n                                    </tr>\r\n                                    <tr class=\"no-entities\" ng-show=\"entityListCtrl.entities && entityListCtrl.entities.length === 0\">\r\n                                        <td></td>\r\n                                    </tr>\r\n                                </tbody>\r\n                            </table>\r\n                        </div>\r\n                        <section class=\"advanced-grid__right-body\" style=\"width: calc(100% - ");

                                                                                     Write(Model.FixedColumnsWidth);

WriteLiteral("px);\">\r\n                            <div class=\"advanced-grid__right-body-scroller\">\r\n                                <table class=\"table ng-cloak\" style=\"width: ");

                                                                            Write(Model.Columns.Where(o => !o.Name.EqualsIgnoreCase("shortDescription")).Sum(o => o.ColumnWidth));

WriteLiteral("px;\">\r\n                                    <tbody>\r\n                                        <tr ng-repeat=\"entity in entityListCtrl.categories\" class=\"tst_categories_id_{{entity.id}}\" ng-show=\"entity.isVisible\" ng-class=\"{ \'is-disabled\': entity.doesNotMatchSearch || entity.disallowed && entity.id !== entityListCtrl.disallowedNodeId, \'is-selected\': entity.id === entityListCtrl.disallowedNodeId || entityListCtrl.highlightedIds.indexOf(entity.id) >= 0 }\" }\">\r\n");

                                            foreach (var column in Model.Columns.Where(o => !o.Name.EqualsIgnoreCase("ShortDescription")))
                                            {
WriteLiteral("                                                <td");

WriteLiteral(" class=\"text-left\"");

WriteAttribute("style", Tuple.Create(" style=\"", 19289), Tuple.Create("\"", 19328)
, Tuple.Create(Tuple.Create("", 19297), Tuple.Create("width:", 19297), true)
, Tuple.Create(Tuple.Create(" ", 19303), Tuple.Create<System.Object, System.Int32>(column.ColumnWidth
, 19304), false)
, Tuple.Create(Tuple.Create("", 19325), Tuple.Create("px;", 19325), true)
);

WriteLiteral(">\r\n");

WriteLiteral("                                                    ");

                                               Write(ColumnControlType(column, controlTypeViewModelProvider, false, 0));

WriteLiteral("\r\n                                                </td>\r\n");
                                            }

WriteLiteral("                                            <td style=\"width: 100%;\"></td>\r\n                                        </tr>\r\n                                        <tr class=\"no-entities\" ng-show=\"entityListCtrl.entities && entityListCtrl.entities.length === 0\">\r\n                                            <td>");

                                            Write(TS("No records to display"));

WriteLiteral("</td>\r\n                                        </tr>\r\n                                    </tbody>\r\n                                </table>\r\n                            </div>\r\n                        </section>\r\n                    </div>\r\n                </isa-advanced-grid>\r\n            </div>\r\n        </div>\r\n");

            if (Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.Normal)
            {
           Write(Html.Partial("EditColumns"));

           Write(Html.Partial("MultiAssignments"));
            }

WriteLiteral("        ");

            if (Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.AssignSingle)
            {
           Write(Html.Action("AssignCategories", "Data"));
            }

WriteLiteral("    </script>\r\n");

            if (Model.Mode == Jalnotec.Admin.Models.CategoryTreeMode.Normal)
            {
                foreach (var assignmentModel in Model.Assignments.Where(o => !o.IsOneToMany))
                {
           Write(Html.Action("AddMultipleAssignmentsTemplate", "Data", new { areaName = "Admin", entityName = Model.EntityDefinition.Name, entityDefinitionName = assignmentModel.Name }));
                }
            }
}

WriteLiteral("\r\n");
    }
}
}
