namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.UI;
    using System.Web.WebPages;

    using Jalnotec.Admin.Extensions;
    using Jalnotec.WebFramework.Mvc;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Sso/Client.cshtml")]
    public class _Areas_Admin_Views_Sso_Client_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public HelperResult UnsavedChangesModal(string id, string saveMethod, string discardMethod)
        {
            return new HelperResult(__razor_helper_writer =>
            {
WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal--medium\"");

WriteLiteralTo(__razor_helper_writer, " zf-modal");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 7237), Tuple.Create("\"", 7245)
, Tuple.Create(Tuple.Create("", 7242), Tuple.Create<System.Object, System.Int32>(id
, 7242), false)
);
WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-header\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <h4");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-title text-center\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("You have unsaved changes"));

WriteLiteralTo(__razor_helper_writer, ".</h4>\r\n        </div>\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"modal-footer\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <button zf-close");

WriteLiteralTo(__razor_helper_writer, " class=\"button tertiary float-left\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Cancel"));

WriteLiteralTo(__razor_helper_writer, "</button>\r\n            <button");

WriteAttributeTo(__razor_helper_writer, "ng-click", Tuple.Create(" ng-click=\"", 7531), Tuple.Create("\"", 7571)
, Tuple.Create(Tuple.Create("", 7542), Tuple.Create("entityDetailsCtrl.", 7542), true)
, Tuple.Create(Tuple.Create("", 7560), Tuple.Create<System.Object, System.Int32>(saveMethod
, 7560), false)
);
WriteLiteralTo(__razor_helper_writer, " class=\"button\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Save Changes"));

WriteLiteralTo(__razor_helper_writer, "</button>\r\n            <button");

