#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Admin.ControlTypes;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.Admin.Helpers.UiPathHelpers;
    using Jalnotec.Admin.HtmlHelpers;
    using Jalnotec.Admin.Models;
    using Jalnotec.Admin.Services;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Identity;
    using Jalnotec.Core.Interfaces.Utilities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Admin;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/EntityList.cshtml")]
    public class _Areas_Admin_Views_Data_EntityList_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.EntityListModel>
    {
        public System.Web.WebPages.HelperResult DrawGrid(bool addExpandEntityColumns, System.Collections.Generic.ICollection<Jalnotec.Core.ApplicationDictionary.PropertyDefinitionDto> columns)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                
            
                
             if (Model.UseAdvancedGrid)
            {
                var totalColumnWidth = columns.Sum(o => o.ColumnWidth);

                
                __razor_helper_writer.Write("        <div");

WriteLiteralTo(__razor_helper_writer," class=\"table-block grid-block overflow-hidden\"");

WriteLiteralTo(__razor_helper_writer," ng-if=\"entityListCtrl.isDisplayList()\"");

WriteLiteralTo(__razor_helper_writer,">\r\n            <isa-advanced-grid");

WriteLiteralTo(__razor_helper_writer," form-name=\"entityListCtrl.formName\"");

WriteLiteralTo(__razor_helper_writer," collection-name=\"entityListCtrl.collectionName\"");

WriteLiteralTo(__razor_helper_writer," disable-fit-vertical=\"entityListCtrl.disableFitVertical\"");

WriteLiteralTo(__razor_helper_writer," allow-edit-columns=\"entityListCtrl.allowEditColumns\"");

WriteLiteralTo(__razor_helper_writer," class=\"advanced-grid\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                <div");

WriteLiteralTo(__razor_helper_writer," class=\"advanced-grid__header-container grid-block\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                    <div");

WriteLiteralTo(__razor_helper_writer," class=\"advanced-grid__left-header\"");

WriteAttributeTo(__razor_helper_writer, "style", Tuple.Create(" style=\"", 5930), Tuple.Create("\"", 5979)
, Tuple.Create(Tuple.Create("", 5938), Tuple.Create("width:", 5938), true)
, Tuple.Create(Tuple.Create(" ", 5944), Tuple.Create<System.Object, System.Int32>(Model.FixedColumnsWidth
, 5945), false)
, Tuple.Create(Tuple.Create("", 5976), Tuple.Create("px;", 5976), true)
);

WriteLiteralTo(__razor_helper_writer,">\r\n                        <table");

WriteLiteralTo(__razor_helper_writer," class=\"table\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                           <tr>\r\n");

WriteLiteralTo(__razor_helper_writer,"                                ");


 __razor_helper_writer.Write(DrawLeftHeaders());

                            
WriteLiteralTo(__razor_helper_writer,"\r\n                            </tr>\r\n                        </table>\r\n                    </div>\r\n                    <div");

WriteLiteralTo(__razor_helper_writer," class=\"advanced-grid__right-header\"");

WriteAttributeTo(__razor_helper_writer, "style", Tuple.Create(" style=\"", 6272), Tuple.Create("\"", 6334)
, Tuple.Create(Tuple.Create("", 6280), Tuple.Create("width:", 6280), true)
, Tuple.Create(Tuple.Create(" ", 6286), Tuple.Create("calc(100%", 6287), true)
, Tuple.Create(Tuple.Create(" ", 6296), Tuple.Create("-", 6297), true)
, Tuple.Create(Tuple.Create(" ", 6298), Tuple.Create<System.Object, System.Int32>(Model.FixedColumnsWidth
, 6299), false)
, Tuple.Create(Tuple.Create("", 6330), Tuple.Create("px);", 6330), true)
);

WriteLiteralTo(__razor_helper_writer,">\r\n                        <div");

WriteLiteralTo(__razor_helper_writer," class=\"advanced-grid__right-header-scroller\"");

WriteAttributeTo(__razor_helper_writer, "style", Tuple.Create(" style=\"", 6411), Tuple.Create("\"", 6443)
, Tuple.Create(Tuple.Create("", 6419), Tuple.Create("width:", 6419), true)
, Tuple.Create(Tuple.Create(" ", 6425), Tuple.Create<System.Object, System.Int32>(totalColumnWidth
, 6426), false)
, Tuple.Create(Tuple.Create("", 6441), Tuple.Create("px", 6441), true)
);

WriteLiteralTo(__razor_helper_writer,">\r\n                            <table");

WriteLiteralTo(__razor_helper_writer," class=\"table ng-cloak\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                                <thead>\r\n                                    <tr");

WriteLiteralTo(__razor_helper_writer," id=\"tst_{{::entityListCtrl.getCollectionName()}}_entityList_header_columns\"");

WriteAttributeTo(__razor_helper_writer, "form-name", Tuple.Create(" form-name=\"", 6663), Tuple.Create("\"", 6695)
, Tuple.Create(Tuple.Create("", 6675), Tuple.Create<System.Object, System.Int32>(Model.FormName
, 6675), false)
);

WriteLiteralTo(__razor_helper_writer,">\r\n");

WriteLiteralTo(__razor_helper_writer,"                                        ");


 __razor_helper_writer.Write(DrawRightHeaders(addExpandEntityColumns, columns));

                                    
WriteLiteralTo(__razor_helper_writer,"\r\n                                    </tr>\r\n                                </thead>\r\n                            </table>\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");

WriteLiteralTo(__razor_helper_writer," class=\"advanced-grid__body-container grid-block\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                    <div");

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 7094), Tuple.Create("\"", 7189)
, Tuple.Create(Tuple.Create("", 7102), Tuple.Create("advanced-grid__left-body", 7102), true)
, Tuple.Create(Tuple.Create("", 7126), Tuple.Create<System.Object, System.Int32>(Model.HideVerticalScroll ? " hide-vertical-scroll" : ""
, 7126), false)
);

