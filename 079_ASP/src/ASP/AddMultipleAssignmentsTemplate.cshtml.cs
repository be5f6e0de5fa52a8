namespace ASP
{
    using Jalnotec.Admin.Models;
    using Jalnotec.WebFramework.Mvc;
    using System;
    using System.IO;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [PageVirtualPath("~/Areas/Admin/Views/Data/AddMultipleAssignmentsTemplate.cshtml")]
    public class _Areas_Admin_Views_Data_AddMultipleAssignmentsTemplate_cshtml : WebViewPage<AssignmentsViewModel>
    {
#line hidden
public _Areas_Admin_Views_Data_AddMultipleAssignmentsTemplate_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteAttribute("id", Tuple.Create(" id=\"", 90), Tuple.Create("\"", 144)
            
            #line 1 "..\..\Areas\Admin\Views\Data\AddMultipleAssignmentsTemplate.cshtml"
, Tuple.Create(Tuple.Create("", 95), Tuple.Create("addMultipleAssignments-", 95), true)
            
            #line 1 "..\..\Areas\Admin\Views\Data\AddMultipleAssignmentsTemplate.cshtml"
                                    , Tuple.Create(Tuple.Create("", 118), Tuple.Create<System.Object, System.Int32>(Model.CollectionName, 118), false)
            );

WriteLiteral(">\r\n    <div ng-if=\"entityListCtrl.displayList\">\r\n");

WriteLiteral("        ");

            
            #line 3 "..\..\Areas\Admin\Views\Data\AddMultipleAssignmentsTemplate.cshtml"
   Write(Html.Partial("EntityList", new EntityListModel
        {
            EntitiesViewModel = Model,
            FilterPrefix = "addMultipleAssignments_",
            Buttons = item =>
            {
                return new HelperResult(__razor_template_writer =>
                {
    
            
            #line default
            #line hidden
WriteLiteralTo(__razor_template_writer, "\r\n            <span");

WriteLiteralTo(__razor_template_writer, " class=\"right\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                <a");

WriteLiteralTo(__razor_template_writer, " class=\"button secondary\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.close()\"");

WriteLiteralTo(__razor_template_writer, ">");

                    
                    #line 13 "..\..\Areas\Admin\Views\Data\AddMultipleAssignmentsTemplate.cshtml"
                                                                                                                  WriteTo(__razor_template_writer, TS.Invoke("Done"));

                    
                    #line default
                    #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"entityListCtrl.areNoneChanged()\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                    <a");

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " disabled>");

                        
                        #line 15 "..\..\Areas\Admin\Views\Data\AddMultipleAssignmentsTemplate.cshtml"
                                                    WriteTo(__razor_template_writer, TS.Invoke("Assign"));

                        
                        #line default
                        #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                </span>\r\n                <span");

WriteLiteralTo(__razor_template_writer, " ng-if=\"!entityListCtrl.areNoneChanged()\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                    <a");

WriteLiteralTo(__razor_template_writer, " class=\"button\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"entityListCtrl.assignSelected()\"");

WriteLiteralTo(__razor_template_writer, ">");

                        
                        #line 17 "..\..\Areas\Admin\Views\Data\AddMultipleAssignmentsTemplate.cshtml"
                                                                                                      WriteTo(__razor_template_writer, TS.Invoke("Assign"));

                        
                        #line default
                        #line hidden
WriteLiteralTo(__razor_template_writer, "</a>\r\n                </span>\r\n            </span>\r\n    ");

WriteLiteralTo(__razor_template_writer, "\r\n");

                
                #line 20 "..\..\Areas\Admin\Views\Data\AddMultipleAssignmentsTemplate.cshtml"
            
                }

                );
            }
        }));

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n</script>");
        }
    }
}
#pragma warning restore 1591
