#pragma warning disable 1591

namespace ASP
{
    using System.Web.Mvc.Html;
    
    #line 1 "..\..\Areas\Admin\Views\Data\FormElements\CategoryRelatedProductsFormElement.cshtml"

#line default
#line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/FormElements/CategoryRelatedProductsFormElement" +
        ".cshtml")]
    public class _Areas_Admin_Views_Data_FormElements_CategoryRelatedProductsFormElement_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.FormBuilder.Elements.CategoryRelatedProductsFormElement>
    {
        public _Areas_Admin_Views_Data_FormElements_CategoryRelatedProductsFormElement_cshtml()
        {
        }
        public override void Execute()
        {

            
            #line 3 "..\..\Areas\Admin\Views\Data\FormElements\CategoryRelatedProductsFormElement.cshtml"
 if (Model.IsEditMode)
{
    

            
            #line default
            #line hidden
            
            #line 5 "..\..\Areas\Admin\Views\Data\FormElements\CategoryRelatedProductsFormElement.cshtml"
     foreach (var label in Model.GetLabels())
    {

            
            #line default
            #line hidden
WriteLiteral("        <div>");

            
            #line 7 "..\..\Areas\Admin\Views\Data\FormElements\CategoryRelatedProductsFormElement.cshtml"
        Write(label);

            
            #line default
            #line hidden
WriteLiteral("</div>\r\n");

            
            #line 8 "..\..\Areas\Admin\Views\Data\FormElements\CategoryRelatedProductsFormElement.cshtml"
    }

            
            #line default
            #line hidden
            
            #line 9 "..\..\Areas\Admin\Views\Data\FormElements\CategoryRelatedProductsFormElement.cshtml"
     
}
else
{
    

            
            #line default
            #line hidden
            
            #line 13 "..\..\Areas\Admin\Views\Data\FormElements\CategoryRelatedProductsFormElement.cshtml"
     foreach (var entity in Model.GetSystemListValues())
    {

            
            #line default
            #line hidden
            
            #line 15 "..\..\Areas\Admin\Views\Data\FormElements\CategoryRelatedProductsFormElement.cshtml"
    Write(Html.Action("Relationships", "Data", new { allowedFilterId = entity.Id, optionalListKey = "parentRelatedCategories", entityCollectionName = "products", parentIdPropertyName = "categoryId", relatedEntityIdPropertyName = "productId", relationship = "categoryRelatedProducts" }));

            
            #line default
            #line hidden
            
            #line 16 "..\..\Areas\Admin\Views\Data\FormElements\CategoryRelatedProductsFormElement.cshtml"
    }
}

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
