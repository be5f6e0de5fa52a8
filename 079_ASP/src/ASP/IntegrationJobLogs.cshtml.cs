/*
 * Renders an isa-integration-job-logs element for a child collection, with attributes taken from a
 * ChildCollectionViewModel, and then an Angular ng-template script block for that collection. The
 * element's attributes carry the form name, the parent entity names, the page size, the selected
 * properties, the sort settings and a test id. The client binds the parent id itself through
 * entityDetailsCtrl. The script holds the EntityList partial, shown when
 * entityListCtrl.displayList is true, and otherwise a translated message saying the parent must be
 * saved first. Model and Model.Form are dereferenced without checks, so both must be set.
 */
namespace ASP {
    using System;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;
    using Jalnotec.Admin.Models;

    /// <summary>
    /// The ASP.Areas_Admin_Views_Data_IntegrationJobLogs_cshtml template type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [global::System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/IntegrationJobLogs.cshtml")]
    public class _Areas_Admin_Views_Data_IntegrationJobLogs_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.ChildCollectionViewModel> {

        public _Areas_Admin_Views_Data_IntegrationJobLogs_cshtml() {
        }

        /// <summary>
        /// Executes the template.
        /// </summary>
        public override void Execute() {
// The opening tag is left without its closing '>' so that each following WriteAttribute call
// appends to the same element. The '>' is written only after the id attribute.
WriteLiteral("<isa-integration-job-logs");

WriteAttribute("form-name", Tuple.Create(" form-name=\"", 108), Tuple.Create("\"", 141)
, Tuple.Create(Tuple.Create("", 120), Tuple.Create<System.Object, System.Int32>(Model.Form.Name
, 120), false)
);

WriteAttribute("parent-entity-name", Tuple.Create("\r\n                           parent-entity-name=\"", 142), Tuple.Create("\"", 221)
, Tuple.Create(Tuple.Create("", 191), Tuple.Create<System.Object, System.Int32>(Model.ParentPropertyName
, 191), false)
);

WriteAttribute("pluralized-parent-entity-name", Tuple.Create("\r\n                           pluralized-parent-entity-name=\"", 222), Tuple.Create("\"", 320)
, Tuple.Create(Tuple.Create("", 282), Tuple.Create<System.Object, System.Int32>(Model.PluralizedParentEntityName
, 282), false)
);

// This value comes from a one-time Angular binding (::) to entityDetailsCtrl.entityId in the
// browser, not from the model, so it is written as literal text.
WriteLiteral("\r\n                           parent-entity-id=\"{{::entityDetailsCtrl.entityId}}\"");

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n                           pluralized-entity-name=\"", 401), Tuple.Create("\"", 497)
, Tuple.Create(Tuple.Create("", 454), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName
, 454), false)
);

WriteAttribute("collection-name", Tuple.Create("\r\n                           collection-name=\"", 498), Tuple.Create("\"", 570)
, Tuple.Create(Tuple.Create("", 544), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
, 544), false)
);

WriteAttribute("page-size", Tuple.Create("\r\n                           page-size=\"", 571), Tuple.Create("\"", 631)
, Tuple.Create(Tuple.Create("", 611), Tuple.Create<System.Object, System.Int32>(Model.PageSize
, 611), false)
);

WriteAttribute("properties-to-select", Tuple.Create("\r\n                           properties-to-select=\"", 632), Tuple.Create("\"", 713)
, Tuple.Create(Tuple.Create("", 683), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect
, 683), false)
);

WriteAttribute("default-sort", Tuple.Create("\r\n                           default-sort=\"", 714), Tuple.Create("\"", 793)
, Tuple.Create(Tuple.Create("", 757), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty
, 757), false)
);

WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                           default-sort-ascending=\"", 794), Tuple.Create("\"", 886)
, Tuple.Create(Tuple.Create("", 847), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending
, 847), false)
);

// Lowercasing turns the .NET "True"/"False" into "true"/"false", which is the form the client-side
// attribute reads as a boolean.
WriteAttribute("is-archivable", Tuple.Create("\r\n                           is-archivable=\"", 887), Tuple.Create("\"", 976)
, Tuple.Create(Tuple.Create("", 931), Tuple.Create<System.Object, System.Int32>(Model.IsArchivable.ToString().ToLower()
, 931), false)
);

WriteLiteral("\r\n                           class=\"grid-block\"");