WriteAttributeTo(__razor_helper_writer, "style", Tuple.Create(" style=\"", 7190), Tuple.Create("\"", 7239)
, Tuple.Create(Tuple.Create("", 7198), Tuple.Create("width:", 7198), true)
, Tuple.Create(Tuple.Create(" ", 7204), Tuple.Create<System.Object, System.Int32>(Model.FixedColumnsWidth
, 7205), false)
, Tuple.Create(Tuple.Create("", 7236), Tuple.Create("px;", 7236), true)
);

WriteLiteralTo(__razor_helper_writer,">\r\n                        <table");

WriteLiteralTo(__razor_helper_writer," class=\"table ng-cloak\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                            <tbody>\r\n");

WriteLiteralTo(__razor_helper_writer,"                                ");


 __razor_helper_writer.Write(DrawRowRepeater(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer,"\r\n");

WriteTo(__razor_template_writer, DrawLeftColumns());

WriteLiteralTo(__razor_template_writer,"\r\n                                ");

})));

                                
WriteLiteralTo(__razor_helper_writer,"\r\n                                <tr");

WriteLiteralTo(__razor_helper_writer," class=\"no-entities\"");

WriteLiteralTo(__razor_helper_writer," ng-show=\"entityListCtrl.entities && entityListCtrl.entities.length === 0\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                                    <td></td>\r\n                                </tr>\r\n                            </tbody>\r\n                        </table>\r\n                    </div>\r\n                    <section");

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 7838), Tuple.Create("\"", 7934)
, Tuple.Create(Tuple.Create("", 7846), Tuple.Create("advanced-grid__right-body", 7846), true)
, Tuple.Create(Tuple.Create("", 7871), Tuple.Create<System.Object, System.Int32>(Model.HideVerticalScroll ? " hide-vertical-scroll" : ""
, 7871), false)
);

WriteAttributeTo(__razor_helper_writer, "style", Tuple.Create(" style=\"", 7935), Tuple.Create("\"", 7997)
, Tuple.Create(Tuple.Create("", 7943), Tuple.Create("width:", 7943), true)
, Tuple.Create(Tuple.Create(" ", 7949), Tuple.Create("calc(100%", 7950), true)
, Tuple.Create(Tuple.Create(" ", 7959), Tuple.Create("-", 7960), true)
, Tuple.Create(Tuple.Create(" ", 7961), Tuple.Create<System.Object, System.Int32>(Model.FixedColumnsWidth
, 7962), false)
, Tuple.Create(Tuple.Create("", 7993), Tuple.Create("px);", 7993), true)
);

WriteLiteralTo(__razor_helper_writer,">\r\n                        <div");

WriteLiteralTo(__razor_helper_writer," class=\"advanced-grid__right-body-scroller\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                            <table");

WriteLiteralTo(__razor_helper_writer," class=\"table ng-cloak\"");

WriteAttributeTo(__razor_helper_writer, "style", Tuple.Create(" style=\"", 8132), Tuple.Create("\"", 8165)
, Tuple.Create(Tuple.Create("", 8140), Tuple.Create("width:", 8140), true)
, Tuple.Create(Tuple.Create(" ", 8146), Tuple.Create<System.Object, System.Int32>(totalColumnWidth
, 8147), false)
, Tuple.Create(Tuple.Create("", 8162), Tuple.Create("px;", 8162), true)
);

WriteLiteralTo(__razor_helper_writer,">\r\n                                <tbody>\r\n");

