#pragma warning disable 1591

namespace ASP
{
    #line hidden
    using System;
    using System.Collections.Generic;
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
    
    #line 1 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
    using Jalnotec.Admin.Models;
    
    #line default
    #line hidden
    using Jalnotec.Core.Interfaces.Localization;
    
    #line 2 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
    using Jalnotec.Core.WebFramework;
    
    #line default
    #line hidden
    using Jalnotec.Data.Entities;
    using Jalnotec.WebFramework.Mvc;
    
    #line 3 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
    using WebGrease;
    
    #line default
    #line hidden
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Account/MyAccount.cshtml")]
    public class _Areas_Admin_Views_Account_MyAccount_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<System.Collections.Generic.List<Jalnotec.Data.Entities.Language>>
    {
        public System.Web.WebPages.HelperResult FormRow(string label, System.Func<dynamic, System.Web.WebPages.HelperResult> fieldContent) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
WriteLiteralTo(__razor_helper_writer, "     <div>\r\n");

WriteLiteralTo(__razor_helper_writer, "         ");

WriteTo(__razor_helper_writer, Html.Partial("/Areas/Admin/Views/Data/FormControlContainer.cshtml", new FormControlContainerModel {
                                                                                                                                          LabelContent = item => new System.Web.WebPages.HelperResult(__razor_template_writer => {
                                                                                                                                                                                                             WriteLiteralTo(__razor_template_writer, "<label>");

                                                                                                                                                                                                             WriteTo(__razor_template_writer, Html.Raw(label));

                                                                                                                                                                                                             WriteLiteralTo(__razor_template_writer, "</label>");
                                                                                                                                                                                                         }),
                                                                                                                                          FieldContent = fieldContent
                                                                                                                                      }));

WriteLiteralTo(__razor_helper_writer, "\r\n     </div>\r\n");

});
        }
        
        public _Areas_Admin_Views_Account_MyAccount_cshtml()
        {
        }
        
        public override void Execute()
        {
WriteLiteral("\r\n    <div");

WriteLiteral(" ng-controller=\"MyAccountController as vm\"");

WriteLiteral(" class=\"vertical grid-block\"");

WriteLiteral(" id=\"tst_myAccount\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(">\r\n            <h1");

WriteLiteral(" class=\"title left\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"title__label\"");

WriteLiteral(">");

            
            #line 17 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
                            Write(TS("User Information"));

            
            #line default
            #line hidden
WriteLiteral("</span>\r\n            </h1>\r\n\r\n            <span");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n                <input");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"button tertiary float-right\"");

WriteAttribute("value", Tuple.Create(" value=\"", 822), Tuple.Create("\"", 843)
            
            #line 20 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
, Tuple.Create(Tuple.Create("", 830), Tuple.Create<System.Object, System.Int32>(TS("Cancel")
            
            #line default
            #line hidden
, 830), false)
);

WriteLiteral(" ng-click=\"vm.resetForm()\"");

WriteLiteral(" ng-disabled=\"!vm.isUserProfileChanged()\"");

WriteLiteral(" />\r\n                <input");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" class=\"button float-right\"");

WriteAttribute("value", Tuple.Create(" value=\"", 979), Tuple.Create("\"", 998)
            
            #line 21 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
, Tuple.Create(Tuple.Create("", 987), Tuple.Create<System.Object, System.Int32>(TS("Save")
            
            #line default
            #line hidden
, 987), false)
);

WriteLiteral(" ng-click=\"vm.save()\"");

WriteLiteral(" ng-disabled=\"!vm.isUserProfileChanged() || !vm.userProfileForm.$valid\"");

WriteLiteral(" />\r\n            </span>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"grid-block\"");

WriteLiteral(" st-table=\"entityListCtrl.entities\"");

WriteLiteral(" st-pipe=\"entityListCtrl.loadEntities\"");

WriteLiteral(">\r\n            <form");

WriteLiteral(" name=\"vm.userProfileForm\"");

WriteLiteral(" novalidate");

WriteLiteral(" novalidate=\"\"");

