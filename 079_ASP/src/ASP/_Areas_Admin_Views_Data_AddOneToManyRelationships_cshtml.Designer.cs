#pragma warning disable 1591

namespace ASP
{
    #line 2 "..\..\Areas\Admin\Views\Data\AddOneToManyRelationships.cshtml"
    using System;
    
    #line default
    #line hidden
    
    #line 11 "..\..\Areas\Admin\Views\Data\AddOneToManyRelationships.cshtml"
    
    #line default
    #line hidden
    
    #line 4 "..\..\Areas\Admin\Views\Data\AddOneToManyRelationships.cshtml"
    using Jalnotec.Admin.Models;
    
    #line default
    #line hidden
    
    #line 7 "..\..\Areas\Admin\Views\Data\AddOneToManyRelationships.cshtml"
    using Jalnotec.Admin.Pipelines.Controls;
    
    #line default
    #line hidden
    
    #line 9 "..\..\Areas\Admin\Views\Data\AddOneToManyRelationships.cshtml"
    using Jalnotec.Admin.Pipelines.Parameters;
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\Admin\Views\Data\AddOneToManyRelationships.cshtml"
    using Jalnotec.Admin.Services;
    
    #line default
    #line hidden
    
    #line 6 "..\..\Areas\Admin\Views\Data\AddOneToManyRelationships.cshtml"
    using Jalnotec.Admin.Web.Controls;
    
    #line default
    #line hidden
    
    #line 8 "..\..\Areas\Admin\Views\Data\AddOneToManyRelationships.cshtml"
    using Jalnotec.Common.GlobalizationProviders;
    
    #line default
    #line hidden
    
    #line 13 "..\..\Areas\Admin\Views\Data\AddOneToManyRelationships.cshtml"
    using Jalnotec.WebFramework.Mvc;
    
    #line default
    #line hidden

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/AddOneToManyRelationships.cshtml")]
    
    public class _Areas_Admin_Views_Data_AddOneToManyRelationships_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.OneToManyRelationshipsModel>
    {
        public _Areas_Admin_Views_Data_AddOneToManyRelationships_cshtml()
        {
        }
        public override void Execute()
        {
            
            
            #line 12 "..\..\Areas\Admin\Views\Data\AddOneToManyRelationships.cshtml"
  
    var buttonsDelegate = new Func<dynamic, System.Web.IHtmlString>(item => new System.Web.WebPages.HelperResult(__razor_template_writer =>
                                                   {
    
    #line default
    #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n                <span class=\"right\">\r\n                    <a class=\"button secondary\" ng-click=\"entityListCtrl.close()" +
"\">");

WriteTo(__razor_template_writer, TS.Invoke("Done"));

WriteLiteralTo(__razor_template_writer, "</a>\r\n                    <span ng-if=\"entityListCtrl.areNoneSelected()\">\r\n                        <a" +
" class=\"button\" disabled>");

WriteTo(__razor_template_writer, TS.Invoke("Assign"));

WriteLiteralTo(__razor_template_writer, "</a>\r\n                    </span>\r\n                    <span ng-if=\"!entityListCtrl.areNoneSe" +
"lected()\">\r\n                        <a class=\"button\" ng-click=\"entityListCtrl.assignSelect" +
"ed()\">");

WriteTo(__razor_template_writer, TS.Invoke("Assign"));

WriteLiteralTo(__razor_template_writer, "</a>\r\n                    </span>\r\n                </span>\r\n");

WriteLiteralTo(__razor_template_writer, "\r\n");
}
));
    
    #line default
    #line hidden
    