WriteLiteralTo(__razor_helper_writer,"                                    ");


 __razor_helper_writer.Write(DrawRowRepeater(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer,"\r\n");

WriteTo(__razor_template_writer, DrawRightColumns(addExpandEntityColumns, columns));

WriteLiteralTo(__razor_template_writer,"\r\n                                    ");

})));

                                    
WriteLiteralTo(__razor_helper_writer,"\r\n                                    <tr");

WriteLiteralTo(__razor_helper_writer," class=\"no-entities\"");

WriteLiteralTo(__razor_helper_writer," ng-show=\"entityListCtrl.entities && entityListCtrl.entities.length === 0\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                                        <td>No records to display</td>\r\n                                    </tr>\r\n                                </tbody>\r\n                            </table>\r\n                        </div>\r\n                    </section>\r\n                </div>\r\n            </isa-advanced-grid>\r\n");

WriteLiteralTo(__razor_helper_writer,"            ");


 __razor_helper_writer.Write(DrawSpinner());

                          
WriteLiteralTo(__razor_helper_writer,"\r\n        </div>\r\n");

            }
            else
            {
                
                __razor_helper_writer.Write("        <div");

WriteLiteralTo(__razor_helper_writer," class=\"grid-block table-block\"");

WriteLiteralTo(__razor_helper_writer,">\r\n            <isa-table>\r\n                <isa-table-header>\r\n                    <table");

WriteLiteralTo(__razor_helper_writer," class=\"table ng-cloak\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                        <thead>\r\n                            <tr>\r\n");

WriteLiteralTo(__razor_helper_writer,"                                ");


 __razor_helper_writer.Write(DrawLeftHeaders());

                            
WriteLiteralTo(__razor_helper_writer,"\r\n");

WriteLiteralTo(__razor_helper_writer,"                                ");


 __razor_helper_writer.Write(DrawRightHeaders(addExpandEntityColumns, columns));

                            
WriteLiteralTo(__razor_helper_writer,"\r\n                            </tr>\r\n                        </thead>\r\n                    </table>\r\n                </isa-table-header>\r\n\r\n                <isa-table-content>\r\n                    <table");

WriteLiteralTo(__razor_helper_writer," class=\"table ng-cloak\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                        <tbody>\r\n");

WriteLiteralTo(__razor_helper_writer,"                            ");


 __razor_helper_writer.Write(DrawRowRepeater(item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer,"\r\n");

WriteTo(__razor_template_writer, DrawLeftColumns());

WriteLiteralTo(__razor_template_writer,"\r\n");

WriteTo(__razor_template_writer, DrawRightColumns(addExpandEntityColumns, columns));

WriteLiteralTo(__razor_template_writer,"\r\n                            ");

})));

                            
WriteLiteralTo(__razor_helper_writer,"\r\n                            <tr");

WriteLiteralTo(__razor_helper_writer," class=\"text-center\"");

WriteLiteralTo(__razor_helper_writer," ng-show=\"entityListCtrl.entities && entityListCtrl.entities.length === 0\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                                <td>No records to display</td>\r\n                            </tr>\r\n                        </tbody>\r\n                    </table>\r\n                </isa-table-content>\r\n            </isa-table>\r\n        </div>\r\n");

            }
            
            });
        }
        
        public System.Web.WebPages.HelperResult DrawRowRepeater(System.Func<object, object> content)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                
                    __razor_helper_writer.Write("    <tr");

WriteLiteralTo(__razor_helper_writer," ng-repeat=\"entity in entityListCtrl.entities\"");

WriteLiteralTo(__razor_helper_writer," ng-show=\"entityListCtrl.shouldShow(entity.id)\"");

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 10322), Tuple.Create("\"", 10456)
, Tuple.Create(Tuple.Create("", 10330), Tuple.Create("tst_", 10330), true)
, Tuple.Create(Tuple.Create("", 10334), Tuple.Create<System.Object, System.Int32>(Model.EntitiesViewModel.EntityDefinition.PluralizedName
, 10334), false)
, Tuple.Create(Tuple.Create("", 10397), Tuple.Create("_{{::(entity.propertyName", 10397), true)
, Tuple.Create(Tuple.Create(" ", 10422), Tuple.Create("?", 10423), true)
, Tuple.Create(Tuple.Create(" ", 10424), Tuple.Create("entity.propertyName", 10425), true)
, Tuple.Create(Tuple.Create(" ", 10444), Tuple.Create(":", 10445), true)
, Tuple.Create(Tuple.Create(" ", 10446), Tuple.Create("$index)}}", 10447), true)
);

WriteLiteralTo(__razor_helper_writer," ng-class=\"entityListCtrl.isSelected(entity.id) ? \'list-row--is-selected\' : \'\'\"");

WriteLiteralTo(__razor_helper_writer," ");

 WriteTo(__razor_helper_writer, !Model.FixedRowsHeight.HasValue ? string.Empty : string.Format("style=height:{0}px;", Model.FixedRowsHeight));

