#pragma warning disable 1591

namespace ASP {
    #line 1 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 2 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
    using System.IO;
    
    #line default
    #line hidden
    
    #line 3 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
    
    #line default
    #line hidden
    
    #line 5 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
    using System.Web;
    
    #line default
    #line hidden
    
    #line 6 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
    using System.Web.Security;
    
    #line default
    #line hidden
    
    #line 7 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
    using System.Web.UI;
    
    #line default
    #line hidden
    
    #line 8 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
    using System.Web.UI.HtmlControls;
    
    #line default
    #line hidden
    
    #line 9 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
    using System.Web.UI.WebControls;
    
    #line default
    #line hidden
    
    #line 10 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
    using System.Web.UI.WebControls.WebParts;
    
    #line default
    #line hidden
    using System.Dynamic;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/Filtering.cshtml")]
    public class _Areas_Admin_Views_Data_Filtering_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.FilteringModel> {
        public _Areas_Admin_Views_Data_Filtering_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteAttribute("id", Tuple.Create(" id=\"", 103), Tuple.Create("\"", 152)
            
            #line 1 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                        , Tuple.Create(Tuple.Create("", 108), Tuple.Create("tst_", 108), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 112), Tuple.Create<System.Object, System.Int32>(Model.Prefix
            
            #line 1 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                                            , 112), false)
, Tuple.Create(Tuple.Create("", 132), Tuple.Create("filteringMenu_toggle", 132), true)
);

WriteLiteral(" class=\"grid-filtering-toggle layout-inline-block text-center flex-self-start\"");

WriteAttribute("isa-popup-toggle", Tuple.Create(" isa-popup-toggle=\"", 231), Tuple.Create("\"", 283)
, Tuple.Create(Tuple.Create("", 250), Tuple.Create<System.Object, System.Int32>(Model.Prefix
            
            #line 1 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                                                                         , 250), false)
, Tuple.Create(Tuple.Create("", 270), Tuple.Create("filteringMenu", 270), true)
);

WriteLiteral(" title=\"Filter grid\"");

WriteLiteral(">\r\n    <i");

WriteLiteral(" class=\"fa-light fa-filter\"");

WriteLiteral("></i>\r\n</a>\r\n<isa-popup");

WriteAttribute("id", Tuple.Create(" id=\"", 363), Tuple.Create("\"", 401)
            
            #line 3 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                             , Tuple.Create(Tuple.Create("", 368), Tuple.Create<System.Object, System.Int32>(Model.Prefix
            
            #line 3 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                                           , 368), false)
, Tuple.Create(Tuple.Create("", 388), Tuple.Create("filteringMenu", 388), true)
);

WriteLiteral(" position=\"top left\"");

WriteLiteral(" target-position=\"bottom left\"");

WriteLiteral(" close-on-click=\"true\"");

WriteLiteral(">\r\n");

            
            #line 4 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
    
      var scriptSerializedFilterDefinitions = (Model.CustomManyToManyFilterDefinitions ?? Model.EntitiesViewModel.FilterDefinitions).ToJson(true);
    
            
            #line default
            #line hidden
WriteLiteral("\r\n    <ul");

WriteLiteral(" class=\"grid-filtering-menu no-margin\"");

WriteAttribute("ng-init", Tuple.Create(" ng-init=\"", 677), Tuple.Create("\"", 739)
, Tuple.Create(Tuple.Create("", 687), Tuple.Create("entityListCtrl.potentialFilters", 687), true)
, Tuple.Create(Tuple.Create(" ", 718), Tuple.Create("=", 719), true)
, Tuple.Create(Tuple.Create(" ", 720), Tuple.Create<System.Object, System.Int32>(scriptSerializedFilterDefinitions
            
            #line 5 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
, 721), false)
);

WriteLiteral(">\r\n        <li");

WriteLiteral(" ng-repeat=\"filterDefinition in entityListCtrl.potentialFilters\"");

WriteLiteral(" ng-if=\"!filterDefinition.isApplied\"");

WriteLiteral(" ng-click=\"entityListCtrl.applyFilter(filterDefinition)\"");

WriteLiteral(">\r\n            <a");

WriteAttribute("id", Tuple.Create(" id=\"", 927), Tuple.Create("\"", 1006)
            
            #line 7 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                        , Tuple.Create(Tuple.Create("", 932), Tuple.Create("tst_", 932), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 936), Tuple.Create<System.Object, System.Int32>(Model.Prefix
            
            #line 7 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                                            , 936), false)
, Tuple.Create(Tuple.Create("", 956), Tuple.Create("filteringMenu_addFilter{{::filterDefinition.name}}", 956), true)
);

WriteLiteral(" class=\"grid-filtering-menu__action layout-inline-block\"");

WriteLiteral(">{{::filterDefinition.translatedLabel}}</a>\r\n        </li>\r\n");

            
            #line 9 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
         if (Model.AllowShowSelected)
        {

            
            #line default
            #line hidden
WriteLiteral("            <li");

WriteLiteral(" ng-class=\"!entityListCtrl.showSelectedOnly ? \'grid-filtering-menu__last-item\' : \'\'\"" +
"");

WriteLiteral(" ng-show=\"!entityListCtrl.showSelectedOnly\"");

WriteLiteral(" ng-click=\"entityListCtrl.showSelectedOnly = true; entityListCtrl.changeShowSelectedOnl" +
"y();\"");

WriteLiteral(">\r\n                <a");

WriteAttribute("id", Tuple.Create(" id=\"", 1433), Tuple.Create("\"", 1501)
            
            #line 12 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                        , Tuple.Create(Tuple.Create("", 1438), Tuple.Create("tst_", 1438), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 1442), Tuple.Create<System.Object, System.Int32>(Model.Prefix
            
            #line 12 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                                            , 1442), false)
, Tuple.Create(Tuple.Create("", 1462), Tuple.Create("filteringMenu_addFilterShowSelectedOnly", 1462), true)
);

WriteLiteral(" class=\"grid-filtering-menu__action layout-inline-block\"");

WriteLiteral(">");

            
            #line 12 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                                                                                                                                                                                                                                                                                        Write(TS("Show Selected"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n            </li>\r\n");

            
            #line 14 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("        ");

            
            #line 15 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
         if (Model.EntitiesViewModel.EntityDefinition.IsArchivable)
        {

            
            #line default
            #line hidden
WriteLiteral("            <li");

WriteLiteral(" ng-class=\"entityListCtrl.showSelectedOnly ? \'grid-filtering-menu__last-item\' : \'\'\""
);

WriteLiteral(" ng-show=\"!entityListCtrl.archiveFilter\"");

WriteLiteral(" ng-click=\"entityListCtrl.addArchivedFilter();\"");

WriteLiteral(">\r\n                <a");

WriteAttribute("id", Tuple.Create(" id=\"", 1906), Tuple.Create("\"", 1974)
            
            #line 18 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                        , Tuple.Create(Tuple.Create("", 1911), Tuple.Create("tst_", 1911), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 1915), Tuple.Create<System.Object, System.Int32>(Model.Prefix
            
            #line 18 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                                            , 1915), false)
, Tuple.Create(Tuple.Create("", 1935), Tuple.Create("filteringMenu_addFilterShowArchivedOnly", 1935), true)
);

WriteLiteral(" class=\"grid-filtering-menu__action layout-inline-block\"");

WriteLiteral(">");

            
            #line 18 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                                                                                                                                                                                                                                                                                         Write(TS("Show Archived"));

            
            #line default
            #line hidden
WriteLiteral("</a>\r\n            </li>\r\n");

            
            #line 20 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("    </ul>\r\n</isa-popup>\r\n\r\n");

            
            #line 23 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
 if (Model.AllowShowSelected)
{

            
            #line default
            #line hidden
WriteLiteral("    <a");

WriteAttribute("id", Tuple.Create(" id=\"", 2160), Tuple.Create("\"", 2219)
            
            #line 25 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                , Tuple.Create(Tuple.Create("", 2165), Tuple.Create("tst_", 2165), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 2169), Tuple.Create<System.Object, System.Int32>(Model.Prefix
            
            #line 25 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                                                   , 2169), false)
, Tuple.Create(Tuple.Create("", 2189), Tuple.Create("appliedFilter_showSelectedOnly", 2189), true)
);

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"applied-grid-filter layout-flex flex-center\"");

WriteLiteral(" ng-show=\"entityListCtrl.showSelectedOnly\"");

WriteLiteral(">\r\n        <i");

WriteAttribute("id", Tuple.Create(" id=\"", 2353), Tuple.Create("\"", 2419)
            
            #line 26 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                , Tuple.Create(Tuple.Create("", 2358), Tuple.Create("tst_", 2358), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 2362), Tuple.Create<System.Object, System.Int32>(Model.Prefix
            
            #line 26 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                                                       , 2362), false)
, Tuple.Create(Tuple.Create("", 2382), Tuple.Create("appliedFilter_showSelectedOnly_remove", 2382), true)
);

WriteLiteral(" class=\"applied-grid-filter__close-icon fa-light fa-xmark\"");

WriteLiteral(" ng-click=\"entityListCtrl.showSelectedOnly = false; entityListCtrl.changeShowSelectedO" +
"nly();\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"filter-tag__display-text\"");

WriteLiteral(">");

            
            #line 26 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                                                                                                                                                        Write(TS("Show Selected"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n</a>\r\n");

            
            #line 28 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
}

            
            #line default
            #line hidden
            
            #line 30 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
 if (Model.EntitiesViewModel.EntityDefinition.IsArchivable)
{

            
            #line default
            #line hidden
WriteLiteral("    <a");

WriteAttribute("id", Tuple.Create(" id=\"", 2729), Tuple.Create("\"", 2788)
            
            #line 32 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                , Tuple.Create(Tuple.Create("", 2734), Tuple.Create("tst_", 2734), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 2738), Tuple.Create<System.Object, System.Int32>(Model.Prefix
            
            #line 32 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                                                   , 2738), false)
, Tuple.Create(Tuple.Create("", 2758), Tuple.Create("appliedFilter_showArchivedOnly", 2758), true)
);

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"applied-grid-filter layout-flex flex-center\"");

WriteLiteral(" ng-show=\"entityListCtrl.archiveFilter\"");

WriteLiteral(">\r\n        <i");

WriteLiteral(" class=\"applied-grid-filter__close-icon fa-light fa-xmark\"");

WriteLiteral(" ng-click=\"entityListCtrl.archiveFilter = 0; entityListCtrl.reloadList();\"");

WriteLiteral("></i> <span");

WriteLiteral(" class=\"filter-tag__display-text\"");

WriteLiteral(">");

            
            #line 33 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                                                                                                                                                                                                                                                                                                      Write(TS("Show Archived"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n</a>\r\n");

            
            #line 35 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
}

            
            #line default
            #line hidden
WriteLiteral("<div");

WriteLiteral(" ng-if=\"entityListCtrl.loadedInitialState\"");

WriteLiteral(" class=\"layout-flex layout-flex-wrap\"");

WriteLiteral(">\r\n    <isa-applied-grid-filter");

WriteLiteral(" ng-repeat=\"filterDefinition in entityListCtrl.potentialFilters\"");

WriteLiteral("\r\n                             filter-definition=\"filterDefinition\"");

WriteLiteral("\r\n                             filters-collection=\"entityListCtrl.filtersCollection\"");

WriteAttribute("prefix", Tuple.Create("\r\n                             prefix=\"", 3463), Tuple.Create("\"", 3522)
            
            #line 39 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
     , Tuple.Create(Tuple.Create("", 3502), Tuple.Create<System.Object, System.Int32>(Model.Prefix
            
            #line 39 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                         , 3502), false)
);

WriteAttribute("expand-entity", Tuple.Create("\r\n                             expand-entity=\"", 3523), Tuple.Create("\"", 3593)
            
            #line 40 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
          , Tuple.Create(Tuple.Create("", 3569), Tuple.Create<System.Object, System.Int32>(Model.ExpandEntity
            
            #line 40 "LanleVex_v5/Jalnotec.Admin/Views/Data/Filtering.cshtml"
                                , 3569), false)
);

WriteLiteral("\r\n                             on-change=\"entityListCtrl.reloadList()\"");

WriteLiteral("></isa-applied-grid-filter>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
