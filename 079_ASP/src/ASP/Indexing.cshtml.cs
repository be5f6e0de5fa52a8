#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web.Mvc;
    using System.Web.Optimization;
    using System.Web.UI;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Search/Indexing.cshtml")]
    public class _Areas_Admin_Views_Search_Indexing_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Areas_Admin_Views_Search_Indexing_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 3 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
  
    var pageId = "tst_searchIndexingPage";
    var rebuildAllAlert = TS("You must rebuild all before you can rebuild an individual index.");


#line default
#line hidden
WriteLiteral("\r\n\r\n<div");

WriteAttribute("id", Tuple.Create(" id=\"", 163), Tuple.Create("\"", 182)
, Tuple.Create(Tuple.Create("", 168), Tuple.Create<System.Object, System.Int32>(pageId
#line 15 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                , 168), false)
);

WriteLiteral(" class=\"grid-block vertical search-indexing\"");

WriteLiteral(" ng-controller=\"SearchIndexingController as vm\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"instructions\"");

WriteLiteral(">\r\n            <span>");

#line 18 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
             Write(TS("The Indexing page provides a quick glance at the Search Indexes, their status, and the option to perform a Quick (Partial) Rebuild or Full Rebuild. A Quick Rebuild will only update products that have changed. Rebuilding an index is necessary any time a change is made to its respective content area"));

#line default
#line hidden
WriteLiteral(".</span>\r\n        </div>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(" ng-if=\"vm.isReady\"");

WriteLiteral(">\r\n        <span");

WriteLiteral(" class=\"title left\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

#line 23 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
       Write(TS("Indexing"));

#line default
#line hidden
WriteLiteral("\r\n        </span>\r\n        <span");

WriteLiteral(" class=\"right\"");

WriteLiteral("><a");

WriteLiteral(" data-test-selector=\"tst_searchIndexingPage_Product_rebuildAll\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(" title=\"Rebuild All\"");

WriteLiteral(" ng-disabled=\"!vm.rebuildAllEnabled || vm.error\"");

WriteLiteral(" ng-click=\"!vm.rebuildAllEnabled || vm.error || vm.rebuild()\"");

WriteLiteral(">");

#line 26 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                                                                                                                                                                                  Write(TS("Rebuild All"));

#line default
#line hidden
WriteLiteral("</a></span>\r\n    </div>\r\n\r\n    <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(" st-table=\"vm.displayIndexes\"");

WriteLiteral(" st-safe-src=\"vm.indexes\"");

WriteLiteral(" ng-if=\"vm.isReady\"");

WriteLiteral(">\r\n        <isa-table>\r\n            <isa-table-header>\r\n                <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                    <thead>\r\n                        <tr>\r\n                            <th");

WriteLiteral(" class=\"text-left is-actionable\"");

WriteLiteral(" st-sort-default=\"reverse\"");

WriteLiteral(" st-sort=\"name\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

#line 33 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                                                            Write(TS("Search Index"));

#line default
#line hidden
WriteLiteral("</div>\r\n                            </th>\r\n                            <th");

WriteLiteral(" class=\"text-left status-col is-actionable\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"column-header\"");

WriteLiteral(">");

#line 36 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                                                                     Write(TS("Status"));

#line default
#line hidden
WriteLiteral("</div>\r\n                            </th>\r\n                            <th");

WriteLiteral(" class=\"text-left is-actionable\"");

WriteLiteral(">\r\n\r\n                            </th>\r\n                        </tr>\r\n                    </thead>\r\n                </table>\r\n            </isa-table-header>\r\n\r\n            <isa-table-content>\r\n                <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                    <tbody>\r\n                        <tr");

WriteLiteral(" ng-repeat=\"index in vm.displayIndexes\"");

WriteLiteral(" emit-repeat-finished>\r\n                            <td");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(">\r\n                                <span");

WriteLiteral(" ng-if=\"index.name=='Product'\"");

WriteLiteral(">");

#line 49 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                            Write(TS("Product"));

#line default
#line hidden
WriteLiteral("</span>\r\n                                <span");

WriteLiteral(" ng-if=\"index.name=='Content'\"");

WriteLiteral(">");

#line 50 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                             Write(TS("Content"));

#line default
#line hidden
WriteLiteral("</span>\r\n                                <span");

WriteLiteral(" ng-if=\"index.name=='Category'\"");

WriteLiteral(">");

#line 51 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                              Write(TS("Category"));

#line default
#line hidden
WriteLiteral("</span>\r\n                                <div");

WriteLiteral(" ng-if=\"index.type === \'product\'\"");

WriteLiteral(">\r\n                                    <div>\r\n                                        <input");

WriteLiteral(" id=\"rebuildDynamicCategories\"");

WriteLiteral(" ng-model=\"vm.rebuildDynamicCategories\"");

WriteLiteral(" ng-disabled=\"vm.partialIndexIsRunning\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" />\r\n                                        <label");

WriteLiteral(" for=\"rebuildDynamicCategories\"");

WriteLiteral(">");

#line 55 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                                                                                 Write(TS("Rebuild Dynamic Categories"));

#line default
#line hidden
WriteLiteral("</label>\r\n                                    </div>\r\n                                    <div>\r\n                                        <input");

WriteLiteral(" id=\"rebuildRestrictionGroups\"");

WriteLiteral(" ng-model=\"vm.rebuildRestrictionGroups\"");

WriteLiteral(" ng-disabled=\"vm.partialIndexIsRunning\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" />\r\n                                        <label");

WriteLiteral(" for=\"rebuildRestrictionGroups\"");

WriteLiteral(">");

#line 59 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                                                                               Write(TS("Rebuild Restriction Groups"));

#line default
#line hidden
WriteLiteral("</label>\r\n                                    </div>\r\n                                <div>\r\n                                    <input");

WriteLiteral(" id=\"rebuildProductBadges\"");

WriteLiteral(" ng-model=\"vm.rebuildProductBadges\"");

WriteLiteral(" ng-disabled=\"vm.partialIndexIsRunning\"");

WriteLiteral(" type=\"checkbox\"");

WriteLiteral(" />\r\n                                    <label");

WriteLiteral(" for=\"rebuildProductBadges\"");

WriteLiteral(">Rebuild Product Badges</label>\r\n                                </div>\r\n                                </div>\r\n                            </td>\r\n                            <td");

WriteLiteral(" class=\"text-left status-col\"");

WriteLiteral(">\r\n                                <div");

WriteAttribute("id", Tuple.Create(" id=\"", 3890), Tuple.Create("\"", 3933)
, Tuple.Create(Tuple.Create("", 3895), Tuple.Create<System.Object, System.Int32>(pageId
#line 66 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                   , 3895), false)
, Tuple.Create(Tuple.Create("", 3911), Tuple.Create("_{{index.name}}_status", 3911), true)
);

WriteLiteral(" class=\"current-status\"");

WriteLiteral(" ng-class=\"index.status.toLowerCase()\"");

WriteLiteral(">\r\n                                    <i");

WriteLiteral(" class=\"fa-light\"");

WriteLiteral(" ng-class=\"vm.getClass(index.status)\"");

WriteLiteral("></i>\r\n                                    {{vm.error ? vm.error : vm.indexExists ? " +
"index.status : \"");

#line 68 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                                                            Write(rebuildAllAlert);

#line default
#line hidden
WriteLiteral("\"}}\r\n                                </div>\r\n                                <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n                                    <div");

WriteAttribute("id", Tuple.Create(" id=\"", 4348), Tuple.Create("\"", 4392)
, Tuple.Create(Tuple.Create("", 4353), Tuple.Create<System.Object, System.Int32>(pageId
#line 70 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                , 4353), false)
, Tuple.Create(Tuple.Create("", 4369), Tuple.Create("_{{index.name}}_lastRun", 4369), true)
);

WriteLiteral(" data-lastRun=\"{{index.lastRun.startedAt}}\"");

WriteLiteral(" class=\"medium-6 last-run\"");

WriteLiteral(" ng-show=\"index.lastRun\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

#line 71 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                   Write(TS("Last Run"));

#line default
#line hidden
WriteLiteral(": <a");

WriteLiteral(" href=\"/admin/data/integrationjobs/{{index.lastRun.integrationJobId}}\"");

WriteLiteral(">\r\n                                            <span");

WriteLiteral(" class=\"status-label\"");

WriteLiteral(">{{index.lastRun.status}}</span> - {{index.lastRun.startedAt | date : \'short\'}} {" +
"{index.lastRun.durationDisplay}}\r\n                                        </a>\r\n         " +
"                           </div>\r\n                                    <div");

WriteLiteral(" class=\"medium-6 last-run\"");

WriteLiteral(" ng-show=\"index.lastSuccessfulRun\"");

WriteLiteral(">\r\n");

WriteLiteral("                                        ");

#line 74 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                   Write(TS("Last Successful Run"));

#line default
#line hidden
WriteLiteral(": <a");

WriteLiteral(" href=\"/admin/data/integrationjobs/{{index.lastSuccessfulRun.integrationJobId}}\"");

WriteLiteral(">{{index.lastSuccessfulRun.startedAt | date : \'short\'}} {{index.lastSuccessfulRun." +
"durationDisplay}}</a>\r\n                                    </div>\r\n                            " +
"    </div>\r\n                            </td>\r\n                            <td");

WriteLiteral(" class=\"text-right\"");

WriteLiteral(">\r\n                                <a");

WriteAttribute("id", Tuple.Create(" id=\"", 5460), Tuple.Create("\"", 5513)
, Tuple.Create(Tuple.Create("", 5465), Tuple.Create<System.Object, System.Int32>(pageId
#line 79 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                  , 5465), false)
, Tuple.Create(Tuple.Create("", 5481), Tuple.Create("_{{::index.name}}_partialRebuild", 5481), true)
);

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" title=\"Quick Rebuild (Partial)\"");

WriteLiteral(" ng-disabled=\"!index.buttonsEnabled || !vm.indexExists\"");

WriteLiteral(" ng-click=\"!index.buttonsEnabled || !vm.indexExists || vm.rebuild(index.type, true)" +
"\"");

WriteLiteral(" ng-show=\"index.allowPartialRebuild\"");

WriteLiteral(">");

#line 79 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                                                                                                                                                                                                                                               Write(TS("Quick Rebuild (Partial)"));

#line default
#line hidden
WriteLiteral("</a>\r\n                                <a");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" title=\"Full Rebuild\"");

WriteLiteral(" ng-disabled=\"!index.buttonsEnabled || !vm.indexExists\"");

WriteLiteral(" ng-click=\"!index.buttonsEnabled || !vm.indexExists || vm.rebuild(index.type)\"");

WriteLiteral(">");

#line 80 "..\..\Areas\Admin\Views\Search\Indexing.cshtml"
                                                                                                                                                                                                                                                    Write(TS("Full Rebuild"));

#line default
#line hidden
WriteLiteral("</a>\r\n                            </td>\r\n                        </tr>\r\n            " +
"        </tbody>\r\n                </table>\r\n            </isa-table-content>\r\n   " +
"     </isa-table>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