WriteLiteralTo(__razor_helper_writer," emit-repeat-finished>\r\n");

WriteLiteralTo(__razor_helper_writer,"        ");

 WriteTo(__razor_helper_writer, content(null));

WriteLiteralTo(__razor_helper_writer,"\r\n    </tr>\r\n");

            
            });
        }

        public System.Web.WebPages.HelperResult DrawLeftHeaders()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                
                    
                    
                     if (Model.ShowSelectColumn)
                    {
                        __razor_helper_writer.Write("            <th");

WriteLiteralTo(__razor_helper_writer," class=\"text-center column-select\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                <input");

WriteLiteralTo(__razor_helper_writer," type=\"checkbox\"");

WriteLiteralTo(__razor_helper_writer," ng-checked=\"!entityListCtrl.areNoneSelected()\"");

WriteLiteralTo(__razor_helper_writer,"\r\n                       ng-click=\"entityListCtrl.areNoneSelected() ? entityListCtrl.selectAll() : entityListCtrl.unselectAll()\"");

WriteLiteralTo(__razor_helper_writer," />\r\n            </th>\r\n");

}

                     if (Model.ShowEditColumn)
                    {
                        __razor_helper_writer.Write("            <th");

WriteLiteralTo(__razor_helper_writer," class=\"text-center column-edit\"");

WriteLiteralTo(__razor_helper_writer,">\r\n                <div");

WriteLiteralTo(__razor_helper_writer," class=\"column-header text-center\"");

WriteLiteralTo(__razor_helper_writer,">\r\n");

 if (Model.EntitiesViewModel.EntityDefinition.CanEdit && (Model.EntitiesViewModel.Form.ShowEditButton || !Model.EntitiesViewModel.Form.ShowViewButton))
                    {
                        __razor_helper_writer.Write("                    <i");

WriteLiteralTo(__razor_helper_writer," class=\"fa-light fa-pen\"");

WriteLiteralTo(__razor_helper_writer," style=\"font-size: 18px;\"");

WriteAttributeTo(__razor_helper_writer, "title", Tuple.Create(" title=\'", 11512), Tuple.Create("\'", 11531)
, Tuple.Create(Tuple.Create("", 11520), Tuple.Create<System.Object, System.Int32>(TS.Invoke("Edit")
, 11520), false)
);

WriteLiteralTo(__razor_helper_writer,"></i>    \r\n");

}
                    else
                    {
                        __razor_helper_writer.Write("                    <i");

WriteLiteralTo(__razor_helper_writer," class=\"fa-light fa-eye\"");

WriteLiteralTo(__razor_helper_writer," style=\"font-size: 18px;\"");

WriteAttributeTo(__razor_helper_writer, "title", Tuple.Create(" title=\'", 11642), Tuple.Create("\'", 11661)
, Tuple.Create(Tuple.Create("", 11650), Tuple.Create<System.Object, System.Int32>(TS.Invoke("View")
, 11650), false)
);

WriteLiteralTo(__razor_helper_writer,"></i>\r\n");

}
                    WriteLiteralTo(__razor_helper_writer,"                </div>\r\n            </th>\r\n");

                }

                
            });
        }

        public System.Web.WebPages.HelperResult DrawRightHeaders(bool addExpandEntityColumns, System.Collections.Generic.ICollection<Jalnotec.Core.ApplicationDictionary.PropertyDefinitionDto> columns)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                
                    
                    
                     if (Model.AdditionalColumnHeaders != null && Model.PrependAdditionalColumns)
                    {
                        
                        
                         WriteTo(__razor_helper_writer, Model.AdditionalColumnHeaders(null));

}
                    
                     var index = 0;

                    foreach (var column in columns)
                    {
                        var stSort = column.Name;
                        if (column.ControlType is LookupDropDownControl)
                        {
                            stSort = "";
                            var controlName = column.Name.Replace("Id", "");
                            var username = AdminContext.Current.UserProfile != null ? AdminContext.Current.UserProfile.UserName : string.Empty;
                            var entityName = (column.ControlType as LookupDropDownControl).GetEntityName(column);
                            var entityDefinition = DependencyLocator.Current.GetInstance<IEntityDefinitionProvider>().GetByName(entityName, username);
                            var matches = System.Text.RegularExpressions.Regex.Matches(entityDefinition.DisplayNameFormat, "{(\\w+)}");

                            foreach (System.Text.RegularExpressions.Match match in matches)
                            {
                                stSort += controlName + "/" + match.Value.Replace("{", "").Replace("}", "") + "-";
                            }

                            if (stSort.Length > 0)
                            {
                                stSort = stSort.Substring(0, stSort.Length - 1);
                            }
                        }

                        if (addExpandEntityColumns)
                        {
                            if (index++ >= Model.EntitiesViewModel.Columns.Count)
                            {
                                stSort = Model.ExpandEntity + "/" + stSort;
                            }
                        }

                        if (!column.IsSortable)
                        {
                            stSort = "";
                        }

                        var style = Model.UseAdvancedGrid ? column.ColumnWidth + "px" : "auto";
                        
                        
                        __razor_helper_writer.Write("        <th");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 13423), Tuple.Create("\"", 13515)
