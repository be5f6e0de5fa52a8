using System.Security;
using System.Web.WebPages;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.Web.Mvc.Html;
using System.Web.Optimization;
using System.Web.Routing;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Admin.Models;
using Jalnotec.Admin.Types;
using Jalnotec.Admin.Extensions;
using Jalnotec.Core.Interfaces.Localization;
using Jalnotec.WebFramework.Mvc;

namespace ASP
{
[System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
[System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Data/EditTranslations.cshtml")]
public class _Areas_Admin_Views_Data_EditTranslations_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
{
        public _Areas_Admin_Views_Data_EditTranslations_cshtml()
        {
        }
        public override void Execute()
        {

    #line 3 "..\..\Areas\Admin\Views\Data\EditTranslations.cshtml"
string saveButtonText = TS("Save");

    
    #line default
    #line hidden

#line 4 "..\..\Areas\Admin\Views\Data\EditTranslations.cshtml"
string cancelButtonText = TS("Cancel");

    
    #line default
    #line hidden
WriteLiteral("\r\n<div");

WriteLiteral(" class=\"modal-overlay modal--medium\"");

WriteLiteral(" zf-modal");

WriteLiteral(" zf-closable=\"modal\"");

WriteLiteral(" id=\"editTranslations\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" ng-controller=\"EditTranslationsController as editTransCtrl\"");

WriteLiteral(" ng-cloak>\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">");

            
            #line 8 "..\..\Areas\Admin\Views\Data\EditTranslations.cshtml"
      Write(TS("Translations"));

            
            #line default
            #line hidden
WriteLiteral(": {{editTransCtrl.propertyLabel}}</h4>\r\n            <a");

WriteLiteral(" class=\"close-button\"");

WriteLiteral(" ng-click=\"editTransCtrl.close()\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content edit-translations-modal-content\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"edit-translations-table-header-top\"");

WriteLiteral(">\r\n                <p>");

            
            #line 11 "..\..\Areas\Admin\Views\Data\EditTranslations.cshtml"
             Write(TS("Base Value"));

            
            #line default
            #line hidden
WriteLiteral(": {{editTransCtrl.translationMessage}}</p>\r\n            </div>\r\n            <div>\r\n" +
"                <section");

WriteLiteral(" class=\"table-header edit-translations-table-header flex-none\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                        <thead>\r\n                            <tr>\r\n             " +
"                   <td>");

            
            #line 16 "..\..\Areas\Admin\Views\Data\EditTranslations.cshtml"
                                Write(TS("Language"));

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                                <td>");

            
            #line 17 "..\..\Areas\Admin\Views\Data\EditTranslations.cshtml"
                                Write(TS("Translation"));

            
            #line default
            #line hidden
WriteLiteral("</td>\r\n                            </tr>\r\n                        </thead>\r\n         " +
"           </table>\r\n                </section>\r\n                <section");

WriteLiteral(" class=\"table-content edit-translations-table-content\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"table\"");

WriteLiteral(">\r\n                        <tbody>\r\n                            <tr");

WriteLiteral(" ng-repeat=\"lang in editTransCtrl.languages\"");

WriteLiteral(">\r\n                                <td>{{lang.description}} ({{lang.languageCode}" +
"})</td>\r\n                                <td");

WriteLiteral(" ng-if=\"!editTransCtrl.additionalData.controlType || editTransCtrl.additionalD" +
"ata.controlType === \'textField\'\"");

WriteLiteral("><input");

WriteLiteral(" id=\"{{\'tst_translatedValue_\' + lang.id.toString().toLowerCase()}}\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" ng-model=\"lang.translatedValue\"");

WriteLiteral("/></td>\r\n                                <td");

WriteLiteral(" ng-if=\"editTransCtrl.additionalData.controlType === \'imagePicker\'\"");

WriteLiteral(">\r\n                                    <isa-image-picker");

WriteLiteral(" type=\"image\"");

WriteLiteral("\r\n                                                      label=\"{{editTransCtrl." +
"propertyLabel}}\"");

WriteLiteral("\r\n                                                      field-id=\"{{\'tst_translate" +
"dValue_\' + lang.id.toString().toLowerCase()}}\"");

WriteLiteral("\r\n                                                      is-required=\"false\"");

WriteLiteral("\r\n                                                      can-edit=\"editTransCt" +
"rl.additionalData.canEdit\"");

WriteLiteral("\r\n                                                      can-preview=\"editTrans" +
"Ctrl.additionalData.canPreview\"");

WriteLiteral("\r\n                                                      storage-provider=\"{{ed" +
"itTransCtrl.additionalData.storageProvider}}\"");

WriteLiteral("\r\n                                                      valid-image-size=\"{{ed" +
"itTransCtrl.additionalData.validImageSize}}\"");

WriteLiteral("\r\n                                                      valid-file-extension=" +
"\"{{editTransCtrl.additionalData.validFileExtension}}\"");

WriteLiteral("\r\n                                                      ng-model=\"lang.transl" +
"atedValue\"");

WriteLiteral("></isa-image-picker>\r\n                                </td>\r\n               " +
"             </tr>\r\n                        </tbody>\r\n                    </" +
"table>\r\n                </section>\r\n            </div>\r\n        </div>\r\n    " +
"    <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button");

WriteLiteral(" class=\"button secondary\"");

WriteLiteral(" ng-click=\"editTransCtrl.close()\"");

WriteLiteral(" id=\"tst_editTranslations_cancel\"");

WriteLiteral(">");

            
            #line 48 "..\..\Areas\Admin\Views\Data\EditTranslations.cshtml"
                                                                Write(cancelButtonText);

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            <button");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-click=\"editTransCtrl.save()\"");

WriteLiteral(" id=\"tst_editTranslations_save\"");

WriteLiteral(">");

            
            #line 49 "..\..\Areas\Admin\Views\Data\EditTranslations.cshtml"
                                                             Write(saveButtonText);

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal--medium\"");

WriteLiteral(" zf-modal=\"\"");

WriteLiteral(" id=\"translationsUnsavedModal\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n                <h4");

WriteLiteral(" class=\"modal-title\"");

WriteLiteral(">");

            
            #line 54 "..\..\Areas\Admin\Views\Data\EditTranslations.cshtml"
          Write(TS("Please, save/clear Edit Translations changes"));

            
            #line default
            #line hidden
WriteLiteral("</h4>\r\n                <a");

WriteLiteral(" zf-close=\"\"");

WriteLiteral(" class=\"close-button\"");

WriteLiteral("><i");

WriteLiteral(" class=\"fa-light fa-xmark\"");

WriteLiteral("></i></a>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n                <button zf-close");

WriteLiteral(" class=\"button tertiary\"");

WriteLiteral(">");

            
            #line 57 "..\..\Areas\Admin\Views\Data\EditTranslations.cshtml"
                                                  Write(cancelButtonText);

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                <button");

WriteLiteral(" ng-click=\"editTransCtrl.save(true)\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">");

            
            #line 58 "..\..\Areas\Admin\Views\Data\EditTranslations.cshtml"
                                                                       Write(saveButtonText);

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                <button");

WriteLiteral(" ng-click=\"editTransCtrl.cancel()\"");

WriteLiteral(" class=\"button secondary\"");

WriteLiteral(">");

            
            #line 59 "..\..\Areas\Admin\Views\Data\EditTranslations.cshtml"
                                                                           Write(TS("Discard"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>");

        }
}
}
