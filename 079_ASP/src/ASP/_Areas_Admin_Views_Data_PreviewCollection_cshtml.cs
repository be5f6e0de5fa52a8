#pragma warning disable 1591

namespace ASP
{
    #line hidden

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
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/PreviewCollection.cshtml")]
    public class _Areas_Admin_Views_Data_PreviewCollection_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.PreviewCollectionViewModel>
    {
        public _Areas_Admin_Views_Data_PreviewCollection_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<isa-child-entities");

WriteAttribute("pluralized-parent-entity-name", Tuple.Create(" pluralized-parent-entity-name=\"", 84), Tuple.Create("\"", 154)
, Tuple.Create(Tuple.Create("", 116), Tuple.Create<System.Object, System.Int32>(Model.PluralizedParentEntityName
, 116), false)
);

WriteLiteral("\r\n                    parent-entity-id=\"{{entityDetailsCtrl.model.id}}\"");

WriteAttribute("collection-name", Tuple.Create("\r\n                    collection-name=\"", 226), Tuple.Create("\"", 291)
, Tuple.Create(Tuple.Create("", 265), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
, 265), false)
);

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n                    pluralized-entity-name=\"", 292), Tuple.Create("\"", 381)
, Tuple.Create(Tuple.Create("", 338), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName
, 338), false)
);

WriteAttribute("is-archivable", Tuple.Create("\r\n                    is-archivable=\"", 382), Tuple.Create("\"", 481)
, Tuple.Create(Tuple.Create("", 419), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.IsArchivable.ToString().ToLower()
, 419), false)
);

WriteAttribute("page-size", Tuple.Create("\r\n                    page-size=\"", 482), Tuple.Create("\"", 535)
, Tuple.Create(Tuple.Create("", 515), Tuple.Create<System.Object, System.Int32>(Model.PageSize
, 515), false)
);

WriteAttribute("properties-to-select", Tuple.Create("\r\n                    properties-to-select=\"", 536), Tuple.Create("\"", 610)
, Tuple.Create(Tuple.Create("", 580), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect
, 580), false)
);

WriteAttribute("default-sort", Tuple.Create("\r\n                    default-sort=\"", 611), Tuple.Create("\"", 683)
, Tuple.Create(Tuple.Create("", 647), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty
, 647), false)
);

WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                    default-sort-ascending=\"", 684), Tuple.Create("\"", 769)
, Tuple.Create(Tuple.Create("", 730), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending
, 730), false)
);

WriteAttribute("id", Tuple.Create("\r\n                    id=\"", 770), Tuple.Create("\"", 832)
, Tuple.Create(Tuple.Create("", 796), Tuple.Create("tst_", 796), true)
, Tuple.Create(Tuple.Create("", 800), Tuple.Create<System.Object, System.Int32>(Model.Form.Name
, 800), false)
, Tuple.Create(Tuple.Create("", 823), Tuple.Create("ChildList", 823), true)
);

WriteLiteral("></isa-child-entities>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 890), Tuple.Create("\"", 936)
, Tuple.Create(Tuple.Create("", 895), Tuple.Create("child-entities-", 895), true)
, Tuple.Create(Tuple.Create("", 910), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
, 910), false)
);

WriteLiteral(">\r\n    <div ng-cloak ng-if=\"entityListCtrl.displayList\" class=\"grid-block\">\r\n");

WriteLiteral("        ");

            
            #line 16 "..\..\Areas\Admin\Views\Data\PreviewCollection.cshtml"
Write(Html.Partial("EntityList", new Jalnotec.Admin.Models.EntityListModel
{
    OverriddenInstructionalText = "",
    EntitiesViewModel = Model,
    FilterPrefix = string.Format("previewCollection_{0}_", Model.CollectionName),
    PrependAdditionalColumns = Model.PrependAdditionalColumns,
    AdditionalColumnHeaders = Model.AdditionalColumnHeaders,
    AdditionalColumns = Model.AdditionalColumns,
    CanShowEditIcon = true,
    ShowSelectColumn = false,
    Buttons = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "\r\n");

    })
}));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n</script>");

        }
    }
}
#pragma warning restore 1591