, Tuple.Create(Tuple.Create("", 13428), Tuple.Create("tst_{{::entityListCtrl.getCollectionName()}}_entityList_column_container_", 13428), true)
, Tuple.Create(Tuple.Create("", 13501), Tuple.Create<System.Object, System.Int32>(column.Name
, 13501), false)
);

WriteLiteralTo(__razor_helper_writer," class=\"text-left is-actionable\"");

WriteLiteralTo(__razor_helper_writer," ");

WriteTo(__razor_helper_writer, stSort == "" ? "" : "st-sort=" + stSort);

WriteLiteralTo(__razor_helper_writer," property-name=\"");

 WriteTo(__razor_helper_writer, column.Name);

WriteLiteralTo(__razor_helper_writer,"\" style=\"width: ");

 WriteTo(__razor_helper_writer, style);

WriteLiteralTo(__razor_helper_writer,";\" draggable=\"{{entityListCtrl.allowEditColumns}}\">\r\n            <div");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 13708), Tuple.Create("\"", 13788)
, Tuple.Create(Tuple.Create("", 13713), Tuple.Create("tst_{{::entityListCtrl.getCollectionName()}}_entityList_column_", 13713), true)
, Tuple.Create(Tuple.Create("", 13776), Tuple.Create<System.Object, System.Int32>(column.Name
, 13776), false)
);

WriteLiteralTo(__razor_helper_writer," class=\"column-header\"");

WriteLiteralTo(__razor_helper_writer,">");

 WriteTo(__razor_helper_writer, TS.Invoke(column.Label));

