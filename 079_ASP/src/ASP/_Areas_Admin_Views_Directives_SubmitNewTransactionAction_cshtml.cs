namespace ASP {
    using System;
    using Jalnotec.Admin.Extensions;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/Directives/SubmitNewTransactionAction.cshtml")]
    public class _Areas_Admin_Views_Directives_SubmitNewTransactionAction_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object> {
        public _Areas_Admin_Views_Directives_SubmitNewTransactionAction_cshtml() {
        }
        public override void Execute() {
string resourceValue = TS.Invoke("Submit Transaction");
WriteLiteral("\r\n<div");
WriteLiteral(" zf-modal=\"submitNewTransactionModal\"");
WriteLiteral(" id=\"submitNewTransactionModal\"");
WriteLiteral(" class=\"collapse modal--small modal-new-transaction\"");
WriteLiteral(">\r\n    <script>\r\n        var useTokenExGateway = ");
Write(Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Core.SystemSetting.Groups.OrderManagement.PaymentSettings>().UseTokenExIFrame().ToString().ToLowerInvariant());
WriteLiteral(";\r\n        var useAdyenIFrame = ");
Write(Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Core.SystemSetting.Groups.OrderManagement.PaymentSettings>().UseAdyenDropIn().ToString().ToLowerInvariant());
WriteLiteral(";\r\n        var useSquareIFrame = ");
Write(Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Core.SystemSetting.Groups.OrderManagement.PaymentSettings>().UseSquareIFrame().ToString().ToLowerInvariant());
WriteLiteral(";\r\n        var usePaystandIFrame = ");
Write(Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Core.SystemSetting.Groups.OrderManagement.PaymentSettings>().UsePaystandDropIn().ToString().ToLowerInvariant());
WriteLiteral(";\r\n        var useSpreedlyIFrame = ");
Write(Jalnotec.Core.SystemSetting.SettingsGroupProvider.Current.Get<Jalnotec.Core.SystemSetting.Groups.OrderManagement.PaymentSettings>().UseSpreedlyDropIn().ToString().ToLowerInvariant());
WriteLiteral(";\r\n  </script>\r\n    <div>\r\n        <form");
WriteLiteral(" name=\"vm.form\"");
WriteLiteral(" novalidate>\r\n            <div");
WriteLiteral(" class=\"grid-block vertical\"");
WriteLiteral(">\r\n                <div");
WriteLiteral(" class=\"modal-header\"");
WriteLiteral(">\r\n                    <h4");
WriteLiteral(" class=\"modal-title\"");
WriteLiteral("><label>");
Write(TS.Invoke("Submit New Transaction"));
WriteLiteral("</label></h4>\r\n                    <a");
WriteLiteral(" zf-close=\"\"");
WriteLiteral(" class=\"close-button right\"");
WriteLiteral("><i");
WriteLiteral(" class=\"fa-light fa-xmark\"");
WriteLiteral("></i></a>\r\n                </div>\r\n                <div");
WriteLiteral(" class=\"modal-content grid-block form-content\"");
WriteLiteral(">\r\n                    <div");
WriteLiteral(" class=\"grid-block vertical alternate-form\"");
WriteLiteral(">\r\n                        <div");
WriteLiteral(" class=\"grid-block form-control\"");
WriteLiteral(">\r\n");
WriteLiteral("                            ");
Write(Html.FormControl(item => 
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Transaction Type"));
WriteLiteralTo(__razor_template_writer, " </label>");
}), 
                    item =>
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"large\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                    <select");
WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.model.transactionType\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <option");
WriteLiteralTo(__razor_template_writer, " value=\"Authorization\"");
WriteLiteralTo(__razor_template_writer, ">");
WriteTo(__razor_template_writer, TS.Invoke("Authorization"));
WriteLiteralTo(__razor_template_writer, "</option>\r\n                                        <option");
WriteLiteralTo(__razor_template_writer, " value=\"Sale\"");
WriteLiteralTo(__razor_template_writer, ">");
WriteTo(__razor_template_writer, TS.Invoke("Sale"));
WriteLiteralTo(__razor_template_writer, "</option>\r\n                                    </select>\r\n                                </div>");
}))
);
WriteLiteral("\r\n                        </div>\r\n                        <div");
WriteLiteral(" class=\"grid-block form-control\"");
WriteLiteral(">\r\n");
WriteLiteral("                            ");
Write(Html.FormControl(item => 
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Order Number"));
WriteLiteralTo(__razor_template_writer, "</label>");
}), 
                    item =>
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"large\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                    <input");
WriteLiteralTo(__razor_template_writer, " type=\"text\"");
WriteLiteralTo(__razor_template_writer, " name=\"orderNumber\"");
WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.model.orderNumber\"");
WriteLiteralTo(__razor_template_writer, " required/>\r\n                                    <div");
WriteLiteralTo(__razor_template_writer, " class=\"error-messages\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <span");
WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.showError(\'orderNumber\')\"");
WriteLiteralTo(__razor_template_writer, "><i");
WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-triangle-exclamation\"");
WriteLiteralTo(__razor_template_writer, "></i>Order Number is required.</span>\r\n                                        <span");
WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.hasCustomError(\'orderNumber\')\"");
WriteLiteralTo(__razor_template_writer, "><i");
WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-triangle-exclamation\"");
WriteLiteralTo(__razor_template_writer, "></i>{{vm.customError(\'orderNumber\')}}</span>\r\n                                    </div>\r\n                                </div>");
}))
);
WriteLiteral("\r\n                        </div>\r\n                        <div");
WriteLiteral(" class=\"grid-block form-control\"");
WriteLiteral(">\r\n");
WriteLiteral("                            ");
Write(Html.FormControl(item => 
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Card Holder\'s Name"));
WriteLiteralTo(__razor_template_writer, "</label>");
}), 
                    item =>
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"large\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                    <input");
WriteLiteralTo(__razor_template_writer, " type=\"text\"");
WriteLiteralTo(__razor_template_writer, " name=\"cardHolderName\"");
WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.model.cardHolderName\"");
WriteLiteralTo(__razor_template_writer, " required/>\r\n                                    <div");
WriteLiteralTo(__razor_template_writer, " class=\"error-messages\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <span");
WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.showError(\'cardHolderName\')\"");
WriteLiteralTo(__razor_template_writer, "><i");
WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-triangle-exclamation\"");
WriteLiteralTo(__razor_template_writer, "></i>");
WriteTo(__razor_template_writer, TS.Invoke("Card Holder\'s Name is required."));
WriteLiteralTo(__razor_template_writer, "</span>\r\n                                    </div>\r\n                                </div>");
}))
);
WriteLiteral("\r\n                        </div>\r\n                        <div");
WriteLiteral(" class=\"grid-block form-control\"");
WriteLiteral(" ng-hide=\"vm.useAdyenIFrame || vm.useSquareIFrame || vm.usePaystandIFrame\"");
WriteLiteral(">\r\n");
WriteLiteral("                            ");
Write(Html.FormControl(item => 
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Credit Card Number"));
WriteLiteralTo(__razor_template_writer, "</label>");
}), 
                    item =>
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"large\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                    <span");
WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.useTokenExGateway\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <input");
WriteLiteralTo(__razor_template_writer, " type=\"hidden\"");
WriteLiteralTo(__razor_template_writer, " name=\"creditCardNumber\"");
WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.model.creditCardNumber\"");
WriteLiteralTo(__razor_template_writer, " required/>\r\n                                        <div");
WriteLiteralTo(__razor_template_writer, " id=\"tokenExCardNumber\"");
WriteLiteralTo(__razor_template_writer, " style=\"width: 342px; height: 33.59px;\"");
WriteLiteralTo(__razor_template_writer, "></div>\r\n                                    </span>\r\n                                    <span");
WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.useSpreedlyIFrame\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <input");
WriteLiteralTo(__razor_template_writer, " type=\"hidden\"");
WriteLiteralTo(__razor_template_writer, " name=\"creditCardNumber\"");
WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.model.creditCardNumber\"");
WriteLiteralTo(__razor_template_writer, " required/>\r\n                                        <div");
WriteLiteralTo(__razor_template_writer, " id=\"spreedlyCardNumber\"");
WriteLiteralTo(__razor_template_writer, " style=\"width: 342px; height: 33.59px;\"");
WriteLiteralTo(__razor_template_writer, "></div>\r\n                                    </span>\r\n                                    <span");
WriteLiteralTo(__razor_template_writer, " ng-if=\"!vm.useTokenExGateway && !vm.useSpreedlyIFrame\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <input");
WriteLiteralTo(__razor_template_writer, " type=\"text\"");
WriteLiteralTo(__razor_template_writer, " name=\"creditCardNumber\"");
WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.model.creditCardNumber\"");
WriteLiteralTo(__razor_template_writer, " required/>\r\n                                    </span>\r\n                                    <div");
WriteLiteralTo(__razor_template_writer, " class=\"error-messages\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <span");
WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.showError(\'creditCardNumber\')\"");
WriteLiteralTo(__razor_template_writer, "><i");
WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-triangle-exclamation\"");
WriteLiteralTo(__razor_template_writer, "></i>");
WriteTo(__razor_template_writer, TS.Invoke("Credit Card Number is required."));
WriteLiteralTo(__razor_template_writer, "</span>\r\n                                    </div>\r\n                                </div>");
}))
);
WriteLiteral("\r\n                        </div>\r\n                        <div");
WriteLiteral(" class=\"grid-block form-control\"");
WriteLiteral(" ng-hide=\"vm.useAdyenIFrame || vm.useSquareIFrame || vm.usePaystandIFrame\"");
WriteLiteral(">\r\n");
WriteLiteral("                            ");
Write(Html.FormControl(item => 
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Card Security Code"));
WriteLiteralTo(__razor_template_writer, "</label>");
}), 
                    item =>
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"large\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                    <span");
WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.useTokenExGateway\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <input");
WriteLiteralTo(__razor_template_writer, " type=\"hidden\"");
WriteLiteralTo(__razor_template_writer, " name=\"cardSecurityCode\"");
WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.model.cardSecurityCode\"");
WriteLiteralTo(__razor_template_writer, " required/>\r\n                                        <div");
WriteLiteralTo(__razor_template_writer, " id=\"tokenExSecurityCode\"");
WriteLiteralTo(__razor_template_writer, " style=\"width: 342px; height: 33.59px;\"");
WriteLiteralTo(__razor_template_writer, "></div>\r\n                                    </span>\r\n                                    <span");
WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.useSpreedlyIFrame\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <input");
WriteLiteralTo(__razor_template_writer, " type=\"hidden\"");
WriteLiteralTo(__razor_template_writer, " name=\"cardSecurityCode\"");
WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.model.cardSecurityCode\"");
WriteLiteralTo(__razor_template_writer, " required/>\r\n                                        <div");
WriteLiteralTo(__razor_template_writer, " id=\"spreedlySecurityCode\"");
WriteLiteralTo(__razor_template_writer, " style=\"width: 342px; height: 33.59px;\"");
WriteLiteralTo(__razor_template_writer, "></div>\r\n                                    </span>\r\n                                    <span");
WriteLiteralTo(__razor_template_writer, " ng-if=\"!vm.useTokenExGateway && !vm.useSpreedlyIFrame\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <input");
WriteLiteralTo(__razor_template_writer, " type=\"text\"");
WriteLiteralTo(__razor_template_writer, " name=\"cardSecurityCode\"");
WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.model.cardSecurityCode\"");
WriteLiteralTo(__razor_template_writer, " required/>\r\n                                    </span>\r\n                                     <div");
WriteLiteralTo(__razor_template_writer, " class=\"error-messages\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <span");
WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.showError(\'cardSecurityCode\')\"");
WriteLiteralTo(__razor_template_writer, "><i");
WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-triangle-exclamation\"");
WriteLiteralTo(__razor_template_writer, "></i>");
WriteTo(__razor_template_writer, TS.Invoke("Card Security Code is required."));
WriteLiteralTo(__razor_template_writer, "</span>\r\n                                    </div>\r\n                                </div>");
}))
);
WriteLiteral("\r\n                        </div>\r\n                        <div");
WriteLiteral(" class=\"grid-block form-control\"");
WriteLiteral(" ng-hide=\"vm.useAdyenIFrame || vm.useSquareIFrame || vm.usePaystandIFrame\"");
WriteLiteral(">\r\n");
WriteLiteral("                            ");
Write(Html.FormControl(item => 
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Expiration Date"));
WriteLiteralTo(__razor_template_writer, "</label>");
}), 
                    item =>
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"large\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                    <div");
WriteLiteralTo(__razor_template_writer, " class=\"grid-block form-control\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <div");
WriteLiteralTo(__razor_template_writer, " class=\"medium-4 grid-block\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                            <select");
WriteLiteralTo(__razor_template_writer, " id=\"expirationMonth\"");
WriteLiteralTo(__razor_template_writer, " name=\"expirationMonth\"");
WriteLiteralTo(__razor_template_writer, " ng-options=\"item as item for item in vm.months\"");
WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.model.expirationMonth\"");
WriteLiteralTo(__razor_template_writer, "></select>\r\n                                        </div>\r\n                                        <div");
WriteLiteralTo(__razor_template_writer, " class=\"medium-1 grid-block\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        </div>\r\n                                        <div");
WriteLiteralTo(__razor_template_writer, " class=\"medium-7 grid-block\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                            <select");
WriteLiteralTo(__razor_template_writer, " id=\"expirationYear\"");
WriteLiteralTo(__razor_template_writer, " name=\"expirationYear\"");
WriteLiteralTo(__razor_template_writer, " ng-options=\"item as item for item in vm.years\"");
WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.model.expirationYear\"");
WriteLiteralTo(__razor_template_writer, "></select>\r\n                                        </div>\r\n                                    </div>\r\n                                </div>");
}))
);
WriteLiteral("\r\n                        </div>\r\n                        <div");
WriteLiteral(" class=\"grid-block form-control error-messages\"");
WriteLiteral(" ng-show=\"vm.useAdyenIFrame\"");
WriteLiteral(">\r\n                            <span><i");
WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");
WriteLiteral("></i>&nbsp;");
Write(TS.Invoke("Submitting transactions via the Admin Console is not supported via the configured payment method (Adyen Drop-in)."));
WriteLiteral("</span>\r\n                        </div>\r\n                        <div");
WriteLiteral(" class=\"grid-block form-control error-messages\"");
WriteLiteral(" ng-show=\"vm.useSquareIFrame\"");
WriteLiteral(">\r\n                            <span><i");
WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");
WriteLiteral("></i>&nbsp;Submitting transactions via the Admin Console is not supported via the configured payment method (Square Drop-in).</span>\r\n                        </div>\r\n                        <div");
WriteLiteral(" class=\"grid-block form-control error-messages\"");
WriteLiteral(" ng-show=\"vm.usePaystandIFrame\"");
WriteLiteral(">\r\n                            <span><i");
WriteLiteral(" class=\"fa-light fa-triangle-exclamation\"");
WriteLiteral("></i>&nbsp;");
Write(TS.Invoke("Submitting transactions via the Admin Console is not supported via the configured payment method (Paystand Drop-in)."));
WriteLiteral("</span>\r\n                        </div>\r\n                        <div");
WriteLiteral(" class=\"grid-block form-control\"");
WriteLiteral(">\r\n");
WriteLiteral("                            ");
Write(Html.FormControl(item => 
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Transaction Amount"));
WriteLiteralTo(__razor_template_writer, "</label>");
}), 
                    item =>
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"large\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                    <input");
WriteLiteralTo(__razor_template_writer, " type=\"number\"");
WriteLiteralTo(__razor_template_writer, " name=\"transactionAmount\"");
WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.model.transactionAmount\"");
WriteLiteralTo(__razor_template_writer, " required/>\r\n                                    <div");
WriteLiteralTo(__razor_template_writer, " class=\"error-messages\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <span");
WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.showError(\'transactionAmount\')\"");
WriteLiteralTo(__razor_template_writer, "><i");
WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-triangle-exclamation\"");
WriteLiteralTo(__razor_template_writer, "></i>");
WriteTo(__razor_template_writer, TS.Invoke("Transaction Amount is required."));
WriteLiteralTo(__razor_template_writer, "</span>\r\n                                    </div>\r\n                                </div>");
}))
);
WriteLiteral("\r\n                        </div>\r\n                        <div");
WriteLiteral(" class=\"grid-block form-control\"");
WriteLiteral(" ng-show=\"vm.websites.length > 1\"");
WriteLiteral(">\r\n");
WriteLiteral("                            ");
Write(Html.FormControl(item => 
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<label>");
WriteTo(__razor_template_writer, TS.Invoke("Website"));
WriteLiteralTo(__razor_template_writer, "</label>");
}), 
                    item =>
                    new System.Web.WebPages.HelperResult(__razor_template_writer => {
WriteLiteralTo(__razor_template_writer, "<div");
WriteLiteralTo(__razor_template_writer, " class=\"large\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                    <select");
WriteLiteralTo(__razor_template_writer, " ng-model=\"vm.model.website\"");
WriteLiteralTo(__razor_template_writer, " required>\r\n                                        <option");
WriteLiteralTo(__razor_template_writer, " ng-repeat=\"website in vm.websites\"");
WriteLiteralTo(__razor_template_writer, " ng-bind=\"website.name\"");
WriteLiteralTo(__razor_template_writer, " value=\"{{website.name}}\"");
WriteLiteralTo(__razor_template_writer, "></option>\r\n                                    </select>\r\n                                    <div");
WriteLiteralTo(__razor_template_writer, " class=\"error-messages\"");
WriteLiteralTo(__razor_template_writer, ">\r\n                                        <span");
WriteLiteralTo(__razor_template_writer, " ng-if=\"vm.submitError\"");
WriteLiteralTo(__razor_template_writer, "><i");
WriteLiteralTo(__razor_template_writer, " class=\"fa-light fa-triangle-exclamation\"");
WriteLiteralTo(__razor_template_writer, "></i>{{vm.submitError}}</span>\r\n                                    </div>\r\n                                </div>");
}))
);
WriteLiteral("\r\n                        </div>\r\n                    </div>\r\n                </div>\r\n                <div");
WriteLiteral(" class=\"modal-footer\"");
WriteLiteral(">\r\n                    <input");
WriteLiteral(" type=\"button\"");
WriteLiteral(" class=\"button float-right\"");
WriteAttribute("value", Tuple.Create(" value=\"", 10958), Tuple.Create("\"", 10982)
            
            #line 288 "..\..\Areas\Admin\Views\Directives\SubmitNewTransactionAction.cshtml"
, Tuple.Create(Tuple.Create("", 10966), Tuple.Create<System.Object, System.Int32>(resourceValue
            
            #line default
            #line hidden
, 10966), false)
);
WriteLiteral(" ng-click=\"vm.submitNewTransaction()\"");
WriteLiteral(" ng-disabled=\"!vm.form.$valid || vm.useAdyenIFrame || vm.useSquareIFrame || vm.usePaystandIFrame || vm.isSubmitting\"");
WriteLiteral(" />\r\n                    <a zf-close");
WriteLiteral(" class=\"button secondary float-right\"");
WriteLiteral(">");
Write(TS.Invoke("Cancel"));
WriteLiteral("</a>\r\n                </div>\r\n            </div>\r\n        </form>\r\n    </div>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