WriteLiteral(" class=\"vertical grid-block form-content\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

            
            #line 25 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
           Write(FormRow("Username", item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<span");

WriteLiteralTo(__razor_template_writer, " class=\"formitem fi-locked\"");

WriteLiteralTo(__razor_template_writer, " ng-bind=\"vm.user.userName\"");

WriteLiteralTo(__razor_template_writer, "></span>");

})));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 26 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
           Write(FormRow("User Roles", item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<span");

WriteLiteralTo(__razor_template_writer, " class=\"formitem fi-locked\"");

WriteLiteralTo(__razor_template_writer, " ng-bind=\"vm.user.roles.join(\', \')\"");

WriteLiteralTo(__razor_template_writer, "></span>");

})));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 27 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
           Write(FormRow("Email <span class='required'>*</span>", item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<span");

WriteLiteralTo(__razor_template_writer, " style=\"width:100%\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                        <input");

WriteLiteralTo(__razor_template_writer, " type=\"email\"");

WriteLiteralTo(__razor_template_writer, " name=\"email\"");

WriteLiteralTo(__razor_template_writer, " value=\"\"");

WriteLiteralTo(__razor_template_writer, " placeholder=\"\"");

WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.user.email\"");

WriteLiteralTo(__razor_template_writer, " required isa-valid-email />\r\n                        <span");

WriteLiteralTo(__razor_template_writer, " class=\"formitem fi-invalid\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                            <span");

WriteLiteralTo(__razor_template_writer, " class=\"formitem-error\"");

WriteLiteralTo(__razor_template_writer, " style=\"margin-top: 10px\"");

WriteLiteralTo(__razor_template_writer, " ng-show=\"vm.userProfileForm.email.$error.email\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteTo(__razor_template_writer, TS("Email is wrong"));

WriteLiteralTo(__razor_template_writer, ".</span>\r\n                            <span");

WriteLiteralTo(__razor_template_writer, " class=\"formitem-error\"");

WriteLiteralTo(__razor_template_writer, " style=\"margin-top: 10px\"");

WriteLiteralTo(__razor_template_writer, " ng-show=\"vm.userProfileForm.email.$error.required\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteTo(__razor_template_writer, TS("Email is required"));

WriteLiteralTo(__razor_template_writer, ".</span>\r\n                        </span>\r\n                    </span>");

})));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 33 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
           Write(FormRow(TS("First Name"), item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<input");

WriteLiteralTo(__razor_template_writer, " type=\"text\"");

WriteLiteralTo(__razor_template_writer, " placeholder=\"\"");

WriteLiteralTo(__razor_template_writer, " value=\"\"");

WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.user.firstName\"");

WriteLiteralTo(__razor_template_writer, " />");

})));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 34 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
           Write(FormRow(TS("Last Name"), item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<input");

WriteLiteralTo(__razor_template_writer, " type=\"text\"");

WriteLiteralTo(__razor_template_writer, " placeholder=\"\"");

WriteLiteralTo(__razor_template_writer, " value=\"\"");

WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.user.lastName\"");

WriteLiteralTo(__razor_template_writer, " />");

})));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 35 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
           Write(FormRow(TS("Position"), item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<input");

WriteLiteralTo(__razor_template_writer, " type=\"text\"");

WriteLiteralTo(__razor_template_writer, " placeholder=\"\"");

WriteLiteralTo(__razor_template_writer, " value=\"\"");

WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.user.position\"");

WriteLiteralTo(__razor_template_writer, " />");

})));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 36 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
           Write(FormRow(TS("Company"), item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<input");

WriteLiteralTo(__razor_template_writer, " type=\"text\"");

WriteLiteralTo(__razor_template_writer, " placeholder=\"\"");

WriteLiteralTo(__razor_template_writer, " value=\"\"");

WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.user.company\"");

WriteLiteralTo(__razor_template_writer, " />");

})));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 37 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
           Write(FormRow(TS("Phone"), item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<input");

WriteLiteralTo(__razor_template_writer, " type=\"tel\"");

WriteLiteralTo(__razor_template_writer, " placeholder=\"\"");

WriteLiteralTo(__razor_template_writer, " value=\"\"");

WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.user.phone\"");

WriteLiteralTo(__razor_template_writer, " />");

})));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 38 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
           Write(FormRow(TS("Extension"), item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<input");

WriteLiteralTo(__razor_template_writer, " type=\"text\"");

WriteLiteralTo(__razor_template_writer, " placeholder=\"\"");

WriteLiteralTo(__razor_template_writer, " value=\"\"");

WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.user.extension\"");

WriteLiteralTo(__razor_template_writer, " />");

})));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                ");

            
            #line 39 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
           Write(FormRow(TS("Fax"), item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "<input");

WriteLiteralTo(__razor_template_writer, " type=\"tel\"");

WriteLiteralTo(__razor_template_writer, " placeholder=\"\"");

WriteLiteralTo(__razor_template_writer, " value=\"\"");

WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.user.fax\"");

WriteLiteralTo(__razor_template_writer, " />");

})));

            
            #line default
            #line hidden
WriteLiteral("\r\n                <div");

WriteLiteral(" class=\"grid-block form-control\"");

WriteLiteral(">\r\n                    <div");

WriteLiteral(" class=\"medium-3 grid-block\"");

WriteLiteral(">\r\n                        <label>");

            
            #line 41 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
                          Write(TS("Default Admin Console Language"));

            
            #line default
            #line hidden
WriteLiteral("</label>\r\n                    </div>\r\n                    <div");

WriteLiteral(" class=\"medium-9 grid-block vertical form-control__control-padding\"");

WriteLiteral(">\r\n                        <div>\r\n                            <div");

WriteLiteral(" class=\"grid-block noscroll form-control-content\"");

WriteLiteral(">\r\n                                <select");

