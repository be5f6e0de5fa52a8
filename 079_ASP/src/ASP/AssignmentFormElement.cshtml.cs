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
    using System.Web.WebPages;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/FormElements/AssignmentFormElement.cshtml")]
    public class _Areas_Admin_Views_Data_FormElements_AssignmentFormElement_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.FormBuilder.Elements.AssignmentFormElement>
    {
        public _Areas_Admin_Views_Data_FormElements_AssignmentFormElement_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 9 "..\..\Areas\Admin\Views\Data\FormElements\AssignmentFormElement.cshtml"
            
            
            #line default
            #line hidden
            
            #line 10 "..\..\Areas\Admin\Views\Data\FormElements\AssignmentFormElement.cshtml"
             if (Model.IsEditMode)
            {

            
            #line default
            #line hidden
WriteLiteral("    <div>\r\n        Assignment: ");

            
            #line 12 "..\..\Areas\Admin\Views\Data\FormElements\AssignmentFormElement.cshtml"
       Write(Model.AssignmentName);

            
            #line default
            #line hidden
WriteLiteral("\r\n    </div>\r\n");

            
            #line 14 "..\..\Areas\Admin\Views\Data\FormElements\AssignmentFormElement.cshtml"
}
else
{
    if (Model.AssignmentName.EqualsIgnoreCase("categories"))
    {

            
            #line default
            #line hidden
            
            #line 17 "..\..\Areas\Admin\Views\Data\FormElements\AssignmentFormElement.cshtml"
Write(Html.Action("AssignedCategories", "Data"));

            
            #line default
            #line hidden
            
            #line 18 "..\..\Areas\Admin\Views\Data\FormElements\AssignmentFormElement.cshtml"
    }
    else
    {

            
            #line default
            #line hidden
            
            #line 20 "..\..\Areas\Admin\Views\Data\FormElements\AssignmentFormElement.cshtml"
Write(Html.Action("Assignments", "Data", new {area = "Admin", entityDefinition = Model.Form.EntityDefinitionName, assignmentDefinition = Model.AssignmentName}));

            
            #line default
            #line hidden
            
            #line 21 "..\..\Areas\Admin\Views\Data\FormElements\AssignmentFormElement.cshtml"
    }
}

            
            #line default
            #line hidden

        }
    }
}
#pragma warning restore 1591
