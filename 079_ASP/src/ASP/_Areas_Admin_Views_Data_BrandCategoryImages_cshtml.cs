#pragma warning disable 1591

namespace ASP
{
    using Jalnotec.Common.Helpers.NewtonsoftJson;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Dependency;
    using Newtonsoft.Json;
    using System;
    using System.IO;
    using System.Security.Principal;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.Helpers;
    using Jalnotec.Common.Logging;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Dependency;
    using Jalnotec.Core.Extensions;
    using Jalnotec.Core.Interfaces.EntityDefinition;
    using Jalnotec.Core.Localization;
    using Jalnotec.Core.Services;
    using Jalnotec.Data.Definitions.Context;
    using Jalnotec.Data.Entities.Dtos.Interfaces;
    using Jalnotec.Data.Entities.Dtos.Projections;
    using Jalnotec.Data.Providers.EntityDefinition;
    using Jalnotec.Plugins.Database;
    using Jalnotec.WebFramework.Content;
    using Jalnotec.WebFramework.Globalization;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Routing;
    using Jalnotec.WebFramework.Security;
    using Jalnotec.Admin;
    using System.CodeDom.Compiler;

    using Jalnotec.Core.Interfaces.Security;
    using Microsoft.AspNet.Identity;
    using Microsoft.AspNet.Identity.Owin;
    using Microsoft.Owin.Security;
    using Jalnotec.Account;
    using Jalnotec.Admin.Extensibility.Navigation;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Data.Definitions.Data.DataProviders;
    using Jalnotec.Plugins.EntityDefinition;
    using Jalnotec.Razor.Helpers;
    using RazorGenerator.Mvc;
    [GeneratedCode("RazorGenerator", "2.0.0.0")]
    [PageVirtualPath("~/Areas/Admin/Views/Data/BrandCategoryImages.cshtml")]
    public class _Areas_Admin_Views_Data_BrandCategoryImages_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ChildCollectionViewModel>
    {
        public _Areas_Admin_Views_Data_BrandCategoryImages_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<isa-brand-category-images");

WriteAttribute("form-name", Tuple.Create(" form-name=\"", 109), Tuple.Create("\"", 142)
            , Tuple.Create(Tuple.Create("", 121), Tuple.Create<System.Object, System.Int32>(((Jalnotec.Admin.Models.EntitiesViewModel)(Model)).Form.Name
, 121), false)
);

WriteAttribute("parent-entity-name", Tuple.Create("\r\n                           parent-entity-name=\"", 143), Tuple.Create("\"", 222)
            , Tuple.Create(Tuple.Create("", 192), Tuple.Create<System.Object, System.Int32>(Model.ParentPropertyName, 192), false)
);

WriteAttribute("pluralized-parent-entity-name", Tuple.Create("\r\n                           pluralized-parent-entity-name=\"", 223), Tuple.Create("\"", 321)
            , Tuple.Create(Tuple.Create("", 283), Tuple.Create<System.Object, System.Int32>(Model.PluralizedParentEntityName, 283), false)
);

WriteLiteral("\r\n                           parent-entity-id=\"{{::entityDetailsCtrl.entityId}}\"");

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n                           pluralized-entity-name=\"", 402), Tuple.Create("\"", 498)
            , Tuple.Create(Tuple.Create("", 455), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName, 455), false)
);

WriteAttribute("collection-name", Tuple.Create("\r\n                           collection-name=\"", 499), Tuple.Create("\"", 571)
            , Tuple.Create(Tuple.Create("", 545), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 545), false)
);

WriteAttribute("page-size", Tuple.Create("\r\n                           page-size=\"", 572), Tuple.Create("\"", 632)
            , Tuple.Create(Tuple.Create("", 612), Tuple.Create<System.Object, System.Int32>(Model.PageSize, 612), false)
);

WriteAttribute("properties-to-select", Tuple.Create("\r\n                           properties-to-select=\"", 633), Tuple.Create("\"", 714)
            , Tuple.Create(Tuple.Create("", 684), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect, 684), false)
);

WriteAttribute("default-sort", Tuple.Create("\r\n                           default-sort=\"", 715), Tuple.Create("\"", 794)
            , Tuple.Create(Tuple.Create("", 758), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty, 758), false)
);

WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                           default-sort-ascending=\"", 795), Tuple.Create("\"", 887)
            , Tuple.Create(Tuple.Create("", 848), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending, 848), false)
);

WriteAttribute("is-archivable", Tuple.Create("\r\n                           is-archivable=\"", 888), Tuple.Create("\"", 977)
            , Tuple.Create(Tuple.Create("", 932), Tuple.Create<System.Object, System.Int32>(Model.IsArchivable.ToString().ToLower(), 932), false)
);

WriteLiteral("\r\n                           class=\"grid-block\"");

WriteAttribute("disable-fit-vertical", Tuple.Create("\r\n                           disable-fit-vertical=\"", 1025), Tuple.Create("\"", 1225)
            , Tuple.Create(Tuple.Create("", 1076), Tuple.Create<System.Object, System.Int32>((((Model.Form.Name.EqualsIgnoreCase("subscriptionProducts") || Model.Form.Name.EqualsIgnoreCase("orderHistoryLines")).ToString().ToLower()))
, 1076), false)
);

WriteAttribute("id", Tuple.Create("\r\n                           id=\"", 1226), Tuple.Create("\"", 1295)
            , Tuple.Create(Tuple.Create("", 1259), Tuple.Create("tst_", 1259), true)
            , Tuple.Create(Tuple.Create("", 1263), Tuple.Create<System.Object, System.Int32>(Model.Form.Name
, 1263), false)
            , Tuple.Create(Tuple.Create("", 1286), Tuple.Create("ChildList", 1286), true)
);

WriteLiteral("></isa-brand-category-images>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 1360), Tuple.Create("\"", 1406)
            , Tuple.Create(Tuple.Create("", 1365), Tuple.Create("child-entities-", 1365), true)
            , Tuple.Create(Tuple.Create("", 1380), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 1380), false)
);

WriteLiteral(">\r\n    <div ng-cloak ng-if=\"entityListCtrl.displayList\" class=\"grid-block\">\r\n");

WriteLiteral("        ");

Write(Html.Partial("EntityList", new Jalnotec.Admin.Models.EntityListModel 
            {
                PrependAdditionalColumns = Model.PrependAdditionalColumns,
                AdditionalColumns = Model.AdditionalColumns,
                AdditionalColumnHeaders = Model.AdditionalColumnHeaders,
                ShowTitleBar = Model.ShowTitleBar,
                ShowSelectColumn = Model.ShowSelectColumn,
                CanShowEditIcon = Model.EntityDefinition.CanEdit,
                EntitiesViewModel = Model,
                FixedRowsHeight = 75,
                Buttons = item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<span");

WriteLiteralTo(__razor_template_writer, " class=\"right\"");

WriteLiteralTo(__razor_template_writer, ">\r\n");

if (((Jalnotec.Admin.Models.EntitiesViewModel)Model).Form.AllowRefresh)
                {
WriteTo(__razor_template_writer, Html.Partial("RefreshButton"));

}
WriteLiteralTo(__razor_template_writer, "            </span>");})
            ,
                BeforeFilterContent = item => new HelperResult(__razor_template_writer => {WriteLiteralTo(__razor_template_writer, "<span");

WriteLiteralTo(__razor_template_writer, " class=\"website-selector\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                                      <isa-website-dropdown");

WriteLiteralTo(__razor_template_writer, " on-change=\"entityListCtrl.websiteChanged(websiteId)\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                            allow-empty-selection=\"false\"");

WriteLiteralTo(__razor_template_writer, "\r\n                                                            initial-website-id=\"entityListCtrl.websiteId\"");

WriteLiteralTo(__razor_template_writer, "></isa-website-dropdown>\r\n            </span>\r\n");})
            
            }));

WriteLiteral("\r\n    </div>\r\n    <div ng-if=\"!entityListCtrl.displayList\" class=\"grid-block\">\r\n        " +
"<p class=\"list-unavailable\">");

            
            #line 30 "..\..\Areas\Admin\Views\Data\BrandCategoryImages.cshtml"
                          Write(string.Format(TS("This {0} needs to be saved before you may add {0}."), Model.ParentEntityLabel, Model.EntityDefinition.PluralizedLabel));

            
            #line default
            #line hidden
WriteLiteral("</p>\r\n    </div>\r\n</script>");

        }
    }
}
#pragma warning restore 1591
