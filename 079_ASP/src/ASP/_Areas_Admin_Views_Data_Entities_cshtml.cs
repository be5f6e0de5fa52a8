using System;
using System.Linq;
using System.Web;
using System.Web.Helpers;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using System.Web.UI;
using System.Web.WebPages;
using Jalnotec.Admin.Models;
using Jalnotec.Admin.Services;
using Jalnotec.WebFramework.Mvc;

#pragma warning disable 1591

namespace ASP
{
    #line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/Entities.cshtml")]
    public class _Areas_Admin_Views_Data_Entities_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.EntitiesViewModel>
    {

        public override void Execute()
        {

WriteLiteral("<isa-entities");

WriteAttribute("pluralized-entity-name", Tuple.Create(" pluralized-entity-name=\"", 69), Tuple.Create("\"", 137)
, Tuple.Create(Tuple.Create("", 94), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName
#line 1 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
                                           , 94), false)
);

WriteAttribute("form-name", Tuple.Create("\r\n                form-name=\"", 138), Tuple.Create("\"", 188)
, Tuple.Create(Tuple.Create("", 167), Tuple.Create<System.Object, System.Int32>(Model.Form.Name
#line 2 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
                  , 167), false)
);

WriteAttribute("collection-name", Tuple.Create("\r\n                collection-name=\"", 189), Tuple.Create("\"", 267)
, Tuple.Create(Tuple.Create("", 224), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName
#line 3 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
                  , 224), false)
);

WriteAttribute("page-size", Tuple.Create("\r\n                page-size=\"", 268), Tuple.Create("\"", 317)
, Tuple.Create(Tuple.Create("", 297), Tuple.Create<System.Object, System.Int32>(Model.PageSize
#line 4 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
                  , 297), false)
);

WriteAttribute("properties-to-select", Tuple.Create("\r\n                properties-to-select=\"", 318), Tuple.Create("\"", 388)
, Tuple.Create(Tuple.Create("", 358), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect
#line 5 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
                          , 358), false)
);

WriteAttribute("default-sort", Tuple.Create("\r\n                default-sort=\"", 389), Tuple.Create("\"", 457)
, Tuple.Create(Tuple.Create("", 421), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty
#line 6 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
                        , 421), false)
);

WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                default-sort-ascending=\"", 458), Tuple.Create("\"", 539)
, Tuple.Create(Tuple.Create("", 500), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending
#line 7 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
                                    , 500), false)
);

WriteAttribute("is-archivable", Tuple.Create("\r\n                is-archivable=\"", 540), Tuple.Create("\"", 635)
, Tuple.Create(Tuple.Create("", 573), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.IsArchivable.ToString().ToLower()
#line 8 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
                          , 573), false)
);

WriteAttribute("angular-controller", Tuple.Create("\r\n                angular-controller=\"", 636), Tuple.Create("\"", 804)
, Tuple.Create(Tuple.Create("", 674), Tuple.Create<System.Object, System.Int32>(string.IsNullOrWhiteSpace(Model.Form.AngularListController) ?
                                    "EntitiesController" :
                                    Model.Form.AngularListController
#line 9 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
                                              , 674), false)
);

WriteLiteral("\r\n                class=\"grid-block\"");

WriteAttribute("id", Tuple.Create("\r\n                id=\"", 841), Tuple.Create("\"", 898)
, Tuple.Create(Tuple.Create("", 863), Tuple.Create("tst_", 863), true)
, Tuple.Create(Tuple.Create("", 867), Tuple.Create<System.Object, System.Int32>(Model.Form.Name
#line 11 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
            , 867), false)
, Tuple.Create(Tuple.Create("", 890), Tuple.Create("ListPage", 890), true)
);

WriteLiteral("></isa-entities>\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 948), Tuple.Create("\"", 1005)
, Tuple.Create(Tuple.Create("", 953), Tuple.Create("entities-", 953), true)
, Tuple.Create(Tuple.Create("", 962), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName
#line 14 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
                      , 962), false)
);

WriteLiteral(">\r\n    <div ng-cloak class=\"grid-block\">\r\n");

WriteLiteral("        ");


#line 16 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
Write(Html.Partial("EntityList", new EntityListModel()
{
CanShowEditIcon = (Model.EntityDefinition.CanEdit && (Model.Form.ShowEditButton || !Model.Form.ShowViewButton)),
FormName = Model.Form.Name,
EntitiesViewModel = Model,
Buttons = item => new HelperResult(writer =>
{
    WriteTo(writer, Html.Partial("EntitiesButtons"));
}),
PrependAdditionalColumns = Model.PrependAdditionalColumns,
AdditionalColumnHeaders = Model.AdditionalColumnHeaders,
AdditionalColumns = Model.AdditionalColumns,
CustomBarContent = Model.CustomBarContent,
FilterPrefix = string.Format("{0}_", Model.EntityDefinition.PluralizedName)}));

#line default
#line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


#line 27 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
Write(Html.Partial("EditColumns"));

#line default
#line hidden
WriteLiteral("\r\n");

WriteLiteral("        ");


#line 28 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
Write(Html.Partial("MultiAssignments"));

#line default
#line hidden
WriteLiteral(@"
        <div ng-show=""!entityListCtrl.isReady"" class=""loader-overlay"">
            <div class=""loader-bg"">
                <div class=""loader loader-content-area""></div>
            </div>
        </div>
    </div>
</script>

");

#line 37 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
 foreach (var o in Model.Assignments.Where(o => !o.IsOneToMany)) {

#line default
#line hidden
#line 38 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
    if (o.Name.EqualsIgnoreCase("Categories")) {

#line default
#line hidden
#line 39 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
Write(Html.Action("CategoryTree", "Data", new { displayMode = CategoryTreeMode.MultiAssignment, isReadOnly = false }));

#line default
#line hidden
#line 40 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
    }
    else {

#line default
#line hidden
#line 41 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
Write(Html.Action("AddMultipleAssignmentsTemplate", "Data", new { area = "Admin", entityName = Model.EntityDefinition.Name, propertyName = o.Name }));

#line default
#line hidden
#line 42 "..\..\Areas\Admin\Views\Data\Entities.cshtml"
    }
}

#line default
#line hidden

        }
    }
    #pragma warning restore 219
}
#pragma warning restore 1591