WriteLiteral(" ng-model=\"vm.user.defaultAdminConsoleLanguageCode\"");

WriteLiteral(" autocomplete=\"on\"");

WriteLiteral(">\r\n                                            <option");

WriteLiteral(" value=\"\"");

WriteLiteral("> ");

            
            #line 47 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
                                                           Write(TS("Select Language"));

            
            #line default
            #line hidden
WriteLiteral(" </option>\r\n                                            <option");

WriteLiteral(" ng-repeat=\"l in vm.languages\"");

WriteLiteral(" value=\"{{l.value}}\"");

WriteLiteral(">{{ l.name }}</option>\r\n                                 </select>\r\n                            " +
"</div>\r\n                        </div>\r\n                      </div>\r\n                </div>\r" +
"\n                <fieldset");

WriteLiteral(" class=\"form-section\"");

WriteLiteral(">\r\n                    <legend");

WriteLiteral(" class=\"form-section__legend\"");

WriteLiteral(">");

            
            #line 54 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
                                               Write(TS("Settings"));

            
            #line default
            #line hidden
WriteLiteral("</legend>\r\n");

WriteLiteral("                    ");

            
            #line 55 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
               Write(FormRow(TS("Change Password"), item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "\r\n                        <div");

WriteLiteralTo(__razor_template_writer, " class=\"flex-none\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                            <a");

WriteLiteralTo(__razor_template_writer, " class=\"button tertiary\"");

WriteLiteralTo(__razor_template_writer, " href=\"javascript:void(0);\"");

WriteLiteralTo(__razor_template_writer, " zf-open=\"changePasswordModal\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"vm.resetChangePasswordForm()\"");

WriteLiteralTo(__razor_template_writer, " id=\"changePasswordBtn\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteTo(__razor_template_writer, TS("Change Password"));

WriteLiteralTo(__razor_template_writer, "</a>\r\n                            <p");

WriteLiteralTo(__razor_template_writer, " class=\"help-text\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteTo(__razor_template_writer, TS("The last time the password was changed"));

WriteLiteralTo(__razor_template_writer, ": {{vm.user.passwordChangedOn}}</p>\r\n                        </div>\r\n                   " +
" ");

})));

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("                    ");

            
            #line 63 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
               Write(FormRow(TS("Clear Cache"), item => new System.Web.WebPages.HelperResult(__razor_template_writer => {

WriteLiteralTo(__razor_template_writer, "\r\n                        <div");

WriteLiteralTo(__razor_template_writer, " class=\"flex-none\"");

WriteLiteralTo(__razor_template_writer, ">\r\n                            <a");

WriteLiteralTo(__razor_template_writer, " class=\"button tertiary\"");

WriteLiteralTo(__razor_template_writer, " href=\"javascript:void(0);\"");

WriteLiteralTo(__razor_template_writer, " ng-click=\"vm.clearCache()\"");

WriteLiteralTo(__razor_template_writer, " id=\"tst_myaccount_clearcache\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteTo(__razor_template_writer, TS("Clear Cache"));

WriteLiteralTo(__razor_template_writer, "</a>\r\n                            <p");

WriteLiteralTo(__razor_template_writer, " class=\"help-text\"");

WriteLiteralTo(__razor_template_writer, ">");

WriteTo(__razor_template_writer, TS("Clearing the cache will reset all view settings to their defaults. This includes, for example, which table columns display within a list"));

WriteLiteralTo(__razor_template_writer, ".</p>\r\n                        </div>\r\n                    ");

})));

            
            #line default
            #line hidden
WriteLiteral("\r\n                </fieldset>\r\n            </form>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal--medium\"");

WriteLiteral(" zf-modal=\"userProfileUnsavedModal\"");

WriteLiteral(" id=\"userProfileUnsavedModal\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"modal-content\"");

WriteLiteral(">\r\n                <h2");

WriteLiteral(" class=\"text-center\"");

WriteLiteral(">");

            
            #line 72 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
                                   Write(TS("You have unsaved changes"));

            
            #line default
            #line hidden
WriteLiteral(".</h2>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n                <button zf-close");

WriteLiteral(" class=\"button tertiary float-left\"");

WriteLiteral(">");

            
            #line 74 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
                                                                     Write(TS("Cancel"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                <button");

WriteLiteral(" ng-click=\"vm.saveAndGoAway()\"");

WriteLiteral(" class=\"button secondary\"");

WriteLiteral(">");

            
            #line 75 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
                                                                         Write(TS("Save Changes"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n                <button");

WriteLiteral(" ng-click=\"vm.goAway()\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(">");

            
            #line 76 "..\..\Areas\Admin\Views\Account\MyAccount.cshtml"
                                              Write(TS("Discard Changes"));

            
            #line default
            #line hidden
WriteLiteral("</button>\r\n            </div>\r\n        </div>\r\n    </div>\r\n");

        }
    }
}
#pragma warning restore 1591
