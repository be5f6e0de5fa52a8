namespace ASP {
    using Jalnotec.Admin.Models;
    using Jalnotec.WebFramework.Mvc;
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/AffectedCollection.cshtml")]
    public class _Areas_Admin_Views_Data_AffectedCollection_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.AffectedCollectionViewModel> {
        public _Areas_Admin_Views_Data_AffectedCollection_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<isa-affected-collection");

WriteAttribute("pluralized-parent-entity-name", Tuple.Create(" pluralized-parent-entity-name=\"", 90), Tuple.Create("\"", 160)
            
            #line 2 "..\..\Areas\Admin\Views\Data\AffectedCollection.cshtml"
, Tuple.Create(Tuple.Create("", 122), Tuple.Create<System.Object, System.Int32>(Model.PluralizedParentEntityName, 122), false)
);

WriteLiteral("\r\n                         parent-entity-id=\"{{entityDetailsCtrl.model.id}}\"");

WriteAttribute("collection-name", Tuple.Create("\r\n                         collection-name=\"", 237), Tuple.Create("\"", 307)
            
            #line 4 "..\..\Areas\Admin\Views\Data\AffectedCollection.cshtml"
, Tuple.Create(Tuple.Create("", 281), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 281), false)
);

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n                         pluralized-entity-name=\"", 308), Tuple.Create("\"", 402)
            
            #line 5 "..\..\Areas\Admin\Views\Data\AffectedCollection.cshtml"
, Tuple.Create(Tuple.Create("", 359), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName, 359), false)
);

WriteAttribute("page-size", Tuple.Create("\r\n                         page-size=\"", 403), Tuple.Create("\"", 461)
            
            #line 6 "..\..\Areas\Admin\Views\Data\AffectedCollection.cshtml"
, Tuple.Create(Tuple.Create("", 441), Tuple.Create<System.Object, System.Int32>(Model.PageSize, 441), false)
);

WriteAttribute("properties-to-select", Tuple.Create("\r\n                         properties-to-select=\"", 462), Tuple.Create("\"", 541)
            
            #line 7 "..\..\Areas\Admin\Views\Data\AffectedCollection.cshtml"
, Tuple.Create(Tuple.Create("", 511), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect, 511), false)
);

WriteAttribute("default-sort", Tuple.Create("\r\n                         default-sort=\"", 542), Tuple.Create("\"", 619)
            
            #line 8 "..\..\Areas\Admin\Views\Data\AffectedCollection.cshtml"
, Tuple.Create(Tuple.Create("", 583), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty, 583), false)
);

WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                         default-sort-ascending=\"", 620), Tuple.Create("\"", 710)
            
            #line 9 "..\..\Areas\Admin\Views\Data\AffectedCollection.cshtml"
, Tuple.Create(Tuple.Create("", 671), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending, 671), false)
);

WriteLiteral("></isa-affected-collection>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 773), Tuple.Create("\"", 823)
, Tuple.Create(Tuple.Create("", 778), Tuple.Create("affectedCollection-", 778), true)
            
            #line 11 "..\..\Areas\Admin\Views\Data\AffectedCollection.cshtml"
                                                            , Tuple.Create(Tuple.Create("", 797), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 797), false)
            
            #line default
            #line hidden
);

WriteLiteral(">\r\n    <div class=\"modal--large grid-modal\" zf-modal id=\"affectedCollection-");

#line 12 "..\..\Areas\Admin\Views\Data\AffectedCollection.cshtml"
                                                         Write(Model.CollectionName);

#line default
#line hidden
WriteLiteral("-modal\">\r\n        <div ng-cloak class=\"grid-block\" ng-if=\"entityListCtrl.displayList\">" +
"\r\n");

WriteLiteral("            ");

#line 14 "..\..\Areas\Admin\Views\Data\AffectedCollection.cshtml"
             Write(Html.Partial("EntityList", new EntityListModel
            {
                EntitiesViewModel = Model as EntitiesViewModel,
                FilterPrefix = $"affectedCollection_{Model.CollectionName}_",
                PrependAdditionalColumns = Model.PrependAdditionalColumns,
                AdditionalColumnHeaders = Model.AdditionalColumnHeaders,
                AdditionalColumns = Model.AdditionalColumns,
                CanShowEditIcon = false,
                OverriddenInstructionalText = "",
                ShowSelectColumn = false,
                Buttons = (item) => new HtmlString(
                    $@"
                    <span class=""right"">
                        <a class=""button secondary"" zf-close="""">{HttpUtility.HtmlEncode(TS("Close"))}</a>
                    </span>
                " + "\r\n")
            }));

#line default
#line hidden
WriteLiteral("\r\n        </div>\r\n    </div>\r\n</script>");

        }
    }
}
