#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.Admin.Models;
    using Jalnotec.Content.Plugins.Utilities;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Providers;
    using Jalnotec.Plugins.Cache;
    using Jalnotec.Plugins.EntityUtilities;
    using Jalnotec.WebFramework.Mvc;
    using WebFramework.Mvc.Implementation;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/AddProductAttributesAssignments.cshtml")]
    public class _Areas_Admin_Views_Data_AddProductAttributesAssignments_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.AssignmentsViewModel>
    {
        public _Areas_Admin_Views_Data_AddProductAttributesAssignments_cshtml()
        {
        }
        public override void Execute()
        {
            
            string tstIdentifier = string.Format("tst_{0}_{1}_addAssignments", this.Model.PluralizedParentEntityName, this.Model.EntityDefinition.PluralizedName);
            
            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"modal--large grid-modal\"");

WriteLiteral(" zf-modal");

WriteLiteral(" overlay-close=\"false\"");

WriteAttribute("id", Tuple.Create(" id=\"", 306), Tuple.Create("\"", 360)
, Tuple.Create(Tuple.Create("", 311), Tuple.Create("addAssignments-", 311), true)
            , Tuple.Create(Tuple.Create("", 326), Tuple.Create<System.Object, System.Int32>(this.Model.CollectionName
            , 326), false)
            , Tuple.Create(Tuple.Create("", 354), Tuple.Create("-modal", 354), true)
);
WriteLiteral(">\r\n    <isa-add-assignments-product-attributes\r\n" +
"                         pluralized-parent-entity-name=\"");

            
            #line 9 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                                                 Write(this.Model.PluralizedParentEntityName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         parent-entity-id=\"{{::entityListCtrl.parentEntityId}}\"" +
"\r\n                         collection-name=\"");

            
            #line 11 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                                     Write(this.Model.CollectionName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         pluralized-entity-name=\"");

            
            #line 12 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                                        Write(this.Model.EntityDefinition.PluralizedName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         parent-model=\"entityListCtrl.parentModel\"\r\n               " +
"          filter=\"");

            
            #line 14 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                             Write(this.Model.Filter);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         page-size=\"");

            
            #line 15 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                             Write(this.Model.PageSize);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         properties-to-select=\"");

            
            #line 16 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                                         Write(this.Model.PropertiesToSelect);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         related-collection-name=\"");

            
            #line 17 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                                          Write(this.Model.RelatedCollectionName);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         default-sort=\"");

            
            #line 18 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                                 Write(this.Model.Form.DefaultSortProperty);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         default-sort-ascending=\"");

            
            #line 19 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                                            Write(this.Model.Form.DefaultSortIsAscending);

            
            #line default
            #line hidden
WriteLiteral("\"\r\n                         id=\"");

            
            #line 20 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                       Write(tstIdentifier);

            
            #line default
            #line hidden
WriteLiteral("\"></isa-add-assignments-product-attributes>\r\n</div>\r\n\r\n<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 1398), Tuple.Create("\"", 1444)
, Tuple.Create(Tuple.Create("", 1403), Tuple.Create("addAssignments-", 1403), true)
, Tuple.Create(Tuple.Create("", 1418), Tuple.Create<System.Object, System.Int32>(this.Model.CollectionName
, 1418), false)
);
WriteLiteral(">\r\n    <div ng-if=\"entityListCtrl.displayList\">\r\n");