WriteAttributeTo(__razor_helper_writer, "ng-click", Tuple.Create(" ng-click=\"", 7637), Tuple.Create("\"", 7680)
, Tuple.Create(Tuple.Create("", 7648), Tuple.Create("entityDetailsCtrl.", 7648), true)
, Tuple.Create(Tuple.Create("", 7666), Tuple.Create<System.Object, System.Int32>(discardMethod
, 7666), false)
);
WriteLiteralTo(__razor_helper_writer, " class=\"button secondary\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, TS.Invoke("Discard Changes"));

WriteLiteralTo(__razor_helper_writer, "</button>\r\n        </div>\r\n    </div>\r\n");
});
        }

        public HelperResult ToggleButton(string label, string propertyName)
        {
            return new HelperResult(__razor_helper_writer =>
            {
WriteTo(__razor_helper_writer, this.Html.FormControl(
    item => new HelperResult(__razor_template_writer =>
    {
        WriteLiteralTo(__razor_template_writer, "<label>");

        WriteTo(__razor_template_writer, label);

        WriteLiteralTo(__razor_template_writer, "</label>");
    }),
    item => new HelperResult(__razor_template_writer =>
    {
        WriteLiteralTo(__razor_template_writer, "<div>\r\n            <div");

        WriteLiteralTo(__razor_template_writer, " class=\"grid-block noscroll form-control-content\"");

        WriteLiteralTo(__razor_template_writer, ">\r\n                <div");

        WriteLiteralTo(__razor_template_writer, " class=\"flip-switch\"");

        WriteLiteralTo(__razor_template_writer, ">\r\n                    <input");

        WriteLiteralTo(__razor_template_writer, " string-to-boolean=\"\"");

        WriteLiteralTo(__razor_template_writer, " type=\"checkbox\"");

        WriteLiteralTo(__razor_template_writer, " ng-disabled=\"!entityDetailsCtrl.isEditable\"");

        WriteAttributeTo(__razor_template_writer, "ng-model", Tuple.Create(" ng-model=\"", 8134), Tuple.Create("\"", 8182)
            , Tuple.Create(Tuple.Create("", 8145), Tuple.Create("entityDetailsCtrl.model.", 8145), true)
            , Tuple.Create(Tuple.Create("", 8169), Tuple.Create<System.Object, System.Int32>(propertyName
            , 8169), false)
        );

        WriteAttributeTo(__razor_template_writer, "id", Tuple.Create(" id=\"", 8183), Tuple.Create("\"", 8211)
            , Tuple.Create(Tuple.Create("", 8188), Tuple.Create("ssoClient_", 8188), true)
            , Tuple.Create(Tuple.Create("", 8198), Tuple.Create<System.Object, System.Int32>(propertyName
            , 8198), false)
        );

        WriteLiteralTo(__razor_template_writer, ">\r\n                    <label");

        WriteAttributeTo(__razor_template_writer, "for", Tuple.Create(" for=\"", 8241), Tuple.Create("\"", 8270)
            , Tuple.Create(Tuple.Create("", 8247), Tuple.Create("ssoClient_", 8247), true)
            , Tuple.Create(Tuple.Create("", 8257), Tuple.Create<System.Object, System.Int32>(propertyName
            , 8257), false)
        );

        WriteLiteralTo(__razor_template_writer, ">\r\n                        <div");

        WriteLiteralTo(__razor_template_writer, " class=\"switch-inner\"");

        WriteLiteralTo(__razor_template_writer, ">\r\n                            <span");

        WriteLiteralTo(__razor_template_writer, " class=\"switch-on\"");

        WriteLiteralTo(__razor_template_writer, ">");

        WriteTo(__razor_template_writer, TS.Invoke("YES"));

        WriteLiteralTo(__razor_template_writer, " <i");

        WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-circle-check\"");

        WriteLiteralTo(__razor_template_writer, "></i></span>\r\n                            <span");

        WriteLiteralTo(__razor_template_writer, " class=\"switch-off\"");

        WriteLiteralTo(__razor_template_writer, "><i");

        WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-circle-check\"");

        WriteLiteralTo(__razor_template_writer, "></i> ");

        WriteTo(__razor_template_writer, TS.Invoke("NO"));

        WriteLiteralTo(__razor_template_writer, "</span>\r\n                        </div>\r\n                    </label>\r\n                </div>\r\n            </div>\r\n        </div>");
    })));
});
        }

        public HelperResult InputField(string label, string propertyName, string helpText, bool isNumber = true, string ngIf = "")
        {
            return new HelperResult(__razor_helper_writer =>
            {
WriteLiteralTo(__razor_helper_writer, "    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"grid-block form-control\"");

WriteLiteralTo(__razor_helper_writer, " ");

WriteTo(__razor_helper_writer, 
         Html.Raw(ngIf.IsBlank() ? string.Empty : "ng-if=" + ngIf)
);
WriteLiteralTo(__razor_helper_writer, ">\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"medium-3 grid-block\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <label>\r\n");

WriteLiteralTo(__razor_helper_writer, "                ");

WriteTo(__razor_helper_writer, label);

WriteLiteralTo(__razor_helper_writer, "\r\n");

 if (isNumber)
                {
WriteLiteralTo(__razor_helper_writer, "                <span");

WriteLiteralTo(__razor_helper_writer, " class=\"required\"");

WriteLiteralTo(__razor_helper_writer, ">*</span>\r\n");
                }
WriteLiteralTo(__razor_helper_writer, "        </label>\r\n        </div>\r\n        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"medium-9 grid-block vertical form-control__control-padding\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n            <div>\r\n                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"grid-block noscroll form-control-content\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

                    if (isNumber)
                    {
        WriteLiteralTo(__razor_helper_writer, "                            ");

        WriteLiteralTo(__razor_helper_writer, "\r\n                                <input");

        WriteLiteralTo(__razor_helper_writer, " type=\"number\"");

        WriteLiteralTo(__razor_helper_writer, " string-to-integer");

        WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 9576), Tuple.Create("\"", 9604)
            , Tuple.Create(Tuple.Create("", 9581), Tuple.Create("ssoClient_", 9581), true)
            , Tuple.Create(Tuple.Create("", 9591), Tuple.Create<System.Object, System.Int32>(propertyName
            , 9591), false)
        );

        WriteAttributeTo(__razor_helper_writer, "name", Tuple.Create(" name=\"", 9605), Tuple.Create("\"", 9635)
            , Tuple.Create(Tuple.Create("", 9612), Tuple.Create("ssoClient_", 9612), true)
            , Tuple.Create(Tuple.Create("", 9622), Tuple.Create<System.Object, System.Int32>(propertyName
            , 9622), false)
        );
        WriteLiteralTo(__razor_helper_writer, " class=\"large\"");

        WriteLiteralTo(__razor_helper_writer, " ng-disabled=\"!entityDetailsCtrl.isEditable\"");

        WriteAttributeTo(__razor_helper_writer, "ng-model", Tuple.Create(" ng-model=\"", 9694), Tuple.Create("\"", 9742)
            , Tuple.Create(Tuple.Create("", 9705), Tuple.Create("entityDetailsCtrl.model.", 9705), true)
            , Tuple.Create(Tuple.Create("", 9729), Tuple.Create<System.Object, System.Int32>(propertyName
            , 9729), false)
        );
        WriteLiteralTo(__razor_helper_writer, " pattern=\"-?\\d*\"");

        WriteLiteralTo(__razor_helper_writer, " step=\"1\"");

        WriteLiteralTo(__razor_helper_writer, " required>\r\n                            ");

        WriteLiteralTo(__razor_helper_writer, "\r\n");

                    }
                    else
                    {
        WriteLiteralTo(__razor_helper_writer, "                            ");

        WriteLiteralTo(__razor_helper_writer, "\r\n                                <input");

        WriteLiteralTo(__razor_helper_writer, " type=\"text\"");

        WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 9987), Tuple.Create("\"", 10015)
            , Tuple.Create(Tuple.Create("", 9992), Tuple.Create("ssoClient_", 9992), true)
            , Tuple.Create(Tuple.Create("", 10002), Tuple.Create<System.Object, System.Int32>(propertyName
            , 10002), false)
        );

        WriteAttributeTo(__razor_helper_writer, "name", Tuple.Create(" name=\"", 10016), Tuple.Create("\"", 10046)
            , Tuple.Create(Tuple.Create("", 10023), Tuple.Create("ssoClient_", 10023), true)
            , Tuple.Create(Tuple.Create("", 10033), Tuple.Create<System.Object, System.Int32>(propertyName
            , 10033), false)
        );
        WriteLiteralTo(__razor_helper_writer, " class=\"large\"");

        WriteLiteralTo(__razor_helper_writer, " ng-disabled=\"!entityDetailsCtrl.isEditable && entityDetailsCtrl.model.clientId !== \'ext\' && entityDetailsCtrl.model.clientId !== \'braretia_admin_ext\'\"");

        WriteAttributeTo(__razor_helper_writer, "ng-model", Tuple.Create(" ng-model=\"", 10207), Tuple.Create("\"", 10255)
            , Tuple.Create(Tuple.Create("", 10218), Tuple.Create("entityDetailsCtrl.model.", 10218), true)
            , Tuple.Create(Tuple.Create("", 10242), Tuple.Create<System.Object, System.Int32>(propertyName
            , 10242), false)
        );
        WriteLiteralTo(__razor_helper_writer, " maxlength=\"2000\"");

        WriteLiteralTo(__razor_helper_writer, ">\r\n                            ");

        WriteLiteralTo(__razor_helper_writer, "\r\n");

                    }
                    WriteLiteralTo(__razor_helper_writer, "\r\n                </div>\r\n                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"help-block\"");

WriteLiteralTo(__razor_helper_writer, " style=\"margin-bottom: 0; margin-top: 5px;\"");

WriteLiteralTo(__razor_helper_writer, ">");

WriteTo(__razor_helper_writer, helpText);

WriteLiteralTo(__razor_helper_writer, "</div>\r\n            </div>\r\n            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"error-messages\"");

WriteAttributeTo(__razor_helper_writer, "ng-messages", Tuple.Create(" ng-messages=\"", 10548), Tuple.Create("\"", 10634)
, Tuple.Create(Tuple.Create("", 10562), Tuple.Create("entityDetailsCtrl.$scope.ssoClientForm[\'ssoClient_", 10562), true)
, Tuple.Create(Tuple.Create("", 10612), Tuple.Create<System.Object, System.Int32>(propertyName
, 10612), false)
                                                  , Tuple.Create(Tuple.Create("", 10625), Tuple.Create("\'].$error", 10625), true)
);
WriteAttributeTo(__razor_helper_writer, "ng-show", Tuple.Create("\r\n                 ng-show=\"", 10635), Tuple.Create("\"", 10737)
, Tuple.Create(Tuple.Create("", 10663), Tuple.Create("entityDetailsCtrl.$scope.ssoClientForm[\'ssoClient_", 10663), true)
, Tuple.Create(Tuple.Create("", 10713), Tuple.Create<System.Object, System.Int32>(propertyName
, 10713), false)
                   , Tuple.Create(Tuple.Create("", 10726), Tuple.Create("\'].$touched", 10726), true)
);
WriteLiteralTo(__razor_helper_writer, ">\r\n                <span");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 10762), Tuple.Create("\"", 10810)
, Tuple.Create(Tuple.Create("", 10767), Tuple.Create("tst_ssoClient_", 10767), true)
    , Tuple.Create(Tuple.Create("", 10781), Tuple.Create<System.Object, System.Int32>(propertyName
    , 10781), false)
