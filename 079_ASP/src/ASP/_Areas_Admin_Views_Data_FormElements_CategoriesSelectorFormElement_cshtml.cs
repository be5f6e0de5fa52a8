#pragma warning disable 1591

namespace ASP
{
    using System.Web.Mvc.Html;
    
    #line 1 "..\..\Areas\Admin\Views\Data\FormElements\CategoriesSelectorFormElement.cshtml"

#line default
#line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/FormElements/CategoriesSelectorFormElement.cshtml")]
    public class _Areas_Admin_Views_Data_FormElements_CategoriesSelectorFormElement_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<Jalnotec.Admin.FormBuilder.Elements.CategoriesSelectorFormElement>
    {
        public _Areas_Admin_Views_Data_FormElements_CategoriesSelectorFormElement_cshtml()
        {
        }
        public override void Execute()
        {


WriteLiteral("<isa-categories-selector");

WriteLiteral(" selected-ids=\"entityDetailsCtrl.categoryIds\"");

WriteLiteral(" initial-selected-ids=\"entityDetailsCtrl.initialCategoryIds\"");

WriteLiteral(" model=\"entityDetailsCtrl.model\"");

WriteLiteral("></isa-categories-selector>\r\n\r\n");

WriteLiteral("<script");

WriteLiteral(" type=\"text/ng-template\"");

WriteLiteral(" id=\"CategoriesSelectorTemplate\"");

WriteLiteral(">\r\n    <div class=\"categories-selector-form-element\">\r\n        <a ng-if=" +
"\"vm.allWebsites.length > 5\" id=\"tst_categoriesSelectorForm_selectWebsitesButton\"" +
" class=\"button flex-none\" ng-click=\"vm.selectWebsites()\">Select Websites</a>\r\n " +
"       <div ng-if=\"vm.websites.length > 0\" class=\"categories-selector-block\">\r" +
"\n            <div class=\"website-tabs grid-block\">\r\n                <div id" +
"=\"tst_categoriesSelectorForm_websiteTab_{{website.id}}\" ng-repeat=\"website in v" +
"m.websites\" ng-bind=\"website.displayName\" ng-click=\"vm.websiteChanged(website" +
".id)\" ng-class=\"{\'is-active\': vm.websiteId === website.id}\" class=\"website-ta" +
"b finger-tabs__tab flex-none\"></div>\r\n            </div>\r\n            <div" +
" id=\"tst_categoriesSelectorForm_categoriesSelector\" class=\"categories-selector" +
"\">\r\n                <input id=\"tst_categoriesSelectorForm_filterInput\" typ" +
"e=\"text\" ng-model=\"vm.filterText\" ng-change=\"vm.applyFilter()\" placeholder=\"S" +
"earch categories\" />\r\n                <div ng-hide=\"vm.filterText\" class=\"se" +
"lect-all\">\r\n                    <input type=\"checkbox\" id=\"chbAll\" ng-model" +
"=\"vm.selectAll\" ng-change=\"vm.selectAllChange()\" />\r\n                    " +
"<label for=\"chbAll\">Select All</label>\r\n                </div>\r\n            " +
"    <div kendo-tree-view=\"vm.treeView\" k-data-source=\"vm.treeData\" k-options=\"vm" +
".treeViewOptions\" ng-if=\"vm.categories.length > 0\" class=\"categories-tree\"></di" +
"v>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</script>\r\n");

            
            #line 23 "..\..\Areas\Admin\Views\Data\FormElements\CategoriesSelectorFormElement.cshtml"
Write(Html.Action("SelectWebsites", "Data", new { area = "Admin" }));

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