WriteLiteralTo(__razor_helper_writer,"</div>\r\n        </th>\r\n");

}
                    
                     if (Model.AdditionalColumnHeaders != null && !Model.PrependAdditionalColumns)
                    {
                        
                        
                         WriteTo(__razor_helper_writer, Model.AdditionalColumnHeaders(null));

                    }
                
            
            });
        }

        public System.Web.WebPages.HelperResult DrawLeftColumns()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                
                    
                    
                     if (Model.ShowSelectColumn)
                    {
                        __razor_helper_writer.Write("        <td");

WriteLiteralTo(__razor_helper_writer," class=\"text-center column-select\"");

WriteLiteralTo(__razor_helper_writer,">\r\n            <input");

WriteLiteralTo(__razor_helper_writer," id=\"tst_{{::entityListCtrl.getCollectionName()}}_entityList_select_{{entity.id}}\"");

WriteLiteralTo(__razor_helper_writer," class=\"tst_{{::entityListCtrl.getCollectionName()}}_entityList_select_{{$index}}\"");

WriteLiteralTo(__razor_helper_writer," type=\"checkbox\"");

WriteLiteralTo(__razor_helper_writer," ng-checked=\"entityListCtrl.isSelected(entity.id)\"");

WriteLiteralTo(__razor_helper_writer," ng-click=\"entityListCtrl.updateSelected($event, entity.id)\"");

WriteLiteralTo(__razor_helper_writer," ng-disabled=\"::entityListCtrl.isSelectionDisabled(entity.id)\"");

WriteLiteralTo(__razor_helper_writer,"/>\r\n        </td>\r\n");

}
                    
                     if (Model.ShowEditColumn)
                    {
                        var conditionForReadOnly = string.IsNullOrEmpty(Model.ConditionForReadOnly) ? "false" : Model.ConditionForReadOnly;
                        
                        
                        __razor_helper_writer.Write("        <td");

WriteLiteralTo(__razor_helper_writer," class=\"text-center column-edit\"");

WriteLiteralTo(__razor_helper_writer,">\r\n            <a");

WriteLiteralTo(__razor_helper_writer," class=\"button button-icon\"");

WriteLiteralTo(__razor_helper_writer,"\r\n               id=\"tst_{{::entityListCtrl.getCollectionName()}}_entityList_{{entity.id}}_edit\"");

WriteLiteralTo(__razor_helper_writer,"\r\n               ng-click=\"entityListCtrl.editSingleRecord($event, entity)\"");

WriteAttributeTo(__razor_helper_writer, "ng-href", Tuple.Create("\r\n               ng-href=\"", 14967), Tuple.Create("\"", 15192)
, Tuple.Create(Tuple.Create("", 14993), Tuple.Create("/admin/data/", 14993), true)
, Tuple.Create(Tuple.Create("", 15005), Tuple.Create<System.Object, System.Int32>(Model.FormName != null ? Model.FormName.ToLower() : Model.EntitiesViewModel.EntityDefinition.PluralizedName.ToLower()
, 15005), false)
, Tuple.Create(Tuple.Create("", 15140), Tuple.Create("/{{entity.id}}?{{entityListCtrl.getParentsForUrl()}}", 15140), true)
);

WriteLiteralTo(__razor_helper_writer,">\r\n                <i");

WriteLiteralTo(__razor_helper_writer," class=\"fa-light\"");

WriteAttributeTo(__razor_helper_writer, "ng-class", Tuple.Create(" ng-class=\"", 15231), Tuple.Create("\"", 15391)
, Tuple.Create(Tuple.Create("", 15242), Tuple.Create<System.Object, System.Int32>(Model.CanShowEditIcon.ToString().ToLower()
, 15242), false)
, Tuple.Create(Tuple.Create(" ", 15290), Tuple.Create("&&", 15291), true)
, Tuple.Create(Tuple.Create(" ", 15293), Tuple.Create("!(", 15294), true)
, Tuple.Create(Tuple.Create("", 15296), Tuple.Create<System.Object, System.Int32>(conditionForReadOnly
, 15296), false)
, Tuple.Create(Tuple.Create("", 15317), Tuple.Create(")", 15317), true)
, Tuple.Create(Tuple.Create(" ", 15318), Tuple.Create("&&", 15319), true)
, Tuple.Create(Tuple.Create(" ", 15321), Tuple.Create("!entityListCtrl.overrideWithViewIcon(entity.id)", 15322), true)
, Tuple.Create(Tuple.Create(" ", 15369), Tuple.Create("?", 15370), true)
, Tuple.Create(Tuple.Create(" ", 15371), Tuple.Create("\'fa-pen\'", 15372), true)
, Tuple.Create(Tuple.Create(" ", 15380), Tuple.Create(":", 15381), true)
, Tuple.Create(Tuple.Create(" ", 15382), Tuple.Create("\'fa-eye\'", 15383), true)
);

WriteLiteralTo(__razor_helper_writer,"></i>\r\n            </a>\r\n        </td>\r\n");

 }
                
            
            });
        }

        public System.Web.WebPages.HelperResult DrawRightColumns(bool addExpandEntityColumns, System.Collections.Generic.ICollection<Jalnotec.Core.ApplicationDictionary.PropertyDefinitionDto> columns)
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                
                     var controlTypeViewModelProvider = DependencyLocator.Current.GetInstance<Jalnotec.Admin.Providers.IControlTypeViewModelProvider>();
                    
                     if (Model.AdditionalColumns != null && Model.PrependAdditionalColumns)
                    {
                        
                        
                         WriteTo(__razor_helper_writer, Model.AdditionalColumns(null));

}
                    
                     var index = 0;
                    foreach (var column in columns)
                    {
                        var style = Model.UseAdvancedGrid ? column.ColumnWidth + "px" : "auto";
                        
                        
                        __razor_helper_writer.Write("            <td");

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 15965), Tuple.Create("\"", 16060)
, Tuple.Create(Tuple.Create("", 15973), Tuple.Create("text-left", 15973), true)
, Tuple.Create(Tuple.Create(" ", 15982), Tuple.Create("tst_{{::entityListCtrl.getCollectionName()}}_entityList_column_", 15983), true)
, Tuple.Create(Tuple.Create("", 16046), Tuple.Create<System.Object, System.Int32>(column.Name
, 16046), false)
);

WriteAttributeTo(__razor_helper_writer, "style", Tuple.Create(" style=\"", 16061), Tuple.Create("\"", 16085)
, Tuple.Create(Tuple.Create("", 16069), Tuple.Create("width:", 16069), true)
, Tuple.Create(Tuple.Create(" ", 16075), Tuple.Create<System.Object, System.Int32>(style
, 16076), false)
, Tuple.Create(Tuple.Create("", 16084), Tuple.Create(";", 16084), true)
);

WriteLiteralTo(__razor_helper_writer,">\r\n                <div");

WriteLiteralTo(__razor_helper_writer," class=\"column-content\"");

