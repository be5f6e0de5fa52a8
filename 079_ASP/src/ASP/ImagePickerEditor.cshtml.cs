namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.Admin.Extensions;
    using Jalnotec.WebFramework.Mvc;
    using WebGrease;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/ImagePickerEditor.cshtml")]
    public class _Areas_Admin_Views_Directives_ImagePickerEditor_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_Directives_ImagePickerEditor_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div");

WriteLiteral(" class=\"file-picker medium-11\"");

WriteLiteral(">\r\n    <span");

WriteLiteral(" class=\"inline-label\"");

WriteLiteral(">\r\n        <input");

WriteLiteral(" type=\"text\"");

WriteLiteral("\r\n               id=\"{{::filePickerCtrl.fieldId}}\"");

WriteLiteral("\r\n               name=\"{{::filePickerCtrl.fieldId}}\"");

WriteLiteral("\r\n               class=\"file-picker__file-path\"");

WriteLiteral("\r\n               ng-model=\"filePickerCtrl.path\"");

WriteLiteral("\r\n               autocomplete=\"off\"");

WriteLiteral("\r\n               ng-change=\"filePickerCtrl.addQueryParams()\"");

WriteLiteral("\r\n               ng-disabled=\"::!filePickerCtrl.canEdit\"");

WriteLiteral("\r\n               ng-required=\"::filePickerCtrl.isRequired\"");

WriteLiteral(" />\r\n        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"button tertiary file-picker__browse-button\"");

WriteLiteral(" ng-click=\"filePickerCtrl.openPopup()\"");

WriteLiteral(" ng-disabled=\"::!filePickerCtrl.canEdit\"");

WriteLiteral(">");

            
            #line 18 "..\..\Areas/Admin/Views/Directives/ImagePickerEditor.cshtml"
                                                                                                                                                            Write(TS.Invoke("Browse"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n        <button");

WriteLiteral(" type=\"button\"");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(" ng-if=\"filePickerCtrl.canPreview\"");

WriteLiteral(" ng-click=\"filePickerCtrl.preview()\"");

WriteLiteral(" ng-disabled=\"!filePickerCtrl.isAllowPreview()\"");

WriteLiteral(">");

            
            #line 19 "..\..\Areas/Admin/Views/Directives/ImagePickerEditor.cshtml"
                                                                                                                                                                                                                                                                         Write(TS.Invoke("Preview"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n    </span>\r\n    <div");

WriteLiteral(" class=\"dimensions-text\"");

WriteLiteral(" ng-hide=\"!filePickerCtrl.width || !filePickerCtrl.height\"");

WriteLiteral(">\r\n        <div>Image Dimensions</div>\r\n        <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(">\r\n            <span>Height: {{filePickerCtrl.height}}px</span>\r\n            <sp" +
"an>Width: {{filePickerCtrl.width}}px</span>\r\n        </div>\r\n    </div>\r\n    <div" +
"");

WriteLiteral(" class=\"warning-messages\"");

WriteLiteral(">\r\n        <span");

WriteLiteral(" ng-if=\"!filePickerCtrl.isValid\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i> Image cannot be located, please verify image path.</span>\r\n    </div>\r\n   " +
" <div");

WriteLiteral(" class=\"error-messages\"");

WriteLiteral(">\r\n        <span");

WriteLiteral(" id=\"tst_{{::filePickerCtrl.fieldId}}_imageSizeValidator\"");

WriteLiteral(" ng-if=\"filePickerCtrl.sizeInvalid\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i>{{::filePickerCtrl.label}} must be 16x16, 32x32, 48x48 or 64x64 pixels.</span>" +
"\r\n        <span");

WriteLiteral(" id=\"tst_{{::filePickerCtrl.fieldId}}_imageExtensionValidator\"");

WriteLiteral(" ng-if=\"filePickerCtrl.extensionInvalid\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");

WriteLiteral("></i>{{::filePickerCtrl.label}} must be ICO, PNG or GIF file format.</span>\r\n    </" +
"div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
