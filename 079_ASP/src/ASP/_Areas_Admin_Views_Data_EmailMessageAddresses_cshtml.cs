using System;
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
#line 1 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
using Jalnotec.Admin.Helpers;

#line default
#line hidden
#line 3 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
using Jalnotec.Data.Extensions;

#line default
#line hidden

#pragma warning disable 1591

namespace ASP
{
    #line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/EmailMessageAddresses.cshtml")]
    public class _Areas_Admin_Views_Data_EmailMessageAddresses_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ChildCollectionViewModel>
    {

        public override void Execute()
        {

WriteLiteral("<isa-email-message-addresses");

WriteAttribute("form-name", Tuple.Create(" form-name=\"", 111), Tuple.Create("\"", 144)
, Tuple.Create(Tuple.Create("", 123), Tuple.Create<System.Object, System.Int32>(Model.Form.Name
#line 1 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
                            , 123), false)
);

WriteAttribute("parent-entity-name", Tuple.Create("\r\n                           parent-entity-name=\"", 145), Tuple.Create("\"", 224)
, Tuple.Create(Tuple.Create("", 194), Tuple.Create<System.Object, System.Int32>(Model.ParentPropertyName
#line 2 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
                                     , 194), false)
);

WriteAttribute("pluralized-parent-entity-name", Tuple.Create("\r\n                           pluralized-parent-entity-name=\"", 225), Tuple.Create("\"", 323)
, Tuple.Create(Tuple.Create("", 285), Tuple.Create<System.Object, System.Int32>(Model.PluralizedParentEntityName
#line 4 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
                                                      , 285), false)
);

WriteLiteral("\r\n                           parent-entity-id=\"{{::entityDetailsCtrl.entityId}}\"");

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n                           pluralized-entity-name=\"", 404), Tuple.Create("\"", 500)
, Tuple.Create(Tuple.Create("", 457), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName
#line 5 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
                                                     , 457), false)
);

WriteAttribute("collection-name", Tuple.Create("\r\n                           collection-name=\"", 501), Tuple.Create("\"", 573)
, Tuple.Create(Tuple.Create("", 547), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
#line 6 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
                                       , 547), false)
);

WriteAttribute("page-size", Tuple.Create("\r\n                           page-size=\"", 574), Tuple.Create("\"", 634)
, Tuple.Create(Tuple.Create("", 614), Tuple.Create<System.Object, System.Int32>(Model.PageSize
#line 7 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
                                 , 614), false)
);

WriteAttribute("properties-to-select", Tuple.Create("\r\n                           properties-to-select=\"", 635), Tuple.Create("\"", 716)
, Tuple.Create(Tuple.Create("", 686), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect
#line 8 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
                                         , 686), false)
);

WriteAttribute("default-sort", Tuple.Create("\r\n                           default-sort=\"", 717), Tuple.Create("\"", 796)
, Tuple.Create(Tuple.Create("", 760), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty
#line 9 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
                                       , 760), false)
);

WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                           default-sort-ascending=\"", 797), Tuple.Create("\"", 889)
, Tuple.Create(Tuple.Create("", 850), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending
#line 10 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
                                                   , 850), false)
);

WriteAttribute("is-archivable", Tuple.Create("\r\n                           is-archivable=\"", 890), Tuple.Create("\"", 979)
, Tuple.Create(Tuple.Create("", 934), Tuple.Create<System.Object, System.Int32>(Model.IsArchivable.ToString().ToLower()
#line 11 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
                                         , 934), false)
);

WriteLiteral("\r\n                           class=\"grid-block\"");

WriteAttribute("id", Tuple.Create("\r\n                           id=\"", 1027), Tuple.Create("\"", 1096)
, Tuple.Create(Tuple.Create("", 1060), Tuple.Create("tst_", 1060), true)
, Tuple.Create(Tuple.Create("", 1064), Tuple.Create<System.Object, System.Int32>(Model.Form.Name
#line 13 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
            , 1064), false)
, Tuple.Create(Tuple.Create("", 1087), Tuple.Create("ChildList", 1087), true)
);

WriteLiteral("></isa-email-message-addresses>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 1163), Tuple.Create("\"", 1209)
, Tuple.Create(Tuple.Create("", 1168), Tuple.Create("child-entities-", 1168), true)
, Tuple.Create(Tuple.Create("", 1183), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
#line 16 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
                     , 1183), false)
);

WriteLiteral(">\r\n    <div ng-cloak ng-if=\"entityListCtrl.displayList\" class=\"grid-block\">\r\n");

WriteLiteral("        ");


#line 18 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
Write(Html.Partial("EntityList", new EntityListModel()
{
PrependAdditionalColumns = Model.PrependAdditionalColumns,
AdditionalColumns = Model.AdditionalColumns,
AdditionalColumnHeaders = Model.AdditionalColumnHeaders,
ShowTitleBar = Model.ShowTitleBar,
ShowSelectColumn = Model.ShowSelectColumn,
CanShowEditIcon = false,
EntitiesViewModel = Model,
Buttons = item => new HelperResult(writer =>
{
    WriteLiteralTo(writer, "<span");
    WriteLiteralTo(writer, " class=\"right\"");
    WriteLiteralTo(writer, ">\r\n");
    if (Model.Form.AllowRefresh) {
        WriteTo(writer, Html.Partial("RefreshButton"));
    }
    WriteLiteralTo(writer, "            </span>");
})
}));

#line default
#line hidden
WriteLiteral("\r\n    </div>\r\n    <div ng-if=\"!entityListCtrl.displayList\" class=\"grid-block\">\r\n        <p class=\"list-unavailable\">");


#line 35 "..\..\Areas\Admin\Views\Data\EmailMessageAddresses.cshtml"
                               Write(string.Format(TS("This {0} needs to be saved before you may add {0}."), Model.ParentEntityLabel, Model.EntityDefinition.PluralizedLabel));

#line default
#line hidden
WriteLiteral("</p>\r\n    </div>\r\n</script>");

        }
    }
    #pragma warning restore 219
}
#pragma warning restore 1591
