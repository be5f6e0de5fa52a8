#pragma warning disable 1591
namespace ASP {
    #line hidden
    using System;
    using System.Web;
    using Jalnotec.WebFramework.Mvc;
    using System.Web.WebPages;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using Jalnotec.Admin.Models;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Export/ExportEntities.cshtml")]
    public class _Areas_Admin_Views_Export_ExportEntities_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ExportViewModel> {
        public _Areas_Admin_Views_Export_ExportEntities_cshtml() {
        }
        public override void Execute() {
            
            #line 3 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
   
    var exportId = string.Format("tst_{0}Export", Model.PluralizedName);
    var exportInstructions = TS("The exports page is shared across multiple entities, such as Customers, Products, Warehouses, Orders, etc. and provides numerous options for exporting data. Because of the various options, it is recommended to refer to the corresponding documentation in the Help Center.");

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<isa-export");

WriteAttribute("pluralized-name", Tuple.Create(" pluralized-name=\"", 454), Tuple.Create("\"", 498)
            
            #line 11 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
, Tuple.Create(Tuple.Create("", 472), Tuple.Create<System.Object, System.Int32>(Model.PluralizedName
            
            #line default
            #line hidden
, 472), false)
);

WriteAttribute("pluralized-label", Tuple.Create(" pluralized-label=\"", 499), Tuple.Create("\"", 549)
            
            #line 11 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                                                                                 , Tuple.Create(Tuple.Create("", 518), Tuple.Create<System.Object, System.Int32>(TS(Model.PluralizedLabel)
            
            #line default
            #line hidden
, 518), false)
);

WriteLiteral(" class=\"vertical grid-block\"");

WriteAttribute("id", Tuple.Create(" id=\"", 578), Tuple.Create("\"", 597)
            
            #line 11 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                                                                                                               , Tuple.Create(Tuple.Create("", 583), Tuple.Create<System.Object, System.Int32>(exportId
            
            #line default
            #line hidden
, 583), false)
);

WriteLiteral("></isa-export>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"export-entities\"");

WriteLiteral(">\r\n    <div class=\"title-bar padding-left-32\">\r\n        <h1 class=\"title left\">");

            
            #line 15 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                          Write(TS("Export"));

            
            #line default
            #line hidden
WriteLiteral(" ");

            
            #line 15 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                                      Write(TS(Model.PluralizedLabel));

            
            #line default
            #line hidden