, Tuple.Create(Tuple.Create("", 10796), Tuple.Create("_requiredError", 10796), true)
);
WriteLiteralTo(__razor_helper_writer, " ng-message=\"required\"");

WriteLiteralTo(__razor_helper_writer, "><i");

WriteLiteralTo(__razor_helper_writer, " class=\"fa-light fa-triangle-exclamation\"");

WriteLiteralTo(__razor_helper_writer, "></i>");

                WriteTo(__razor_helper_writer, label);

WriteLiteralTo(__razor_helper_writer, " ");

                WriteTo(__razor_helper_writer, TS.Invoke("Is Required"));

WriteLiteralTo(__razor_helper_writer, ".</span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n");
});
            
        }

        public _Areas_Admin_Views_Sso_Client_cshtml()
        {
        }
        public override void Execute()
        {
            
    string StrSetSecretKey = TS.Invoke("Set Client Secret");

WriteLiteral("\r\n");

    string StrResetSecretKey = TS.Invoke("Reset Client Secret");

WriteLiteral("\r\n\r\n<div");

WriteLiteral(" id=\"ssoClient\"");

WriteLiteral(" class=\"grid-block vertical\"");

WriteLiteral(" ng-controller=\"SsoClientDetailsController as entityDetailsCtrl\"");

WriteLiteral(">\r\n\r\n    <div");

WriteLiteral(" class=\"title-bar\"");

WriteLiteral(" id=\"EntityHeadingTitleBar\"");

WriteLiteral(">\r\n        <h1");

WriteLiteral(" class=\"title left\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" class=\"form-title__back-to-parent button-icon button ng-hide\"");

WriteLiteral(" ng-show=\"entityDetailsCtrl.parentUrl\"");

WriteLiteral(" ng-href=\"/admin\"");

WriteLiteral(" href=\"/admin\"");

WriteLiteral("><span");

WriteLiteral(" class=\"fa-light fa-arrow-left\"");

WriteLiteral("></span></a>\r\n            <span");

WriteLiteral(" class=\"title__label\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" ng-if=\"entityDetailsCtrl.isNew\"");

WriteLiteral(" class=\"ng-scope\"");

WriteLiteral(">");

Write(TS.Invoke("New Client"));

WriteLiteral("</span>\r\n                <span");

WriteLiteral(" ng-if=\"!entityDetailsCtrl.isNew\"");

WriteLiteral(" class=\"ng-binding ng-scope\"");

WriteLiteral(">{{::entityDetailsCtrl.model.clientId}} - {{::entityDetailsCtrl.model.clientName}}</span>\r\n            </span>\r\n        </h1>\r\n        <span");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(" href=\"\"");

WriteLiteral(" title=\"Delete\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.showDeleteConfirmation();\"");

WriteLiteral(" ng-show=\"!entityDetailsCtrl.isNew && entityDetailsCtrl.isEditable\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"fa-light fa-trash-can\"");

WriteLiteral(" title=\"Delete\"");

WriteLiteral("></i>\r\n            </a>\r\n            <a");

WriteLiteral(" href=\"javascript:void(0)\"");

WriteLiteral(" class=\"button button-icon\"");

WriteLiteral(" isa-popup-toggle=\"moreOptionsPopup\"");

WriteLiteral(" ng-show=\"entityDetailsCtrl.isEditable\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"fa-solid fa-ellipsis\"");

WriteLiteral("></i>\r\n            </a>\r\n            <isa-popup");

WriteLiteral(" id=\"moreOptionsPopup\"");

WriteLiteral(" target-offset=\"12px -1px\"");

WriteLiteral(" ng-show=\"entityDetailsCtrl.isEditable\"");

WriteLiteral(" close-on-click=\"true\"");

WriteLiteral(">\r\n                <ul");

WriteLiteral(" class=\"menu-action-list\"");

WriteLiteral(">\r\n                    <li>\r\n                        <a");

WriteLiteral(" isa-popup-toggle=\"moreOptionsPopup\"");

WriteLiteral(" ng-if=\"entityDetailsCtrl.showSetClientSecretLabel\"");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.setClientSecret()\"");

