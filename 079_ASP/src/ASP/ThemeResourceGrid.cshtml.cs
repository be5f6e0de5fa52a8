#pragma warning disable 1591

#region Designer generated code

namespace ASP
{
    using System;
    using WebActivatorEx;


    using System.IO;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using Jalnotec.Admin.Models;
    using Jalnotec.WebFramework.Mvc;
    
    /// <summary>
    ///Razor view used to process and load the "ThemeResourceGrid" content page.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/ThemeResourceGrid.cshtml")]
    public class _Areas_Admin_Views_Directives_ThemeResourceGrid_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ThemeResourceGridModel>
    {

        /// <summary>
        /// Constructs the Razor view used to process and load the "ThemeResourceGrid" content page.
        /// </summary>
        public _Areas_Admin_Views_Directives_ThemeResourceGrid_cshtml()
        {
        }
        /// <summary>
        ///Executes the logic of the Razor view to create the "ThemeResourceGrid" content page,
        ///and writes the markup associated with the page.
        ///</summary>
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"modal-table-container\"");

WriteAttribute("st-table", Tuple.Create(" st-table=\"", 87), Tuple.Create("\"", 125)
            
            #line 3 "..\..\Areas\Admin\Views\Directives\ThemeResourceGrid.cshtml"
, Tuple.Create(Tuple.Create("", 98), Tuple.Create("vm.", 98), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 101), Tuple.Create<System.Object, System.Int32>(Model.DisplayCollection
            
            #line default
            #line hidden
, 101), false)
);

WriteAttribute("st-safe-src", Tuple.Create(" st-safe-src=\"", 126), Tuple.Create("\"", 160)
            
            #line 3 "..\..\Areas\Admin\Views\Directives\ThemeResourceGrid.cshtml"
, Tuple.Create(Tuple.Create("", 140), Tuple.Create("vm.", 140), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 143), Tuple.Create<System.Object, System.Int32>(Model.Collection
            
            #line default
            #line hidden
, 143), false)
);

WriteLiteral(">\r\n\r\n    <isa-table>\r\n        <isa-table-header");

WriteLiteral(" class=\"theme-resource-grid-border\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"theme-resource-grid-width\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                    <thead>\r\n                        <tr>\r\n                            <th");

WriteLiteral(" class=\"text-center column-select\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" type=\"checkbox\"");

WriteAttribute("ng-checked", Tuple.Create(" ng-checked=\"", 519), Tuple.Create("\"", 586)
            
            #line 10 "..\..\Areas\Admin\Views\Directives\ThemeResourceGrid.cshtml"
, Tuple.Create(Tuple.Create("", 532), Tuple.Create("!vm.areNoneSelected(vm.", 532), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 555), Tuple.Create<System.Object, System.Int32>(Model.Collection
            
            #line default
            #line hidden
, 555), false)
, Tuple.Create(Tuple.Create("", 574), Tuple.Create("SelectedIds)", 574), true)
);

WriteAttribute("ng-click", Tuple.Create("\r\n                                       ng-click=\"", 587), Tuple.Create("\"", 817)
            
            #line 11 "..\..\Areas\Admin\Views\Directives\ThemeResourceGrid.cshtml"
, Tuple.Create(Tuple.Create("", 638), Tuple.Create("vm.areNoneSelected(vm.", 638), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 660), Tuple.Create<System.Object, System.Int32>(Model.Collection
            
            #line default
            #line hidden
, 660), false)
, Tuple.Create(Tuple.Create("", 679), Tuple.Create("SelectedIds)", 679), true)
, Tuple.Create(Tuple.Create(" ", 691), Tuple.Create("?", 692), true)
, Tuple.Create(Tuple.Create(" ", 693), Tuple.Create("vm.selectAll(vm.", 694), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 710), Tuple.Create<System.Object, System.Int32>(Model.Collection
            
            #line default
            #line hidden
, 710), false)
, Tuple.Create(Tuple.Create("", 729), Tuple.Create("SelectedIds,", 729), true)
, Tuple.Create(Tuple.Create(" ", 741), Tuple.Create("vm.", 742), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 745), Tuple.Create<System.Object, System.Int32>(Model.Collection
            
            #line default
            #line hidden
, 745), false)
, Tuple.Create(Tuple.Create("", 764), Tuple.Create(")", 764), true)
, Tuple.Create(Tuple.Create(" ", 765), Tuple.Create(":", 766), true)
, Tuple.Create(Tuple.Create(" ", 767), Tuple.Create("vm.unselectAll(vm.", 768), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 786), Tuple.Create<System.Object, System.Int32>(Model.Collection
            
            #line default
            #line hidden
, 786), false)
, Tuple.Create(Tuple.Create("", 805), Tuple.Create("SelectedIds)", 805), true)
);

WriteLiteral(">\r\n                            </th>\r\n                            <th");