    #line 46 "..\..\Areas\Admin\Views\Data\AddOneToManyRelationships.cshtml"
              

WriteLiteral("\r\n<div");

WriteLiteral(" class=\"modal--large grid-modal\"");

WriteLiteral(" zf-modal");

WriteLiteral(" overlay-close=\"false\"");

WriteAttribute("id", Tuple.Create(" id=\"", 135), Tuple.Create("\"", 225)
, Tuple.Create(Tuple.Create("", 140), Tuple.Create("addOneToManyRelationships-", 140), true)
, Tuple.Create(Tuple.Create("", 166), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
, 166), false)
, Tuple.Create(Tuple.Create("", 192), Tuple.Create("-", 192), true)
, Tuple.Create(Tuple.Create("", 193), Tuple.Create<System.Object, System.Int32>(Model.ChildrenColumn
, 193), false)
, Tuple.Create(Tuple.Create("", 219), Tuple.Create("-modal", 219), true)
);

WriteLiteral(">\r\n    <isa-add-one-to-many-relationships");

WriteAttribute("collection-name", Tuple.Create(" collection-name=\"", 267), Tuple.Create("\"", 311)
, Tuple.Create(Tuple.Create("", 285), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
, 285), false)
);

WriteAttribute("default-sort", Tuple.Create("\r\n                                       default-sort=\"", 312), Tuple.Create("\"", 403)
, Tuple.Create(Tuple.Create("", 367), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty
, 367), false)
);

WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                                       default-sort-ascending=\"", 404), Tuple.Create("\"", 508)
, Tuple.Create(Tuple.Create("", 469), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending
, 469), false)
);

WriteAttribute("children-column", Tuple.Create("\r\n                                       children-column=\"", 509), Tuple.Create("\"", 593)
, Tuple.Create(Tuple.Create("", 567), Tuple.Create<System.Object, System.Int32>(Model.ChildrenColumn
, 567), false)
);

WriteAttribute("parent-id-column", Tuple.Create("\r\n                                       parent-id-column=\"", 594), Tuple.Create("\"", 679)
, Tuple.Create(Tuple.Create("", 653), Tuple.Create<System.Object, System.Int32>(Model.ParentIdColumn
, 653), false)
);

WriteAttribute("page-size", Tuple.Create("\r\n                                       page-size=\"", 680), Tuple.Create("\"", 752)
, Tuple.Create(Tuple.Create("", 732), Tuple.Create<System.Object, System.Int32>(Model.PageSize
, 732), false)
);

WriteLiteral("\r\n                                       parent-entity-id=\"entityListCtrl.parentEn" +
"tityId\"");

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n                                       pluralized-entity-name=\"", 842), Tuple.Create("\"", 950)
, Tuple.Create(Tuple.Create("", 907), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName
, 907), false)
);

WriteAttribute("properties-to-select", Tuple.Create("\r\n                                       properties-to-select=\"", 951), Tuple.Create("\"", 1044)
, Tuple.Create(Tuple.Create("", 1014), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect
, 1014), false)
);

WriteLiteral("\r\n                                       class=\"grid-block\"");

WriteLiteral("></isa-add-one-to-many-relationships>\r\n</div>\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 1182), Tuple.Create("\"", 1270)
, Tuple.Create(Tuple.Create("", 1187), Tuple.Create("add-one-to-many-relationships-", 1187), true)
, Tuple.Create(Tuple.Create("", 1217), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
, 1217), false)
, Tuple.Create(Tuple.Create("", 1243), Tuple.Create("-", 1243), true)
, Tuple.Create(Tuple.Create("", 1244), Tuple.Create<System.Object, System.Int32>(Model.ChildrenColumn
, 1244), false)
);

WriteLiteral(">\r\n    <div ng-cloak ng-if=\"entityListCtrl.displayList\" class=\"grid-block\">\r\n");

WriteLiteral("        ");

#line 52 "..\..\Areas\Admin\Views\Data\AddOneToManyRelationships.cshtml"
   Write(Html.Partial("EntityList", new EntityListModel
                                    {
                                        EntitiesViewModel = Model,
                                        Buttons = buttonsDelegate,
                                    }));

#line default
#line hidden

WriteLiteral("\r\n    </div>\r\n</script>");

        }
    }
}
#pragma warning restore 1591