WriteLiteral(">");

                                                           Write(StrSetSecretKey);

WriteLiteral("  </a>\r\n                        <a");

WriteLiteral(" isa-popup-toggle=\"moreOptionsPopup\"");

WriteLiteral(" ng-if=\"!entityDetailsCtrl.showSetClientSecretLabel\"");

WriteLiteral(" class=\"menu-action-list__action\"");

WriteLiteral(" href=\"#\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.setClientSecret()\"");

WriteLiteral(">");

                                                            Write(StrResetSecretKey);

WriteLiteral(" </a>\r\n                    </li>\r\n                </ul>\r\n            </isa-popup>\r\n            <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"button tertiary ng-scope\"");

WriteLiteral(" ng-click=\"entityDetailsCtrl.cancel();\"");

WriteLiteral(">\r\n                <i");

WriteLiteral(" class=\"fa-light fa-arrow-left\"");

WriteLiteral("></i> ");

                          Write(TS.Invoke("Back"));

WriteLiteral("\r\n            </a>\r\n            <a");

WriteLiteral(" id=\"tst_saveSingleSignOnClient\"");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"button\"");

WriteLiteral(" ng-show=\"entityDetailsCtrl.isEditable || entityDetailsCtrl.model.clientId === \'ext\' || entityDetailsCtrl.model.clientId === \'braretia_admin_ext\'\"");

