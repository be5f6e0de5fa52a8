namespace ASP
{
using System;
using System.IO;
using System.Web.Helpers;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using System.Web.UI;
using Jalnotec.Admin.Extensions;
using Jalnotec.Admin.Helpers;
using Jalnotec.Admin.Installation;
using Jalnotec.Admin.Web.UI;
using Jalnotec.ContentAdmin.Extensions;
using Jalnotec.ContentAdmin.Helpers;
using Jalnotec.ContentAdmin.Models;
using Jalnotec.ContentAdmin.Models.Authentication;
using Jalnotec.ContentAdmin.Models.ContentItems;
using Jalnotec.ContentAdmin.Models.Content;
using Jalnotec.ContentAdmin.Models.EmailLog;
using Jalnotec.ContentAdmin.Models.Site;
using Jalnotec.ContentAdmin.Models.UserManagement;
using Jalnotec.Core.Plugins.Utilities;
using Jalnotec.Data;
using Jalnotec.Plugins.EntityUtilities;
using Jalnotec.WebFramework.Content;
using Jalnotec.WebFramework.Extensions;
using Jalnotec.WebFramework.Mvc;

[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
[System.Web.WebPages.PageVirtualPathAttribute("~/Areas/ContentAdmin/Views/ContentItems/Edit.cshtml")]
public class _Areas_ContentAdmin_Views_ContentItems_Edit_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<EditViewModel>
{
        public _Areas_ContentAdmin_Views_ContentItems_Edit_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 1 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
  
    Layout = "/Areas/ContentAdmin/Views/Shared/_SlidePanelLayout.cshtml";

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("\r\n");

            
            #line 6 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
 DefineSection("ClassName", () => {

WriteLiteral(" cms-editContentItem ");

});

            
            #line default
            #line hidden
            
            #line 7 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
DefineSection("Header", () => {

WriteLiteral(" Edit ");

            
            #line 7 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                      Write(!Model.IsRootVariant && Model.IsVariant ? Model.ContentItemModel.VariantName : Model.ContentItemModel.DisplayName());

            
            #line default
            #line hidden
WriteLiteral(" ");

});

            
            #line default
            #line hidden
WriteLiteral("\r\n<span");

WriteLiteral(" id=\"tst_contentItemsEditContent\"");

WriteLiteral("></span>\r\n\r\n");

WriteLiteral("\r\n");

            
            #line 16 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
 if (Model.FuturePublishDate.HasValue)
{
    var currentDateTime = (Model.FuturePublishDate.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds;

            
            #line default
            #line hidden
WriteLiteral("    <p>This page is set up to publish on <span");

WriteLiteral(" class=\"clientDateDisplay\"");

WriteLiteral(" data-utcDate=\"");

            
            #line 18 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                                                                                                            Write(currentDateTime);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("></span>\r\n        at <span");

WriteLiteral(" class=\"clientTimeDisplay\"");

WriteLiteral(" data-utcDate=\"");

            
            #line 19 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                                                                                                            Write(currentDateTime);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("></span>.\r\n    That future publish date must be cleared before the page may be modifi" +
"ed.</p>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"cms-close cms-button\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">Cancel</button>\r\n    </div>\r\n");

            
            #line 24 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
}
else if (Model.FutureRollbackDate.HasValue)
{
    var currentDateTime = (Model.FutureRollbackDate.Value.UtcDateTime - new DateTime(1970, 1, 1)).TotalMilliseconds;

            
            #line default
            #line hidden
WriteLiteral("    <p>This page is set up to rollback on <span");

WriteLiteral(" class=\"clientDateDisplay\"");

WriteLiteral(" data-utcDate=\"");

            
            #line 27 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                                                                                                             Write(currentDateTime);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("></span>\r\n        at <span");

WriteLiteral(" class=\"clientTimeDisplay\"");

WriteLiteral(" data-utcDate=\"");

            
            #line 28 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                                                                                                             Write(currentDateTime);

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("></span>.\r\n        That future rollback date must be cleared before the page may be" +
" modified.</p>\r\n");

WriteLiteral("    <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n        <button");

WriteLiteral(" class=\"cms-close cms-button\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">Cancel</button>\r\n    </div>\r\n");

            
            #line 33 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
}
else
{
    using (Html.BeginForm(new { Model.ContentItemModel.ContentKey, Model.IsRootVariant, Model.IsVariant, Model.PageType }))
    {
        
            
            #line default
            #line hidden
            
            #line 36 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
   Write(Html.HiddenFor(m => m.ShowSharedFields));

            
            #line default
            #line hidden
            
            #line 36 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                                                Write(Html.HiddenFor(m => m.ShowNonSharedFields));

            
            #line default
            #line hidden
WriteLiteral("        <fieldset>\r\n");

            
            #line 38 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
            if (Model.ContentItemModel.IsPage)
            {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"cms-generalField\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" for=\"Name\"");

WriteLiteral(">Name</label>\r\n                    <span");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral(" data-valmsg-for=\"Name\"");

WriteLiteral("></span>\r\n                    <input");

WriteLiteral(" id=\"Name\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"Name\"");

WriteAttribute("value", Tuple.Create(" value=\"", 2405), Tuple.Create("\"", 2446)
, Tuple.Create(Tuple.Create("", 2413), Tuple.Create<System.Object, System.Int32>(Model.ContentItemModel.Name
, 2413), false)
);

WriteLiteral(" data-val=\"true\"");

WriteLiteral(" data-val-required=\"Value is required\"");

WriteLiteral(" ");

            
            #line 40 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                                                                                                                                                                                                                                           Write(Model.ContentItemModel.Name.IsBlank() ? "" : "disabled='disabled'");

            
            #line default
            #line hidden
WriteLiteral(" />\r\n                </div>\r\n");

            
            #line 42 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                if (!Model.IsRootVariant)
                {
                    if (!Model.ContentItemModel.ExperimentId.HasValue && !Model.ContentItemModel.Class.EqualsIgnoreCase("MobileShopPage"))
                    {

            
            #line default
            #line hidden
WriteLiteral("                    <div");

WriteLiteral(" class=\"cms-generalField\"");

WriteLiteral(">\r\n                        <label");

WriteLiteral(" for=\"VariantName\"");

WriteLiteral(">Variant Name</label>\r\n                        <span");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral(" data-valmsg-for=\"VariantName\"");

WriteLiteral("></span>\r\n                        <input");

WriteLiteral(" id=\"VariantName\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"VariantName\"");

WriteAttribute("value", Tuple.Create(" value=\"", 3086), Tuple.Create("\"", 3134)
, Tuple.Create(Tuple.Create("", 3094), Tuple.Create<System.Object, System.Int32>(Model.ContentItemModel.VariantName
, 3094), false)
);

WriteLiteral(" ");

            
            #line 47 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                                                                                                                                                                                                                                                            Write(Model.IsVariant ? "" : "disabled='disabled'");

            
            #line default
            #line hidden
WriteLiteral(" />\r\n                    </div>\r\n");

            
            #line 49 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                        if (Model.IsVariant && !Model.IsDefaultVariant)
                        {

            
            #line default
            #line hidden
WriteLiteral("                        <p");

WriteLiteral(" class=\"modal-message\"");

WriteLiteral(">Edit Rules to determine when this variant is displayed to website users.</p" +
">\r\n");

WriteLiteral("                        <button");

WriteLiteral(" class=\"cms-button cms-btn-secondary btn cms-open-rules-modal\"");

WriteLiteral(" type=\"button\"");

WriteLiteral(">Edit Variant Rules</button>\r\n");

            
            #line 52 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                        }
                    }
                }
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("            ");

            
            #line 57 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
       Write(Html.Partial("ContentItemFields", new ContentItemFieldsModel(Model.ContentItemModel, Model.PageType, Model.ShowSharedFields, Model.ShowNonSharedFields)));

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n");

            
            #line 59 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
            if (!Model.ContentItemModel.Class.EqualsIgnoreCase("Header") 
                && !Model.ContentItemModel.Class.EqualsIgnoreCase("Footer") 
                && !Model.ContentItemModel.Class.EqualsIgnoreCase("RobotsTxt")
                && !Model.IsMobileApp)
            {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"cms-generalField\"");

WriteLiteral(">\r\n                    <label>");

            
            #line 64 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                      Write(Html.CheckBox("UseDefaultTemplate", Model.ContentItemModel.UseDefaultTemplate));

            
            #line default
            #line hidden
WriteLiteral(" Use Default Template</label>\r\n                </div>\r\n");

            
            #line 66 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

            
            #line 68 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
            if (!Model.IsRootVariant && !Model.ContentItemModel.Class.EqualsIgnoreCase("RobotsTxt")
                    && !Model.IsMobileApp)
            {

            
            #line default
            #line hidden
WriteLiteral("                <div");

WriteLiteral(" class=\"validationWrap templateSelectionWrap\"");

WriteLiteral(">\r\n                    <label");

WriteLiteral(" for=\"Template\"");

WriteLiteral(">Template\r\n");

            
            #line 73 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                        if (!Model.ContentItemModel.Class.EqualsIgnoreCase("Zone"))
                        {

            
            #line default
            #line hidden
WriteLiteral("                            <a");

WriteLiteral(" class=\"cms-unlockTemplate\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(">unlock</a>\r\n");

            
            #line 75 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                        }

            
            #line default
            #line hidden
WriteLiteral("                    </label>\r\n");

WriteLiteral("                    ");

            
            #line 77 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
               Write(Html.ValidationMessage("Template"));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                    ");

            
            #line 78 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
               Write(Html.DropDownList("Template", Model.ContentItemTemplates, "Select Template", new { @class = "cms-templateSelect", disabled = "disabled" }));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </div>\r\n");

            
            #line 80 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
            }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("             ");

            
            #line 82 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
       Write(Html.ValidationSummary());

            
            #line default
            #line hidden
WriteLiteral("\r\n             <div");

WriteLiteral(" class=\"buttonArea\"");

WriteLiteral(">\r\n                 <button");

WriteLiteral(" class=\"cms-button cms-close\"");

WriteLiteral(">Cancel</button>\r\n                 <button");

WriteLiteral(" id=\"tst_contentItemsEditContent_save\"");

WriteLiteral(" name=\"PublishNow\"");

WriteLiteral(" value=\"False\"");

WriteLiteral(" class=\"cms-button cms-actionButton\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(">Save</button>\r\n             </div>\r\n         </fieldset>\r\n");

            
            #line 90 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
    }

            
            #line default
            #line hidden
WriteLiteral("    <script>\r\n        $(\".cms-editContentItem #UseDefaultTemplate\").change(function "+
"() {\r\n            var $selectTemplateWrap = $(\".templateSelectionWrap\");\r\n\r\n   " +
"         var useDefaultTemplate = $(this).is(\":checked\");\r\n            if (us" +
"eDefaultTemplate === true) {\r\n                $selectTemplateWrap.hide();\r\n     " +
"       } else {\r\n                $selectTemplateWrap.show();\r\n            }" +
"\r\n        }).change();\r\n\r\n        $(\".cms-unlockTemplate\").click(function (e) " +
"{\r\n            e.preventDefault();\r\n            $(this).hide();\r\n            " +
"$(\".cms-templateSelect\").trigger(\"enable.fs\");\r\n        });\r\n        $(\".cms-o" +
"pen-rules-modal\").click(function() {\r\n            jalnotec.contentAdmin.loadShe" +
"llModal(\'");

            
            #line 108 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                                         Write(Url.Action("PageVariantRules", "Variants", new { id = Model.ContentItemModel.ContentKey }));

            
            #line default
            #line hidden
WriteLiteral("\');\r\n        });\r\n    </script>\r\n");

            
            #line 111 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
Write(Html.RenderDeferredScripts());

            
            #line default
            #line hidden
            
            #line 111 "..\..\Areas\ContentAdmin\Views\ContentItems\Edit.cshtml"
                              
}

            
            #line default
            #line hidden
        }
    }
}
#pragma warning restore 1591
