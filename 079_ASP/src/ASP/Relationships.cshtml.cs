#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web.Mvc.Html;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/Relationships.cshtml")]
    public class _Areas_Admin_Views_Data_Relationships_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.Models.RelationshipsViewModel>
    {
        public _Areas_Admin_Views_Data_Relationships_cshtml()
        {
        }
        public override void Execute()
        {
            WriteLiteral("\r\n");

            WriteLiteral("<div");
            WriteLiteral(" isa-finger-tab-content");
            WriteLiteral(" class=\"vertical grid-block finger-tab-content\"");
            WriteLiteral(">\r\n    <div");

            WriteLiteral(" ng-if=\"isTabActive === undefined || isTabActive\"");
            WriteLiteral(">\r\n        <isa-relationships");
            WriteAttribute("collection-name", Tuple.Create(" collection-name=\"", 226), Tuple.Create("\"", 270)
            , Tuple.Create(Tuple.Create("", 244), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
            , 244), false)
            );

            WriteAttribute("default-sort", Tuple.Create("\r\n                           default-sort=\"", 271), Tuple.Create("\"", 350)
            , Tuple.Create(Tuple.Create("", 314), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty
            , 314), false)
            );

            WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                           default-sort-ascending=\"", 351), Tuple.Create("\"", 443)
            , Tuple.Create(Tuple.Create("", 404), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending
            , 404), false)
            );

            WriteAttribute("many-to-many-pluralized-entity-name", Tuple.Create("\r\n                           many-to-many-pluralized-entity-name=\"", 444), Tuple.Create("\"", 552)
            , Tuple.Create(Tuple.Create("", 510), Tuple.Create<System.Object, System.Int32>(Model.ManyToManyPluralizedEntityName
            , 510), false)
            );

            WriteAttribute("system-list-value-id", Tuple.Create("\r\n                           system-list-value-id=\"", 553), Tuple.Create("\"", 633)
            , Tuple.Create(Tuple.Create("", 604), Tuple.Create<System.Object, System.Int32>(Model.SystemListValueId
            , 604), false)
            );

            WriteAttribute("page-size", Tuple.Create("\r\n                           page-size=\"", 634), Tuple.Create("\"", 694)
            , Tuple.Create(Tuple.Create("", 674), Tuple.Create<System.Object, System.Int32>(Model.PageSize
            , 674), false)
            );

            WriteLiteral("\r\n                           parent-entity-id=\"entityDetailsCtrl.entityId\"");

            WriteAttribute("parent-id-column", Tuple.Create("\r\n                           parent-id-column=\"", 769), Tuple.Create("\"", 842)
            , Tuple.Create(Tuple.Create("", 816), Tuple.Create<System.Object, System.Int32>(Model.ParentIdColumn
            , 816), false)
            );

            WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n                           pluralized-entity-name=\"", 843), Tuple.Create("\"", 939)
            , Tuple.Create(Tuple.Create("", 896), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName
            , 896), false)
            );

            WriteAttribute("properties-to-select", Tuple.Create("\r\n                           properties-to-select=\"", 940), Tuple.Create("\"", 1021)
            , Tuple.Create(Tuple.Create("", 991), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect
            , 991), false)
            );

            WriteAttribute("related-entity-id-column", Tuple.Create("\r\n                           related-entity-id-column=\"", 1022), Tuple.Create("\"", 1110)
            , Tuple.Create(Tuple.Create("", 1077), Tuple.Create<System.Object, System.Int32>(Model.RelatedEntityIdColumn
            , 1077), false)
            );

            WriteAttribute("relationship-type", Tuple.Create("\r\n                           relationship-type=\"", 1111), Tuple.Create("\"", 1187)
            , Tuple.Create(Tuple.Create("", 1159), Tuple.Create<System.Object, System.Int32>(Model.RelationshipType
            , 1159), false)
            );

            WriteLiteral("\r\n                           class=\"grid-block\"");
            WriteLiteral("></isa-relationships>\r\n\r\n        <script");
            WriteLiteral(" type=\"text/ng-template\"");
            WriteAttribute("id", Tuple.Create(" id=\"", 1299), Tuple.Create("\"", 1373)
            , Tuple.Create(Tuple.Create("", 1304), Tuple.Create("relationships-", 1304), true)
            , Tuple.Create(Tuple.Create("", 1318), Tuple.Create<System.Object, System.Int32>(Model.CollectionName
            , 1318), false)
            , Tuple.Create(Tuple.Create("", 1344), Tuple.Create("-", 1344), true)
            , Tuple.Create(Tuple.Create("", 1345), Tuple.Create<System.Object, System.Int32>(Model.RelationshipType
            , 1345), false)
            );
            WriteLiteral(">\r\n            <div ng-cloak ng-if=\"entityListCtrl.displayList\" class=\"grid-block\">\r\n");
            WriteLiteral("                ");
            Write(Html.Partial("EntityList", new Jalnotec.Admin.Models.EntityListModel
            {
                OverriddenInstructionalText = Model.InstructionalText,
                Title = "Product - " + Model.Label,
                SingularTitle = "Product - " + Model.Label,
                EntitiesViewModel = Model,
                ShowSelectColumn = Model.CanEdit,
                Buttons = item => new System.Web.WebPages.HelperResult(templateWriter =>
                {
                    WriteLiteralTo(templateWriter, "\r\n");
                    if (Model.CanEdit)
                    {
                        WriteLiteralTo(templateWriter, "                            <span");
                        WriteLiteralTo(templateWriter, " class=\"right\"");
                        WriteLiteralTo(templateWriter, ">\r\n                                <span");
                        WriteLiteralTo(templateWriter, " ng-if=\"entityListCtrl.areNoneSelected()\"");
                        WriteLiteralTo(templateWriter, ">\r\n                                    <a");
                        WriteLiteralTo(templateWriter, " class=\"button\"");
                        WriteLiteralTo(templateWriter, " disabled>");
                        WriteTo(templateWriter, TS.Invoke("Unassign"));
                        WriteLiteralTo(templateWriter, "</a>\r\n                                    <a");
                        WriteLiteralTo(templateWriter, " class=\"button\"");
                        WriteLiteralTo(templateWriter, " ng-click=\"entityListCtrl.assignEntities()\"");
                        WriteLiteralTo(templateWriter, ">");
                        WriteTo(templateWriter, TS.Invoke("Assign"));
                        WriteLiteralTo(templateWriter, " ");
                        WriteTo(templateWriter, TS.Invoke(Model.Label));
                        WriteLiteralTo(templateWriter, "</a>\r\n                                </span>\r\n                                <span");
                        WriteLiteralTo(templateWriter, " ng-if=\"!entityListCtrl.areNoneSelected()\"");
                        WriteLiteralTo(templateWriter, ">\r\n                                    <a");
                        WriteLiteralTo(templateWriter, " class=\"button\"");
                        WriteLiteralTo(templateWriter, " ng-click=\"entityListCtrl.unassignSelected()\"");
                        WriteLiteralTo(templateWriter, ">");
                        WriteTo(templateWriter, TS.Invoke("Unassign"));
                        WriteLiteralTo(templateWriter, "</a>\r\n                                    <a");
                        WriteLiteralTo(templateWriter, " class=\"button\"");
                        WriteLiteralTo(templateWriter, " disabled>");
                        WriteTo(templateWriter, TS.Invoke("Assign"));
                        WriteLiteralTo(templateWriter, " ");
                        WriteTo(templateWriter, TS.Invoke(Model.Label));
                        WriteLiteralTo(templateWriter, "</a>\r\n                                </span>\r\n                            </span>\r\n");
                    }
                    WriteLiteralTo(templateWriter, "            ");
                    WriteLiteralTo(templateWriter, "\r\n");
                })
            }));
            WriteLiteral("\r\n            </div>\r\n            <div ng-if=\"!entityListCtrl.displayList\">\r\n                <p class=\"list-unavailable\">\r\n");
            WriteLiteral("                    ");
            Write(string.Format(TS.Invoke("This {0} needs to be saved before you may assign {1}."), TS.Invoke(Model.EntityDefinition.Label), TS.Invoke(Model.Label)));
            WriteLiteral("\r\n                </p>\r\n            </div>\r\n");
            if (Model.CanEdit)
            {
                Write(Html.Partial("AddRelationships"));
            }
            WriteLiteral("        </script>\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