WriteLiteral("\r\n               ng-click=\"entityDetailsCtrl.save();\"");

WriteLiteral(" ng-disabled=\"ssoClientForm.$pristine\"");

WriteLiteral(" disabled=\"disabled\"");

WriteLiteral(">");

                                                                                                                                                                                     Write(TS.Invoke("Save"));

WriteLiteral("</a>\r\n        </span>\r\n    </div>\r\n\r\n");

WriteLiteral("    ");

Write(UnsavedChangesModal("cancelConfirmation", "save(entityDetailsCtrl.returnToList)", "returnToList()"));

WriteLiteral("\r\n");

WriteLiteral("    ");

Write(UnsavedChangesModal("navigateAwayConfirmation", "save(entityDetailsCtrl.continueNavigation)", "continueNavigation()"));

WriteLiteral("\r\n\r\n    <div");

WriteLiteral(" class=\"modal--medium\"");

WriteLiteral(" zf-modal");

WriteLiteral(" id=\"resetClientSecretPopup\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"modal-header\"");

WriteLiteral(">\r\n            <h4");

WriteLiteral(" class=\"modal-title text-center\"");

WriteLiteral(">");

           Write(TS.Invoke("The Client Secret will be set to"));

WriteLiteral(" {{entityDetailsCtrl.model.clientSecret}}</h4>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-content text-center\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

       Write(TS.Invoke("This is the only time you will be able to see the Client Secret without resetting it, so copy and save it now!"));

WriteLiteral("\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"modal-footer\"");

WriteLiteral(">\r\n            <button zf-close");

WriteLiteral(" class=\"button primary\"");

WriteLiteral(">");

Write(TS.Invoke("Close"));

WriteLiteral("</button>\r\n        </div>\r\n    </div>\r\n\r\n    <form id = \"ssoClientForm\" name=\"ssoClientForm\">\r\n\r\n        <div");

WriteLiteral(" class=\"vertical grid-block form-content\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

       Write(Html.FormControl(
                item => new HelperResult(__razor_template_writer =>
                {
                    WriteLiteralTo(__razor_template_writer, "<label>");

            WriteTo(__razor_template_writer, 
                  TS.Invoke("Client Id")
            );

            WriteLiteralTo(__razor_template_writer, " <span");

            WriteLiteralTo(__razor_template_writer, " class=\"required\"");

            WriteLiteralTo(__razor_template_writer, ">*</span></label>");

                }),
                item => new HelperResult(__razor_template_writer =>
                {
                    WriteLiteralTo(__razor_template_writer, "<div");

                    WriteLiteralTo(__razor_template_writer, " class=\"grid-block vertical\"");

                    WriteLiteralTo(__razor_template_writer, ">\r\n                    <input");

                    WriteLiteralTo(__razor_template_writer, " type=\"text\"");

                    WriteLiteralTo(__razor_template_writer, " id=\"ssoClient_clientId\"");

                    WriteLiteralTo(__razor_template_writer, " name=\"ssoClient_clientId\"");

                    WriteLiteralTo(__razor_template_writer, " class=\"large\"");

                    WriteLiteralTo(__razor_template_writer, " ng-disabled=\"!entityDetailsCtrl.isNew || !entityDetailsCtrl.isEditable\"");

                    WriteLiteralTo(__razor_template_writer, " ng-model=\"entityDetailsCtrl.model.clientId\"");

                    WriteLiteralTo(__razor_template_writer, " maxlength=\"200\"");

                    WriteLiteralTo(__razor_template_writer, " required>\r\n                    <div");

                    WriteLiteralTo(__razor_template_writer, " class=\"error-messages\"");

                    WriteLiteralTo(__razor_template_writer, " ng-messages=\"entityDetailsCtrl.$scope.ssoClientForm['ssoClient_clientId'].$error\"");

                    WriteLiteralTo(__razor_template_writer, "\r\n                         ng-show=\"entityDetailsCtrl.$scope.ssoClientForm['ssoClient_clientId'].$touched\"");

                    WriteLiteralTo(__razor_template_writer, ">\r\n                        <span");

                    WriteLiteralTo(__razor_template_writer, " id=\"tst_ssoClient_clientId_requiredError\"");

                    WriteLiteralTo(__razor_template_writer, " ng-message=\"required\"");

                    WriteLiteralTo(__razor_template_writer, "><i");

                    WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-triangle-exclamation\"");

                    WriteLiteralTo(__razor_template_writer, "></i>");

                    WriteTo(__razor_template_writer, TS.Invoke("Client Id is required"));

                    WriteLiteralTo(__razor_template_writer, ".</span>\r\n                    </div>\r\n                </div>");
                })));

WriteLiteral("\r\n");

WriteLiteral("            ");

       Write(Html.FormControl(
                item => new HelperResult(__razor_template_writer =>
                {
                    WriteLiteralTo(__razor_template_writer, "<label>");

            WriteTo(__razor_template_writer, 
                  TS.Invoke("Client Name")
            );

            WriteLiteralTo(__razor_template_writer, " <span");

            WriteLiteralTo(__razor_template_writer, " class=\"required\"");

            WriteLiteralTo(__razor_template_writer, ">*</span></label>");

                }),
                item => new HelperResult(__razor_template_writer =>
                {
                    WriteLiteralTo(__razor_template_writer, "<div");

                    WriteLiteralTo(__razor_template_writer, " class=\"grid-block vertical\"");

                    WriteLiteralTo(__razor_template_writer, ">\r\n                    <input");

                    WriteLiteralTo(__razor_template_writer, " type=\"text\"");

                    WriteLiteralTo(__razor_template_writer, " id=\"ssoClient_clientName\"");

                    WriteLiteralTo(__razor_template_writer, " name=\"ssoClient_clientName\"");

                    WriteLiteralTo(__razor_template_writer, " class=\"large\"");

                    WriteLiteralTo(__razor_template_writer, " ng-disabled=\"!entityDetailsCtrl.isEditable\"");

                    WriteLiteralTo(__razor_template_writer, " ng-model=\"entityDetailsCtrl.model.clientName\"");

                    WriteLiteralTo(__razor_template_writer, " maxlength=\"200\"");

                    WriteLiteralTo(__razor_template_writer, " required>\r\n                    <div");

                    WriteLiteralTo(__razor_template_writer, " class=\"error-messages\"");

                    WriteLiteralTo(__razor_template_writer, " ng-messages=\"entityDetailsCtrl.$scope.ssoClientForm['ssoClient_clientName'].$error\"");

                    WriteLiteralTo(__razor_template_writer, "\r\n                         ng-show=\"entityDetailsCtrl.$scope.ssoClientForm['ssoClient_clientName'].$touched\"");

                    WriteLiteralTo(__razor_template_writer, ">\r\n                        <span");

                    WriteLiteralTo(__razor_template_writer, " id=\"tst_ssoClient_clientName_requiredError\"");

                    WriteLiteralTo(__razor_template_writer, " ng-message=\"required\"");

                    WriteLiteralTo(__razor_template_writer, "><i");

                    WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-triangle-exclamation\"");

                    WriteLiteralTo(__razor_template_writer, "></i>");

                    WriteTo(__razor_template_writer, TS.Invoke("Client Name is required"));

                    WriteLiteralTo(__razor_template_writer, ".</span>\r\n                    </div>\r\n                </div>");
                })));