WriteLiteral(@"</h1>
        <span class=""right"">
            <a class=""button tertiary"" href=""#"" ng-click=""vm.cancel()"">");

            
            #line 17 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                                                                 Write(TS("Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n            <a class=\"button\" id=\"");

            
            #line 18 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                            Write(exportId);

            
            #line default
            #line hidden
WriteLiteral("_export\" href=\"#\" ng-disabled=\"!(vm.exporting && vm.exporting.length > 0)\" ng-click=\"(" +
"vm.exporting && vm.exporting.length > 0) && vm.export()\">");

            
            #line 18 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                                                                                                                                                                                                           Write(TS("Export"));

            
            #line default
            #line hidden
WriteLiteral(@"</a>
        </span>
    </div>
    <div class=""title-bar padding-left-32"">
        <span>");

            
            #line 21 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
         Write(exportInstructions);

            
            #line default
            #line hidden
WriteLiteral(@"</span>
    </div>
        <div class=""vertical grid-block padding-left-32"">
            <div>
            <div class=""medium-6 vertical grid-content padding-left-0"">
                <div>
                    <h4><b>");

            
            #line 26 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                      Write(TS("Select Export"));

            
            #line default
            #line hidden
WriteLiteral(@"</b></h4>

                    <select ng-model=""vm.exportAssignment""
                            ng-init="""" ng-change=""vm.getExportInfo()""
                            ng-options=""assignment as assignment.label for assignment in vm.assignments""
                            class=""medium-6"" id=""tst_exportAssignment""></select>
                </div>
            </div>
            <div class=""medium-6 vertical grid-content padding-left-0"">
                <div>
                    <h4><b>");

            
            #line 35 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                      Write(string.Format(TS("{0} to Export"), TS(Model.PluralizedLabel)));

            
            #line default
            #line hidden
WriteLiteral("</b></h4>\r\n                    <input ng-disabled=\"vm.selectedIds.length == 0\" type=" +
"\"radio\" ng-model=\"vm.exportSelect\" name=\"exportSelect\" value=\"selected\" id=\"exportSel" +
"ected\"/>\r\n                    <label for=\"exportSelected\" ng-class=\"{ \'activeradio\':" +
" vm.exportSelect === \'selected\' }\">");

            
            #line 36 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                                                                                                                                                      Write(string.Format(TS("Selected {0} ({1} {0})"), "{{vm.selectedLabel}}", "{{vm.selectedIds.length}}"));

            
            #line default
            #line hidden
WriteLiteral("</label><br/>\r\n                    <input ng-disabled=\"vm.exportFilter.length == 0\" " +
"type=\"radio\" ng-model=\"vm.exportSelect\" name=\"exportSelect\" value=\"filtered\" id=\"exp" +
"ortFiltered\"/>\r\n                    <label for=\"exportFiltered\" ng-class=\"{ \'activeradi" +
"o\': vm.exportSelect === \'filtered\' }\">");

            
            #line 37 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                                                                                                                                                     Write(string.Format(TS("Filtered {0} ({1} {0})"), "{{vm.filteredLabel}}", "{{vm.filteredIds}}"));

            
            #line default
            #line hidden
WriteLiteral(@"</label><br/>
                    <input type=""radio"" ng-model=""vm.exportSelect"" name=""exportSelect"" value=""all"" id=""exportAll""/>
                    <label for=""exportAll"" ng-class=""{ 'activeradio': vm.exportSelect === 'all' }"">");

            
            #line 39 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                                                                                                           Write(string.Format(TS("All {0}"), TS(Model.PluralizedLabel)));

            
            #line default
            #line hidden
WriteLiteral(@"</label>
                </div>
            </div>
            <br>
            <div class=""medium-6 vertical grid-content padding-left-0"">
                <h4><b>");

            
            #line 43 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                  Write(TS("Select Columns To Export"));

            
            #line default
            #line hidden
WriteLiteral(@"</b></h4>
            </div>
        </div>
        <div class=""grid-block form-section"">
            <div class=""medium-6 grid-content form-content noscroll"">
                <div ng-if=""vm.enableMoveAllToNonExporting()"" class=""text-right"">
                    <a ng-if=""vm.saved"" href=""javascript:void(0);""><i class=""fa-light fa-circle-check""></i> ");

            
            #line 47 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                                                                                                Write(TS("Saved"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n                    <a ng-if=\"!vm.saved\" href=\"javascript:void(0);\" ng-click=" +
"\"vm.saveDefaultSelections()\">");

            
            #line 48 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                                                                                                                                 Write(TS("Save As Default Selections"));

            
            #line default
            #line hidden
WriteLiteral(@"</a>
                </div>
                <section>
                    <table class=""table"">
                        <thead>
                            <tr>
                                <th class=""text-center column-select"">
                                    <input ng-disabled=""!vm.enableMoveAllToNonExporting()"" ng-click=""vm.moveAllToNotExporting($event)"" type=""checkbox"" ng-checked=""true"">
                                </th>
                                <th ng-click=""vm.changeSort('exporting')"" ng-class=""{ 'is-sorted-asc': vm.exportingReverse, 'is-sorted-desc': !vm.exportingReverse }"" class=""is-actionable"">
                                    <div class=""column-header text-left"">");

            
            #line 57 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                                                                    Write(TS("Exporting"));

            
            #line default
            #line hidden
WriteLiteral(@"</div>
                                </th>
                            </tr>
                        </thead>
                        <tbody ui-sortable ng-model=""vm.exporting"">
                            <tr class=""is-actionable"" id=""tst_exportEntities_exporting_{{column.label.replaceAll(' ', '_')}}"" ng-repeat=""column in vm.exporting"" ng-click=""vm.moveToNotExporting(column.value)"" style=""cursor: move"">
                                <td class=""text-center column-select"">
                                    <input ng-disabled=""column.required"" type=""checkbox"" ng-checked=""true"">
                                </td>
                                <td>{{column.label}}</td>
                            </tr>
                        </tbody>
                    </table>
                </section>
            </div>
            <div class=""medium-6 grid-content form-content noscroll"">
                <div ng-if=""vm.enableMoveAllToNonExporting()"" class=""align-spaced"">
                    <div>&nbsp;</div>
                </div>
                <section>
                    <table clas");

WriteLiteral(@"s=""table"">
                        <thead>
                            <tr>
                                <th class=""text-center column-select"">
                                    <input ng-click=""vm.moveAllToExporting($event)"" type=""checkbox"" ng-checked=""false"">
                                </th>
                                <th ng-click=""vm.changeSort('not-exporting')"" ng-class=""{ 'is-sorted-asc': vm.notExportingReverse, 'is-sorted-desc': !vm.notExportingReverse }"" class=""is-actionable"">
                                    <div class=""column-header text-left"">");

            
            #line 75 "..\..\Areas\Admin\Views\Export\ExportEntities.cshtml"
                                                                    Write(TS("Not Exporting"));

            
            #line default
            #line hidden
WriteLiteral(@"</div>
                                </th>
                            </tr>
                        </thead>
                        <tbody>
                            <tr class=""is-actionable"" id=""tst_exportEntities_notExporting_{{column.label.replaceAll(' ', '_')}}"" ng-repeat=""column in vm.notExporting | orderBy:'label':vm.notExportingReverse"" ng-click=""vm.moveToExporting(column.value)"">
                                <td class=""text-center column-select"">
                                    <input type=""checkbox"" ng-checked=""false"">
                                </td>
                                <td>{{column.label}}</td>
                            </tr>
                        </tbody>
                    </table>
                </section>
            </div>
        </div>
    </div>

</script>");

        }
    }
}
#pragma warning restore 1591
