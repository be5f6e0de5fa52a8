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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/AddRelationships.cshtml")]
    public class _Areas_Admin_Views_Data_AddRelationships_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.RelationshipsViewModel> {
        public _Areas_Admin_Views_Data_AddRelationships_cshtml() {
        }
        public override void Execute() {
WriteLiteral("\r\n");

WriteLiteral("<div");

WriteLiteral(" class=\"modal--large grid-modal\"");

WriteLiteral(" zf-modal");

WriteLiteral(" overlay-close=\"false\"");

WriteAttribute("id", Tuple.Create(" id=\"", 130), Tuple.Create("\"", 213)
, Tuple.Create(Tuple.Create("", 135), Tuple.Create("addRelationships-", 135), true)
            
            #line 5 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
                                        , Tuple.Create(Tuple.Create("", 152), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 152), false)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 178), Tuple.Create("-", 178), true)
, Tuple.Create(Tuple.Create("", 179), Tuple.Create<System.Object, System.Int32>(Model.RelationshipType, 179), false)
, Tuple.Create(Tuple.Create("", 207), Tuple.Create("-modal", 207), true)
);

WriteLiteral(">\r\n    <isa-add-relationships");

WriteAttribute("collection-name", Tuple.Create(" collection-name=\"", 243), Tuple.Create("\"", 287)
            
            #line 6 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
, Tuple.Create(Tuple.Create("", 261), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 261), false)
);

WriteAttribute("default-sort", Tuple.Create("\r\n                           default-sort=\"", 288), Tuple.Create("\"", 367)
            
            #line 7 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
, Tuple.Create(Tuple.Create("", 331), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty, 331), false)
);

WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                           default-sort-ascending=\"", 368), Tuple.Create("\"", 460)
            
            #line 8 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
, Tuple.Create(Tuple.Create("", 421), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending, 421), false)
);

WriteAttribute("many-to-many-pluralized-entity-name", Tuple.Create("\r\n                           many-to-many-pluralized-entity-name=\"", 461), Tuple.Create("\"", 569)
            
            #line 9 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
, Tuple.Create(Tuple.Create("", 527), Tuple.Create<System.Object, System.Int32>(Model.ManyToManyPluralizedEntityName, 527), false)
);

WriteAttribute("system-list-value-id", Tuple.Create("\r\n                           system-list-value-id=\"", 570), Tuple.Create("\"", 650)
            
            #line 10 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
, Tuple.Create(Tuple.Create("", 621), Tuple.Create<System.Object, System.Int32>(Model.SystemListValueId, 621), false)
);

WriteAttribute("page-size", Tuple.Create("\r\n                           page-size=\"", 651), Tuple.Create("\"", 711)
            
            #line 11 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
, Tuple.Create(Tuple.Create("", 691), Tuple.Create<System.Object, System.Int32>(Model.PageSize, 691), false)
);

WriteLiteral("\r\n                           parent-entity-id=\"{{::entityListCtrl.parentEntityId}}\"");

WriteAttribute("parent-id-column", Tuple.Create("\r\n                           parent-id-column=\"", 795), Tuple.Create("\"", 868)
            
            #line 13 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
, Tuple.Create(Tuple.Create("", 842), Tuple.Create<System.Object, System.Int32>(Model.ParentIdColumn, 842), false)
);

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n                           pluralized-entity-name=\"", 869), Tuple.Create("\"", 965)
            
            #line 14 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
, Tuple.Create(Tuple.Create("", 922), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName, 922), false)
);

WriteAttribute("properties-to-select", Tuple.Create("\r\n                           properties-to-select=\"", 966), Tuple.Create("\"", 1047)
            
            #line 15 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
, Tuple.Create(Tuple.Create("", 1017), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect, 1017), false)
);

WriteAttribute("related-entity-id-column", Tuple.Create("\r\n                           related-entity-id-column=\"", 1048), Tuple.Create("\"", 1136)
            
            #line 16 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
, Tuple.Create(Tuple.Create("", 1103), Tuple.Create<System.Object, System.Int32>(Model.RelatedEntityIdColumn, 1103), false)
);

WriteAttribute("relationship-type", Tuple.Create("\r\n                           relationship-type=\"", 1137), Tuple.Create("\"", 1213)
            
            #line 17 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
, Tuple.Create(Tuple.Create("", 1185), Tuple.Create<System.Object, System.Int32>(Model.RelationshipType, 1185), false)
);

WriteLiteral("\r\n                           class=\"grid-block\"");

WriteLiteral("></isa-add-relationships>\r\n</div>\r\n    <script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 1331), Tuple.Create("\"", 1409)
, Tuple.Create(Tuple.Create("", 1336), Tuple.Create("add-relationships-", 1336), true)
            
            #line 18 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
                                                                           , Tuple.Create(Tuple.Create("", 1354), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 1354), false)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 1380), Tuple.Create("-", 1380), true)
, Tuple.Create(Tuple.Create("", 1381), Tuple.Create<System.Object, System.Int32>(Model.RelationshipType, 1381), false)
);

WriteLiteral(">\r\n        <div ng-cloak ng-if=\"entityListCtrl.displayList\" class=\"grid-block\">\r\n");

WriteLiteral("            ");

#line 20 "..\..\Areas\Admin\Views\Data\AddRelationships.cshtml"
             Write(Html.Partial("EntityList", new EntityListModel
            {
                EntitiesViewModel = Model as EntitiesViewModel,
                FilterPrefix = "addRelationships_",
                Buttons = (item) => new HtmlString(
    $@"
            <span class=""right"">
                       <a class=""button secondary"" ng-click=""entityListCtrl.close()"">{HttpUtility.HtmlEncode(TS("Done"))}</a>
                <span ng-if=""entityListCtrl.areNoneSelected()"">
                    <a class=""button"" disabled>{HttpUtility.HtmlEncode(TS("Assign"))}</a>
                </span>
                <span ng-if=""!entityListCtrl.areNoneSelected()"">
                    <a class=""button"" ng-click=""entityListCtrl.assignSelected()"">{HttpUtility.HtmlEncode(TS("Assign"))}</a>
                </span>
            </span>
    " + "\r\n")
            }));

#line default
#line hidden
WriteLiteral("\r\n        </div>\r\n    </script>");

        }
    }
}