WriteLiteral("\r\n");

WriteLiteral("            ");

       Write(Html.FormControl(
                item => new HelperResult(__razor_template_writer =>
                {
                    WriteLiteralTo(__razor_template_writer, "<label>");

            WriteTo(__razor_template_writer, 
                  TS.Invoke("Flow")
            );

            WriteLiteralTo(__razor_template_writer, "</label>");

                }),
                item => new HelperResult(__razor_template_writer =>
                {
                    WriteLiteralTo(__razor_template_writer, "\r\n                    <select");

                    WriteLiteralTo(__razor_template_writer, " id=\"ssoClient_flow\"");

                    WriteLiteralTo(__razor_template_writer, " name=\"ssoClient_flow\"");

                    WriteLiteralTo(__razor_template_writer, " ng-model=\"entityDetailsCtrl.model.flow\"");

                    WriteLiteralTo(__razor_template_writer, " ng-disabled=\"!entityDetailsCtrl.isEditable\"");

                    WriteLiteralTo(__razor_template_writer, "\r\n                            ng-options=\"flow.flow as flow.label for flow in entityDetailsCtrl.flows\"");

                    WriteLiteralTo(__razor_template_writer, ">\r\n                    </select>\r\n                ");
                })));

WriteLiteral("\r\n");

WriteLiteral("            ");

       Write(ToggleButton(TS.Invoke("Enabled"), "enabled"));