// The value is "true" only when the form is named subscriptionProducts or orderHistoryLines,
// compared through EqualsIgnoreCase. For example, "OrderHistoryLines" gives "true" and "jobLogs"
// gives "false".
WriteAttribute("disable-fit-vertical", Tuple.Create("\r\n                           disable-fit-vertical=\"", 1024), Tuple.Create("\"", 1224)
, Tuple.Create(Tuple.Create("", 1075), Tuple.Create<System.Object, System.Int32>((Model.Form.Name.EqualsIgnoreCase("subscriptionProducts") || Model.Form.Name.EqualsIgnoreCase("orderHistoryLines")).ToString().ToLower()
, 1075), false)
);

// The id is built from two literal parts around the form name. For example, Form.Name "jobLogs"
// produces id="tst_jobLogsChildList".
WriteAttribute("id", Tuple.Create("\r\n                           id=\"", 1225), Tuple.Create("\"", 1294)
, Tuple.Create(Tuple.Create("", 1258), Tuple.Create("tst_", 1258), true)
, Tuple.Create(Tuple.Create("", 1262), Tuple.Create<System.Object, System.Int32>(Model.Form.Name
, 1262), false)
, Tuple.Create(Tuple.Create("", 1285), Tuple.Create("ChildList", 1285), true)
);

WriteLiteral("></isa-integration-job-logs>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

// The script id is "child-entities-" followed by the collection name, so CollectionName "logs"
// gives "child-entities-logs".
WriteAttribute("id", Tuple.Create(" id=\"", 1358), Tuple.Create("\"", 1404)
, Tuple.Create(Tuple.Create("", 1363), Tuple.Create("child-entities-", 1363), true)
, Tuple.Create(Tuple.Create("", 1378), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
, 1378), false)
);

WriteLiteral(">\r\n    <div ng-cloak ng-if=\"entityListCtrl.displayList\" class=\"grid-block\">\r\n");

WriteLiteral("        ");

            
            #line 7 "IntegrationJobLogs.cshtml"
   // The EntityList partial gets a new EntityListModel that copies its column, title bar and
   // read-only settings from Model and passes Model itself as EntitiesViewModel. CanShowEditIcon
   // needs CanEdit, plus either an edit button or no view button. For example, CanEdit true,
   // ShowEditButton false and ShowViewButton true give false. FilterPrefix is the collection name
   // plus an underscore, for example "logs_".
   Write(Html.Partial("EntityList", new EntityListModel
   {
       PrependAdditionalColumns = Model.PrependAdditionalColumns,
       AdditionalColumnHeaders = Model.AdditionalColumnHeaders,
       AdditionalColumns = Model.AdditionalColumns,
       ShowSelectColumn = Model.ShowSelectColumn,
       ShowTitleBar = Model.ShowTitleBar,
       CanShowEditIcon = Model.EntityDefinition.CanEdit && (Model.Form.ShowEditButton || !Model.Form.ShowViewButton),
       EntitiesViewModel = Model,
       FilterPrefix = string.Format("{0}_", Model.CollectionName),
       ConditionForReadOnly = Model.ConditionForReadOnly,
       CustomBarContent = Model.CustomBarContent,
       Buttons = item => new HelperResult(__razor_template_writer => {
           // Buttons is a template delegate. Its markup goes to the writer handed in by the caller
           // rather than to this page's output, so the EntityList partial decides where the span
           // appears.
           WriteLiteralTo(__razor_template_writer, "<span");
           WriteLiteralTo(__razor_template_writer, " class=\"right\"");
           WriteLiteralTo(__razor_template_writer, ">\r\n");
           // The RefreshButton partial is rendered inside the right-aligned span only when the
           // form allows refresh. Otherwise the span is written empty.
           if (Model.Form.AllowRefresh)
           {
               WriteTo(__razor_template_writer, Html.Partial("RefreshButton"));
           }
           WriteLiteralTo(__razor_template_writer, "            </span>\r\n");
       })
   })); 

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n    <div ng-if=\"!entityListCtrl.displayList\" class=\"grid-block\">\r\n       " +
" <p class=\"list-unavailable\">");

            
            #line 26 "IntegrationJobLogs.cshtml"
                                  // TS is applied to the format string before the values are
                                  // inserted. {0} receives the parent entity label and {1} the
                                  // pluralized label of the child entity.
                                  Write(string.Format(TS("This {0} needs to be saved before you may add {1}."), Model.ParentEntityLabel, Model.EntityDefinition.PluralizedLabel));

            
            #line default
            #line hidden
WriteLiteral("</p>\r\n    </div>\r\n</script>");
        }
    }
}
#pragma warning restore 1591