WriteLiteralTo(__razor_helper_writer,">\r\n");

 if (column.ControlType != null)
                        {
                          
                            
                             __razor_helper_writer.Write(Html.Partial("/Areas/Admin/Views/Data/ControlTypes/" + column.ControlType.ViewName + "_Display.cshtml",
                                                          controlTypeViewModelProvider.GetControlTypeViewModel(column, null,
                                                              (!addExpandEntityColumns ||
                                                                   index++ >= Model.EntitiesViewModel.Columns.Count)
                                                                  ? Model.ExpandEntity : null)));

}
                    WriteLiteralTo(__razor_helper_writer,"                </div>\r\n            </td>\r\n");

                    }
                    
                     if (Model.AdditionalColumns != null && !Model.PrependAdditionalColumns)
                    {
                        
                        
                         WriteTo(__razor_helper_writer, Model.AdditionalColumns(null));

}

                     if (Model.UseAdvancedGrid)
                    {
                        __razor_helper_writer.Write("        <td");

WriteLiteralTo(__razor_helper_writer," style=\"width: 100%;\"");

WriteLiteralTo(__razor_helper_writer,"></td>\r\n");

}
                
            
            });
        }

        public System.Web.WebPages.HelperResult DrawSpinner()
        {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
                
                
                __razor_helper_writer.Write("    <div");

WriteLiteralTo(__razor_helper_writer," ng-show=\"entityListCtrl.showSpinner\"");

WriteLiteralTo(__razor_helper_writer," class=\"table-overlay\"");

WriteLiteralTo(__razor_helper_writer," id=\"tst_{{::entityListCtrl.getCollectionName()}}_entityList_loadingSpinner\"");

WriteLiteralTo(__razor_helper_writer,">\r\n        <div");

WriteLiteralTo(__razor_helper_writer," class=\"loader-bg\"");

WriteLiteralTo(__razor_helper_writer,">\r\n            <div");

WriteLiteralTo(__razor_helper_writer," class=\"loader loader-content-area\"");

WriteLiteralTo(__razor_helper_writer,"></div>\r\n        </div>\r\n    </div>\r\n");

            
            });
        }
        public _Areas_Admin_Views_Data_EntityList_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("\r\n");

            
            #line 7 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
  
    var useExpandEntity = !Model.ExpandEntity.IsBlank() && Model.EntitiesViewModel.ManyToManyColumns != null;
    var allColumns = useExpandEntity ? Model.EntitiesViewModel.Columns.Concat(Model.EntitiesViewModel.ManyToManyColumns).ToList() : Model.EntitiesViewModel.ManyToManyColumns ?? Model.EntitiesViewModel.Columns;

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(" st-table=\"entityListCtrl.entities\"");

WriteLiteral(" st-pipe=\"entityListCtrl.loadEntities\"");

WriteLiteral(" ng-if=\"entityListCtrl.isReady\"");

WriteLiteral(">\r\n");

            
            #line 15 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
 var instructionalText = Model.OverriddenInstructionalText ?? Model.EntitiesViewModel.Form.InstructionalText;

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 17 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
     if (!instructionalText.IsBlank())
    {

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"instructions ng-cloak\"");