WriteLiteral("\r\n");

WriteLiteral("            ");

       Write(ToggleButton(TS.Invoke("Require Consent"), "requireConsent"));

WriteLiteral("\r\n");

WriteLiteral("            ");

       Write(ToggleButton(TS.Invoke("Access Admin Api"), "includeAdminScope"));

WriteLiteral("\r\n");

WriteLiteral("            ");

       Write(ToggleButton(TS.Invoke("Access Website Api"), "includeStorefrontScope"));

WriteLiteral("\r\n");

WriteLiteral("            ");

       Write(ToggleButton(TS.Invoke("Allow Refresh Tokens"), "allowRefreshTokens"));

WriteLiteral("\r\n");

WriteLiteral("            ");

       Write(InputField(TS.Invoke("Redirect Uris"), "redirectUris", TS.Invoke("Comma separated list of redirect uris"), false));

WriteLiteral("\r\n");

WriteLiteral("            ");

       Write(InputField(TS.Invoke("Access Token Lifetime"), "accessTokenLifetime", TS.Invoke("Lifetime in seconds")));

WriteLiteral("\r\n");

WriteLiteral("            ");

       Write(InputField(TS.Invoke("Identity Token Lifetime"), "identityTokenLifetime", TS.Invoke("Lifetime in seconds")));

WriteLiteral("\r\n");

WriteLiteral("            ");

       Write(InputField(TS.Invoke("Authorization Code Lifetime"), "authorizationCodeLifetime",
                            TS.Invoke("Lifetime in seconds"), true, "'entityDetailsCtrl.model.flow === 0'"));

WriteLiteral("\r\n");

WriteLiteral("            ");

       Write(InputField(TS.Invoke("Absolute Refresh Token Lifetime"), "absoluteRefreshTokenLifetime",
                            TS.Invoke("Lifetime in seconds"), true, "'entityDetailsCtrl.model.allowRefreshTokens'"));

WriteLiteral("\r\n");

WriteLiteral("            ");

       Write(InputField(TS.Invoke("Sliding Refresh Token Lifetime"), "slidingRefreshTokenLifetime",
                            TS.Invoke("Lifetime in seconds"), true, "'entityDetailsCtrl.model.allowRefreshTokens'"));

WriteLiteral("\r\n        </div>\r\n    </form>\r\n</div>\r\n");

WriteLiteral("        \r\n");

WriteLiteral("\r\n");

        }
    }
}
#pragma warning restore 1591