WriteLiteral(" class=\"text-left theme-resource-file-column\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">File</div>\r\n                            </th>\r\n                            <th");

WriteLiteral(" class=\"text-left theme-resource-version-column\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">Ver.</div>\r\n                            </th>\r\n                            <th");

WriteLiteral(" class=\"text-left theme-resource-status-column\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">Status</div>\r\n                            </th>\r\n                            <th");

WriteLiteral(" class=\"text-left theme-resource-modified-on-column\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">Modified</div>\r\n                            </th>\r\n                            <th");

WriteLiteral(" class=\"text-left theme-resource-modified-by-column\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">Modified By</div>\r\n                            </th>\r\n                        </tr>\r\n                    </thead>\r\n                </table>\r\n            </div>\r\n        </isa-table-header>\r\n\r\n        <section");

WriteLiteral(" class=\"table-content grid-block\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"theme-resource-grid-width\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                    <tbody>\r\n                        <tr");

WriteAttribute("ng-show", Tuple.Create(" ng-show=\"", 2151), Tuple.Create("\"", 2190)
            
            #line 65 "..\..\Areas\Admin\Views\Directives\ThemeResourceGrid.cshtml"
, Tuple.Create(Tuple.Create("", 2161), Tuple.Create("vm.", 2161), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 2164), Tuple.Create<System.Object, System.Int32>(Model.Collection
            
            #line default
            #line hidden
, 2164), false)
, Tuple.Create(Tuple.Create("", 2183), Tuple.Create(".length", 2183), true)
);

WriteAttribute("ng-repeat", Tuple.Create("\r\n                            ng-repeat=\"", 2191), Tuple.Create("\"", 2261)
            
            #line 66 "..\..\Areas\Admin\Views\Directives\ThemeResourceGrid.cshtml"
, Tuple.Create(Tuple.Create("", 2232), Tuple.Create("row", 2232), true)
, Tuple.Create(Tuple.Create(" ", 2235), Tuple.Create("in", 2236), true)
, Tuple.Create(Tuple.Create(" ", 2238), Tuple.Create("vm.", 2239), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 2242), Tuple.Create<System.Object, System.Int32>(Model.Collection
            
            #line default
            #line hidden
, 2242), false)
);

WriteLiteral(">\r\n\r\n                            <td");

WriteLiteral(" class=\"text-center column-select\"");

WriteLiteral(">\r\n                                <input");

WriteLiteral(" type=\"checkbox\"");

WriteAttribute("ng-checked", Tuple.Create(" ng-checked=\"", 2389), Tuple.Create("\"", 2458)
            
            #line 68 "..\..\Areas\Admin\Views\Directives\ThemeResourceGrid.cshtml"
, Tuple.Create(Tuple.Create("", 2402), Tuple.Create("vm.isSelected(vm.", 2402), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 2419), Tuple.Create<System.Object, System.Int32>(Model.Collection
            
            #line default
            #line hidden
, 2419), false)
, Tuple.Create(Tuple.Create("", 2438), Tuple.Create("SelectedIds,", 2438), true)
, Tuple.Create(Tuple.Create(" ", 2450), Tuple.Create("row.id)", 2451), true)
);

WriteAttribute("ng-click", Tuple.Create("\r\n                                       ng-click=\"", 2459), Tuple.Create("\"", 2578)
            
            #line 69 "..\..\Areas\Admin\Views\Directives\ThemeResourceGrid.cshtml"
, Tuple.Create(Tuple.Create("", 2510), Tuple.Create("vm.updateSelected($event,", 2510), true)
, Tuple.Create(Tuple.Create(" ", 2535), Tuple.Create("vm.", 2536), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 2539), Tuple.Create<System.Object, System.Int32>(Model.Collection
            
            #line default
            #line hidden
, 2539), false)
, Tuple.Create(Tuple.Create("", 2558), Tuple.Create("SelectedIds,", 2558), true)
, Tuple.Create(Tuple.Create(" ", 2570), Tuple.Create("row.id)", 2571), true)
);

WriteLiteral(">\r\n                            </td>\r\n                            <td");

WriteLiteral(" class=\"text-left theme-resource-file-column\"");

WriteLiteral(">{{row.file}}</td>\r\n                            <td");

WriteLiteral(" class=\"text-center theme-resource-version-column\"");

WriteLiteral(">{{row.versionNumber}}</td>\r\n                            <td");

WriteLiteral(" class=\"text-left theme-resource-status-column\"");

WriteLiteral(">{{row.status}}</td>\r\n                            <td");

WriteLiteral(" class=\"text-left theme-resource-modified-on-column\"");

WriteLiteral(">{{row.modifiedOn}}</td>\r\n                            <td");

WriteLiteral(" class=\"text-left theme-resource-modified-by-column\"");

WriteLiteral(">{{row.modifiedBy}}</td>\r\n                        </tr>\r\n                        <tr");

WriteAttribute("ng-hide", Tuple.Create(" ng-hide=\"", 3199), Tuple.Create("\"", 3238)
            
            #line 75 "..\..\Areas\Admin\Views\Directives\ThemeResourceGrid.cshtml"
, Tuple.Create(Tuple.Create("", 3209), Tuple.Create("vm.", 3209), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 3212), Tuple.Create<System.Object, System.Int32>(Model.Collection
            
            #line default
            #line hidden
, 3212), false)
, Tuple.Create(Tuple.Create("", 3231), Tuple.Create(".length", 3231), true)
);

WriteLiteral(">\r\n                            <td");

WriteLiteral(" class=\"table-empty-content\"");

WriteLiteral(" colspan=\"6\"");

WriteLiteral(">{{vm.emptyGridContentLabel}}</td>\r\n                        </tr>\r\n                    </tbody>\r\n                </table>\r\n            </div>\r\n        </section>\r\n    </isa-table>\r\n\r\n</div>");

        }
    }
}
#endregion
#pragma warning restore 1591