WriteLiteral(">\r\n                <span>");

            
            #line 21 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
                 Write(TS.Invoke(instructionalText));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n            </div>\r\n        </div>\r\n");

            
            #line 24 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 26 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
     if (!Model.EntitiesViewModel.Form.TopContent.IsBlank())
    {

            
            #line default
            #line hidden
            
            #line 28 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
   Write(Html.Raw(Model.EntitiesViewModel.Form.TopContent));

            
            #line default
            #line hidden
            
            #line 29 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 31 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
     if (Model.ShowTitleBar)
    {

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(" ng-if=\"entityListCtrl.isDisplayList()\"");

WriteLiteral(">\r\n            <h1");

WriteLiteral(" class=\"title left\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"title__label\"");

WriteLiteral(">\r\n                    <span");

WriteLiteral(" id=\"tst_{{::entityListCtrl.getCollectionName()}}_entityList_count\"");

WriteLiteral(" ng-bind=\"entityListCtrl.itemCount | number:0\"");

WriteLiteral("></span>\r\n                    <span");

WriteLiteral(" ng-show=\"entityListCtrl.itemCount !== 1\"");

WriteLiteral(">");

            
            #line 35 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
                                                            Write(TS.Invoke(Model.EntitiesViewModel.EntityDefinition.PluralizedLabel));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                    <span");

WriteLiteral(" ng-show=\"entityListCtrl.itemCount === 1\"");

WriteLiteral(">");

            
            #line 36 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
                                                        Write(TS.Invoke(Model.EntitiesViewModel.EntityDefinition.Label));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n                </span>\r\n               \r\n            </h1>\r\n");

            
            #line 41 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
            
            
            #line default
            #line hidden
WriteLiteral("            ");

            
            #line 42 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
       Write(Model.Buttons(null));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n");

            
            #line 44 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n    <div");

WriteLiteral(" class=\"list-action-bar\"");

WriteLiteral(" ng-class=\"{ \'layout-flex-vertical\': entityListCtrl.getAppliedFilters().length > 2 }" +
"\"");

WriteLiteral(" ng-if=\"entityListCtrl.isDisplayList()\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"sub-content\"");

WriteLiteral(" ng-class=\"{ \'sub-content--full-width\': entityListCtrl.getAppliedFilters().length >" +
" 2 }\"");

WriteLiteral(">\r\n");

            
            #line 48 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
             if (Model.ShowSelectColumn)
            {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"selection-counter\"");

WriteLiteral(" ng-show=\"entityListCtrl.selectedIds.length > 0\"");

WriteLiteral(" ng-bind=\"entityListCtrl.selectedIds.length\"");

WriteLiteral("></div>\r\n");

            
            #line 50 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 52 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
             if (Model.BeforeFilterContent != null)
            {

            
            #line default
            #line hidden
            
            #line 54 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
           Write(Model.BeforeFilterContent(null));

            
            #line default
            #line hidden
            
            #line 55 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n            <div");

WriteLiteral(" class=\"layout-flex\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 58 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
           Write(Html.Partial("Filtering",
                new FilteringModel
                {
                    EntitiesViewModel = Model.EntitiesViewModel,
                    Prefix = Model.FilterPrefix,
                    CustomManyToManyFilterDefinitions = Model.EntitiesViewModel.ManyToManyFilterDefinitions,
                    ExpandEntity = Model.ExpandEntity
                }));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </div>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"main-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"filtering-actions\"");

WriteLiteral(">\r\n");

            
            #line 68 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
                 var quickFilters = (Model.EntitiesViewModel.ManyToManyQuickFilters ?? Model.EntitiesViewModel.QuickFilters).ToJson(true);

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n                <isa-quick-filter");

WriteLiteral(" on-change=\"entityListCtrl.reloadList()\"");

WriteLiteral(" filters-loaded=\"entityListCtrl.loadedInitialState\"");

WriteAttribute("available-quick-filters", Tuple.Create(" available-quick-filters=\"", 3565), Tuple.Create("\"", 3604)
, Tuple.Create(Tuple.Create("", 3591), Tuple.Create<System.Object, System.Int32>(quickFilters
, 3591), false)
);

WriteLiteral(" filters-collection=\"entityListCtrl.filtersCollection\"");

WriteAttribute("expand-entity", Tuple.Create(" expand-entity=\"", 3659), Tuple.Create("\"", 3699)
, Tuple.Create(Tuple.Create("", 3675), Tuple.Create<System.Object, System.Int32>(Model.ExpandEntity
, 3675), false)
);

WriteLiteral("></isa-quick-filter>\r\n            </div>\r\n\r\n            <div");

WriteLiteral(" class=\"paging-actions\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" id=\"tst_{{::entityListCtrl.getCollectionName()}}_entityList_pager\"");

WriteLiteral(" ng-show=\"entityListCtrl.needsPager()\"");

WriteLiteral(" st-pagination");

WriteLiteral(" st-page-change=\"entityListCtrl.pageChanged()\"");

WriteLiteral(" st-items-by-page=\"entityListCtrl.pageSize\"");

WriteLiteral(" st-template=\"/admin/directives/EntityListPager\"");

WriteLiteral("></span>\r\n                <span");

WriteLiteral(" ng-show=\"entityListCtrl.allowEditColumns\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" id=\"tst_{{::entityListCtrl.getCollectionName()}}_entityList_openColumnSelector\"");

WriteLiteral(" class=\"button button-icon right paging-actions__edit-columns\"");

WriteLiteral(" ng-click=\"entityListCtrl.editColumns()\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-columns-3\"");

WriteLiteral("></i></a>\r\n                </span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n" +
"\r\n");

            
            #line 82 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
     if (Model.CustomBarContent != null)
    {

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"list-action-bar\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

            
            #line 85 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
       Write(Model.CustomBarContent(null));

            
            #line default
            #line hidden
WriteLiteral("\r\n        </div>\r\n");

            
            #line 87 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 89 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
     if (Model.EntitiesViewModel.Form.LeftSidebarContent.IsBlank())
    {

            
            #line default
            #line hidden
            
            #line 91 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
   Write(DrawGrid(useExpandEntity, allColumns));

            
            #line default
            #line hidden
            
            #line 91 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
                                       
    }
    else
    {

            
            #line default
            #line hidden
WriteLiteral("        <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(" ng-if=\"entityListCtrl.isDisplayList()\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"medium-3 grid-block\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 99 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
               Write(Html.Raw(Model.EntitiesViewModel.Form.LeftSidebarContent));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n                <div");

WriteLiteral(" class=\"medium-9 grid-block\"");

WriteLiteral(">\r\n");

WriteLiteral("                    ");

            
            #line 103 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
               Write(DrawGrid(useExpandEntity, allColumns));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n            </div>\r\n        </div>\r\n");

            
            #line 107 "..\..\Areas\Admin\Views\Data\EntityList.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n\r\n");

WriteLiteral("\r\n");

WriteLiteral("\r\n");

WriteLiteral("\r\n");

        }
    }
}
#pragma warning restore 1591