WriteLiteral("        ");

            
            #line 26 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
   Write(Html.Partial(
            "EntityList",
            new EntityListModel
            {
                OverriddenInstructionalText = this.Model.AssignmentDefinition.InstructionalText,
                EntitiesViewModel = this.Model,
                FilterPrefix = string.Format("addAssignments_{0}_", this.Model.CollectionName),
                CustomBarContent =
                item =>
                    new HelperResult(
                        __razor_template_writer =>
                        {
                            
                            #line default
                            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n                    <div");

WriteLiteralTo(__razor_template_writer, " ng-show=\"entityListCtrl.isAddValueBlockDisplayed && entityListCtrl.isAddValueB" +
"tnDisplayed()\"");

WriteLiteralTo(__razor_template_writer, " class=\"add-attribute-block\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                        <label><b>Value: </b></label>\r\n                        <" +
"input");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 2079), Tuple.Create("\"", 2115), Tuple.Create(Tuple.Create("", 2084), Tuple.Create<System.Object, System.Int32>(tstIdentifier, 2084), false), Tuple.Create(Tuple.Create("", 2100), Tuple.Create("_addValue_input", 2100), true));

WriteLiteralTo(__razor_template_writer, " type=\"text\"");

WriteLiteralTo(__razor_template_writer, " ng-model=\"entityListCtrl.attributeValue\"");

WriteLiteralTo(__razor_template_writer, "/>\r\n                        <a");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 2199), Tuple.Create("\"", 2236), Tuple.Create(Tuple.Create("", 2204), Tuple.Create<System.Object, System.Int32>(tstIdentifier, 2204), false), Tuple.Create(Tuple.Create("", 2220), Tuple.Create("_addValue_cancel", 2220), true));

WriteLiteralTo(__razor_template_writer, " class=\"button secondary\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.hideAddValueBlock()\"");

WriteLiteralTo(__razor_template_writer, ">");

            
            #line 35 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                                                                                                                                          WriteTo(__razor_template_writer, TS("Cancel"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                        <a");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 2354), Tuple.Create("\"", 2389), Tuple.Create(Tuple.Create("", 2359), Tuple.Create<System.Object, System.Int32>(tstIdentifier, 2359), false), Tuple.Create(Tuple.Create("", 2375), Tuple.Create("_addValue_save", 2375), true));

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " ng-class=\"{\'disabled\': !entityListCtrl.attributeValue}\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.saveValue()\"");

WriteLiteralTo(__razor_template_writer, ">");

            
            #line 36 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                                                                                                                                                                                WriteTo(__razor_template_writer, TS("Save and Assign"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                    </div>\r\n                ");

                        }
                    ),
                Buttons = item =>
                    new HelperResult(
                        __razor_template_writer =>
                        {
                            
                            #line default
                            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n                    <span");

WriteLiteralTo(__razor_template_writer, " class=\"right\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                        <a");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 2698), Tuple.Create("\"", 2728), Tuple.Create(Tuple.Create("", 2703), Tuple.Create<System.Object, System.Int32>(tstIdentifier, 2703), false), Tuple.Create(Tuple.Create("", 2719), Tuple.Create("_addValue", 2719), true));

WriteLiteralTo(__razor_template_writer, " ng-show=\"entityListCtrl.isAddValueBtnDisplayed()\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.showAddValueBlock()\"");

WriteLiteralTo(__razor_template_writer, " class=\"button secondary\"");

WriteLiteralTo(__razor_template_writer, ">");

            
            #line 44 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                                                                                                                                                WriteTo(__razor_template_writer, TS("Add Value"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                        <a");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 2899), Tuple.Create("\"", 2925), Tuple.Create(Tuple.Create("", 2904), Tuple.Create<System.Object, System.Int32>(tstIdentifier, 2904), false), Tuple.Create(Tuple.Create("", 2920), Tuple.Create("_done", 2920), true));

WriteLiteralTo(__razor_template_writer, " class=\"button secondary\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.close()\"");

WriteLiteralTo(__razor_template_writer, ">");

            
            #line 45 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                                                                                                                                                   WriteTo(__razor_template_writer, TS("Done"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                        <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"entityListCtrl.areNoneSelected()\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                            <a");

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " disabled>");

            
            #line 47 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                                                       WriteTo(__razor_template_writer, TS("Assign"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                        </span>\r\n                        <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"!entityListCtrl.areNoneSelected()\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                            <a");

WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 3287), Tuple.Create("\"", 3315), Tuple.Create(Tuple.Create("", 3292), Tuple.Create<System.Object, System.Int32>(tstIdentifier, 3292), false), Tuple.Create(Tuple.Create("", 3308), Tuple.Create("_assign", 3308), true));

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.assignSelected()\"");

WriteLiteralTo(__razor_template_writer, ">");

            
            #line 49 "..\..\Areas\Admin\Views\Data\AddProductAttributesAssignments.cshtml"
                                                                                                                WriteTo(__razor_template_writer, TS("Assign"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                        </span>\r\n                    </span>\r\n   " +
"             ");

                            
                            #line default
                            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n");

                        }
                    )
            }));
            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n</script>");

        }
    }
}
#pragma warning restore 1591
