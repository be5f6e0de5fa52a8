namespace ASP
{
    using Jalnotec.Admin.Models;
    using Jalnotec.WebFramework.Mvc;
    using System;
    using System.IO;
    using System.Web.WebPages;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [PageVirtualPath("~/Areas/Admin/Views/Data/AddMultipleAssignments.cshtml")]
    public class _Areas_Admin_Views_Data_AddMultipleAssignments_cshtml : WebViewPage<AssignmentsViewModel>
    {
#line hidden
public _Areas_Admin_Views_Data_AddMultipleAssignments_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("<isa-add-multiple-assignments");

WriteAttribute("pluralized-parent-entity-name", Tuple.Create(" pluralized-parent-entity-name=\"", 88), Tuple.Create("\"", 158)
            
            #line 1 "..\..\Areas\Admin\Views\Data\AddMultipleAssignments.cshtml"
                                                           , Tuple.Create(Tuple.Create("", 120), Tuple.Create<System.Object, System.Int32>(Model.PluralizedParentEntityName, 120), false)
            );

WriteLiteral("\r\n                              parent-entity-ids=\"entityListCtrl.selectedIds\"");

WriteAttribute("collection-name", Tuple.Create("\r\n                              collection-name=\"", 237), Tuple.Create("\"", 312)
            
            #line 2 "..\..\Areas\Admin\Views\Data\AddMultipleAssignments.cshtml"
                                       , Tuple.Create(Tuple.Create("", 286), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 286), false)
            );

WriteAttribute("filter", Tuple.Create("\r\n                              filter=\"", 313), Tuple.Create("\"", 371)
            
            #line 3 "..\..\Areas\Admin\Views\Data\AddMultipleAssignments.cshtml"
                      , Tuple.Create(Tuple.Create("", 353), Tuple.Create<System.Object, System.Int32>(Model.Filter, 353), false)
            );

WriteAttribute("pluralized-entity-name", Tuple.Create("\r\n                              pluralized-entity-name=\"", 372), Tuple.Create("\"", 471)
            
            #line 4 "..\..\Areas\Admin\Views\Data\AddMultipleAssignments.cshtml"
                                , Tuple.Create(Tuple.Create("", 428), Tuple.Create<System.Object, System.Int32>(Model.EntityDefinition.PluralizedName, 428), false)
            );

WriteAttribute("page-size", Tuple.Create("\r\n                              page-size=\"", 472), Tuple.Create("\"", 535)
            
            #line 5 "..\..\Areas\Admin\Views\Data\AddMultipleAssignments.cshtml"
                         , Tuple.Create(Tuple.Create("", 515), Tuple.Create<System.Object, System.Int32>(Model.PageSize, 515), false)
            );

WriteAttribute("properties-to-select", Tuple.Create("\r\n                              properties-to-select=\"", 536), Tuple.Create("\"", 620)
            
            #line 6 "..\..\Areas\Admin\Views\Data\AddMultipleAssignments.cshtml"
                                 , Tuple.Create(Tuple.Create("", 590), Tuple.Create<System.Object, System.Int32>(Model.PropertiesToSelect, 590), false)
            );

WriteAttribute("default-sort", Tuple.Create("\r\n                              default-sort=\"", 621), Tuple.Create("\"", 703)
            
            #line 7 "..\..\Areas\Admin\Views\Data\AddMultipleAssignments.cshtml"
                        , Tuple.Create(Tuple.Create("", 667), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortProperty, 667), false)
            );

WriteAttribute("default-sort-ascending", Tuple.Create("\r\n                              default-sort-ascending=\"", 704), Tuple.Create("\"", 799)
            
            #line 8 "..\..\Areas\Admin\Views\Data\AddMultipleAssignments.cshtml"
                                , Tuple.Create(Tuple.Create("", 760), Tuple.Create<System.Object, System.Int32>(Model.Form.DefaultSortIsAscending, 760), false)
            );

WriteLiteral(" ></isa-add-multiple-assignments>");
        }
    }
}
#pragma warning restore 1591
