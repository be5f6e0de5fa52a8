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
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/ProductAttributesAssignments.cshtml")]
    public class _Areas_Admin_Views_Data_ProductAttributesAssignments_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.AssignmentsViewModel>
    {
        public _Areas_Admin_Views_Data_ProductAttributesAssignments_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 1 "..\..\Areas\Admin\Views\Data\ProductAttributesAssignments.cshtml"
  
    var tstIdentifier = String.Format("tst_{0}_{1}_assignments", Model.PluralizedParentEntityName, Model.EntityDefinition.PluralizedName);

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<isa-assignments");

WriteAttribute("pluralized-parent-entity-name", Tuple.Create(" pluralized-parent-entity-name=\"", 254), Tuple.Create("\"", 319)
, Tuple.Create(Tuple.Create("", 286), Tuple.Create<System.Object, System.Int32>(Model.PluralizedParentEntityName
, 286), false)
);

WriteLiteral("\r\n                 parent-entity-id=\"entityDetailsCtrl.entityId\"");

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n                 pluralized-entity-name=\"", 384), Tuple.Create("\"", 470)
, Tuple.Create(Tuple.Create("", 427), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName
, 427), false)
);

WriteAttribute("collection-name", Tuple.Create("\r\n                 collection-name=\"", 471), Tuple.Create("\"", 533)
, Tuple.Create(Tuple.Create("", 507), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
, 507), false)
);

WriteAttribute("page-size", Tuple.Create("\r\n                 page-size=\"", 534), Tuple.Create("\"", 584)
, Tuple.Create(Tuple.Create("", 564), Tuple.Create<System.Object, System.Int32>(Model.PageSize
, 564), false)
);

WriteAttribute("properties-to-select", Tuple.Create("\r\n                 properties-to-select=\"", 585), Tuple.Create("\"", 656)
, Tuple.Create(Tuple.Create("", 626), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect
, 626), false)
);

WriteAttribute("default-sort", Tuple.Create("\r\n                 default-sort=\"", 657), Tuple.Create("\"", 726)
, Tuple.Create(Tuple.Create("", 690), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty
, 690), false)
);

WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                 default-sort-ascending=\"", 727), Tuple.Create("\"", 809)
, Tuple.Create(Tuple.Create("", 770), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending
, 770), false)
);

WriteLiteral("\r\n                 disable-fit-vertical=\"entityDetailsCtrl.model.isDynamic\"");

WriteAttribute("is-archivable", Tuple.Create("\r\n                 is-archivable=\"", 885), Tuple.Create("\"", 981)
, Tuple.Create(Tuple.Create("", 919), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.IsArchivable.ToString().ToLower()
, 919), false)
);

WriteLiteral("\r\n                 parent-model=\"entityDetailsCtrl.model\"");

WriteAttribute("id", Tuple.Create("\r\n                 id=\"", 1039), Tuple.Create("\"", 1076)
, Tuple.Create(Tuple.Create("", 1062), Tuple.Create<System.Object, System.Int32>(tstIdentifier
, 1062), false)
);

WriteLiteral("\r\n                 ng-class=\"{ \'grid-block\': !entityDetailsCtrl.model.isDynamic }\"");

WriteLiteral("></isa-assignments>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 1213), Tuple.Create("\"", 1256)
, Tuple.Create(Tuple.Create("", 1218), Tuple.Create("assignments-", 1218), true)
, Tuple.Create(Tuple.Create("", 1230), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
, 1230), false)
);

WriteLiteral(">\r\n    <div ng-cloak ng-if=\"entityListCtrl.displayList\" class=\"grid-block\">\r\n");

WriteLiteral("        ");

            
            #line 18 "..\..\Areas\Admin\Views\Data\ProductAttributesAssignments.cshtml"
Write(Html.Partial("EntityList", new Jalnotec.Admin.Models.EntityListModel
{
    OverriddenInstructionalText = Model.AssignmentDefinition.InstructionalText,
    ShowSelectColumn = Model.AssignmentDefinition.CanEdit,
    EntitiesViewModel = Model,
    Buttons = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "\r\n");

            if (Model.AssignmentDefinition.CanEdit)
            {

WriteLiteralTo(__razor_template_writer, "                    <span");

WriteLiteralTo(__razor_template_writer, " class=\"right\"");

WriteLiteralTo(__razor_template_writer, " ng-if=\"!entityListCtrl.disableFitVertical\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                        <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"entityListCtrl.areNoneSelected()\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                            <a");

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " disabled>");

WriteTo(__razor_template_writer, TS("Unassign"));

WriteLiteralTo(__razor_template_writer, "</a>\r\n                            <a");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 1981), Tuple.Create("\"", 2022)
, Tuple.Create(Tuple.Create("", 1986), Tuple.Create<System.Object, System.Int32>(tstIdentifier
, 1986), false)
, Tuple.Create(Tuple.Create("", 2002), Tuple.Create("_openAssignmentModal", 2002), true)
);

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.assignEntities()\"");

WriteLiteralTo(__razor_template_writer, ">\r\n");

WriteTo(__razor_template_writer, string.Format(TS("Assign {0}"), TS(Model.EntityDefinition.PluralizedLabel)));

WriteLiteralTo(__razor_template_writer, "\r\n                            </a>\r\n                        </span>\r\n                        <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"!entityListCtrl.areNoneSelected()\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                            <a");

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.unassignSelected()\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteTo(__razor_template_writer, TS("Unassign"));

WriteLiteralTo(__razor_template_writer, "</a>\r\n                            <a");

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " disabled>");

WriteTo(__razor_template_writer, string.Format(TS("Assign {0}"), TS(Model.EntityDefinition.PluralizedLabel)));

WriteLiteralTo(__razor_template_writer, "</a>\r\n                        </span>\r\n                    </span>\r\n");

            }

WriteLiteralTo(__razor_template_writer, "            ");

WriteLiteralTo(__razor_template_writer, "\r\n");

    })
}));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n    <div ng-if=\"!entityListCtrl.displayList\">\r\n        <p class=\"list-unavailable\">");

            
            #line 39 "..\..\Areas\Admin\Views\Data\ProductAttributesAssignments.cshtml"
                               Write(string.Format(TS("This {0} needs to be saved before you may assign {1}."), Model.ParentEntityLabel, Model.EntityDefinition.PluralizedLabel));

            
            #line default
            #line hidden
WriteLiteral("</p>\r\n    </div>\r\n");

WriteLiteral("    ");

            
            #line 45 "..\..\Areas\Admin\Views\Data\ProductAttributesAssignments.cshtml"
Write(Html.Partial("AddProductAttributesAssignments"));

            
            #line default
            #line hidden
WriteLiteral("\r\n</script>");

        }
    }
}
#pragma warning restore 1591
