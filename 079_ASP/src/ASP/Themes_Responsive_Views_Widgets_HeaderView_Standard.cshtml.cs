using System.CodeDom.Compiler;
using System.Web.WebPages;
using RazorGenerator.Mvc;

namespace ASP
{
    [PageVirtualPath("~/Themes/Responsive/Views/Widgets/HeaderView/Standard.cshtml")]
    [GeneratedCode("RazorGenerator", "2.0.0.0")]
    public class _Themes_Responsive_Views_Widgets_HeaderView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Widgets_HeaderView_Standard_cshtml()
        {
        }
        
        public override void Execute()
        {
            WriteLiteral("[% capture SignOutLink %]\r\n    <a");
            
            WriteLiteral(" href=\"javascript:void(0)\"");
            
            WriteLiteral(" class=\"btn secondary sign-out fastClick tst_header_signOutButton\"");
            
            WriteLiteral(" ng-click=\"vm.signOut(\'[[Model.Drop.SignOutReturnUrl]]\')\"");
            
            WriteLiteral(">\r\n        <span>[[Model.Drop.SignOutText]]</span>\r\n    </a>\r\n[% endcapture %]\r" +
                    "\n\r\n[% capture DeliveryLabel %]\r\n    <span");
            
            WriteLiteral(" data-test-selector=\"tst_header_fulfillmentMethodLink_shipToCompanyFullAddre" +
                    "ss\"");
            
            WriteLiteral(" ng-if=\"vm.session.fulfillmentMethod === \'Ship\' && ((vm.session.isAuthenticated" +
                    " || vm.session.rememberMe) && !vm.session.isGuest)\"");
            
            WriteLiteral("\r\n          ng-bind=\"\'[% translate \'Ship to\' EscapeSingleQuotes %]\' + \' \' + v" +
                    "m.session.shipTo.companyName + \', \' + vm.session.shipTo.fullAddress\"");
            
            WriteLiteral("></span>\r\n    <span");
            
            WriteLiteral(" ng-if=\"(vm.session.fulfillmentMethod === \'Ship\' || !vm.session.fulfillmentMet" +
                    "hod)\r\n                                  && ((!vm.session.isAuthenticated && !v" +
                    "m.session.rememberMe) || vm.session.isGuest)\"");
            
            WriteLiteral(">[% translate \'Ship\' %]</span>\r\n    <span");
            
            WriteLiteral(" data-test-selector=\"tst_header_fulfillmentMethodLink_pickUpWarehouseAddress\"" +
                    "");
            
            WriteLiteral(" ng-if=\"vm.session.fulfillmentMethod === \'PickUp\'\"");
            
            WriteLiteral("\r\n          ng-bind=\"\'[% translate \'Pick up at\' EscapeSingleQuotes %]\' + \' \' + (v" +
                    "m.session.pickUpWarehouse ?\r\n          (vm.session.pickUpWarehouse.descriptio" +
                    "n || vm.session.pickUpWarehouse.name) : \'\')\"");
            
            WriteLiteral("></span>\r\n[% endcapture %]\r\n\r\n<script");
            
            WriteLiteral(" type=\"text/javascript\"");
            
            WriteLiteral(">\r\n    var jalnotec = jalnotec || {};\r\n    jalnotec.navAdjustments = [];\r\n</script>\r\n" +
                    "\r\n<div");
            
            WriteLiteral(" ng-controller=\"TopNavController as vm\"");
            
            WriteLiteral(" class=\"top-nav-container\"");
            
            WriteLiteral(" ng-cloak");
            
            WriteLiteral(" \r\n     dashboard-url=\"[% urlForPage \'MyAccountPage\' %]\"");
            
            WriteLiteral("\r\n     vmi-dashboard-url=\"[% urlForPage \'VmiDashboardPage\' %]\"");
            
            WriteLiteral("\r\n     home-page-url=\"[% urlForPage \'HomePage\' %]\"");
            
            WriteLiteral("\r\n     cart-page-url=\"[% urlForPage \'CartPage\' %]\"");
            
            WriteLiteral(">\r\n    <input");
            
            WriteLiteral(" type=\"hidden\"");
            
            WriteLiteral(" id=\"tst_currentLanguage\"");
            
            WriteLiteral(" value=\"{{::vm.session.language.id}}\"");
            
            WriteLiteral(" />\r\n    <div");
            
            WriteLiteral(" ng-if=\"vm.session.hasRfqUpdates\"");
            
            WriteLiteral(" ng-cloak>\r\n        <div");
            
            WriteLiteral(" class=\"head-msg\"");
            
            WriteLiteral(">\r\n            <span>\r\n                [% translate \'You have new quote informat" +
                    "ion.\' %]\r\n                <a");
            
            WriteLiteral(" ng-href=\"{{::vm.dashboardUrl}}\"");
            
            WriteLiteral(">[% translate \'View My Dashboard\' %]</a>\r\n            </span>\r\n            " +
                    "<a");
            
            WriteLiteral(" class=\"close-msg braretia-closemsg\"");
            
            WriteLiteral(" ng-click=\"vm.closeQuoteInformation()\"");
            
            WriteLiteral(">×</a>\r\n        </div>\r\n    </div>\r\n\r\n    <div");
            
            WriteLiteral(" class=\"top-content\"");
            
            WriteLiteral(">\r\n        [% zone \'Top\' %]\r\n    </div>\r\n\r\n    <div");
            
            WriteLiteral(" role=\"top-panel\"");
            
            WriteLiteral(">\r\n        <div");
            
            WriteLiteral(" class=\"top-slide\"");
            
            WriteLiteral(">\r\n            <div");
            
            WriteLiteral(" id=\"searchPanel\"");
            
            WriteLiteral(">\r\n                <braretia-product-search");
            
            WriteLiteral(" id=\"narrowSearch\"");
            
            WriteLiteral(" search-path=\"[[Model.Drop.SearchPath]]\"");
            
            WriteLiteral("></braretia-product-search>\r\n            </div>\r\n            <div");
            
            WriteLiteral(" id=\"userPanel\"");
            
            WriteLiteral(">\r\n                <form>\r\n                    <div");
            
            WriteLiteral(" class=\"row collapse\"");
            
            WriteLiteral(" ng-show=\"::((vm.session.isAuthenticated || vm.session.rememberMe) && !vm.s" +
                    "ession.isGuest)\"");
            
            WriteLiteral(">\r\n                        <div");
            
            WriteLiteral(" class=\"small-12 columns right\"");
            
            WriteLiteral(">\r\n                            <div");
            
            WriteLiteral(" class=\"inf-cust\"");
            
            WriteLiteral(">\r\n                                <span");
            
            WriteLiteral(" class=\"inf-label\"");
            
            WriteLiteral(">[% translate \'Customer #\' %]:</span>\r\n                                <spa" +
                    "n");
            
            WriteLiteral(" class=\"inf-value\"");
            
            WriteLiteral(" id=\"tst_userNav_customerNumber\"");
            
            WriteLiteral(" ng-bind=\"::vm.session.billTo.customerNumber\"");
            
            WriteLiteral("></span>\r\n                            </div>\r\n                            <div" +
                    "");
            
            WriteLiteral(" class=\"inf-ship\"");
            
            WriteLiteral(">\r\n                                <span");
            
            WriteLiteral(" class=\"inf-label\"");
            
            WriteLiteral(">[% translate \'Ship To\' %]:</span>\r\n                                <span");
            
            WriteLiteral(" class=\"inf-value\"");
            
            WriteLiteral(">\r\n                                    <span");
            
            WriteLiteral(" id=\"tst_userNav_shipToCompanyName\"");
            
            WriteLiteral(" ng-bind=\"vm.session.shipTo.companyName\"");
            
            WriteLiteral("></span>\r\n                                    <span");
            
            WriteLiteral(" id=\"tst_userNav_shipToName\"");
            
            WriteLiteral(" ng-cloak");
            
            WriteLiteral(" ng-if=\"vm.session.shipTo.lastName || vm.session.shipTo.firstName\"");
            
            WriteLiteral(">\r\n                                        {{vm.session.shipTo.lastName}} {{" +
                    "vm.session.shipTo.firstName}},\r\n                                    </span>\r\n   " +
                    "                                 <span");
            
            WriteLiteral(" ng-bind=\"vm.session.shipTo.fullAddress\"");
            
            WriteLiteral("></span>\r\n                                </span>\r\n                          " +
                    "  </div>\r\n                            <a");
            
            WriteLiteral(" ng-if=\"::vm.session.displayChangeCustomerLink\"");
            
            WriteLiteral(" href=\"[% urlForPage \'ChangeCustomerPage\' %]\"");
            
            WriteLiteral(" id=\"tst_header_changeCustomer\"");
            
            WriteLiteral(" class=\"btn primary btn-change-custship\"");
            
            WriteLiteral(">\r\n                                [% translate \'Change Customer/Ship To\' %]" +
                    "\r\n                            </a>\r\n                        </div>\r\n              " +
                    "          <div");
            
            WriteLiteral(" class=\"small-12 medium-12 large-12 columns int-settings\"");
            
            WriteLiteral(" ng-show=\"vm.languages.length > 1 || vm.currencies.length > 1\"");
            
            WriteLiteral(">\r\n                            <button");
            
            WriteLiteral(" class=\"btn tertiary isettings\"");
            
            WriteLiteral(">\r\n                                <span");
            
            WriteLiteral(" class=\"flag-ind\"");
            
            WriteLiteral(" ng-if=\"vm.languages.length > 1 && vm.session.language && vm.session.language" +
                    ".imageFilePath\"");
            
            WriteLiteral(">\r\n                                    <img ng-cloak");
            
            WriteLiteral(" ng-src=\"{{::vm.session.language.imageFilePath}}\"");
            
            WriteLiteral(" alt=\"{{::vm.session.language.description}}\"");
            
            WriteLiteral(" />\r\n                                </span>\r\n                                <span");
            
            WriteLiteral(" class=\"language-code\"");
            
            WriteLiteral(" ng-if=\"vm.languages.length > 1 && vm.session.language && !vm.session.langua" +
                    "ge.imageFilePath\"");
            
            WriteLiteral(" ng-bind=\"::vm.session.language.languageCode\"");
            
            WriteLiteral("></span>\r\n                                <span");
            
            WriteLiteral(" class=\"currency-symbol\"");
            
            WriteLiteral(" ng-if=\"vm.currencies.length > 1 && vm.session.currency\"");
            
            WriteLiteral(" ng-bind=\"::vm.session.currency.currencySymbol\"");
            
            WriteLiteral("></span>\r\n                                <span>[% translate \'International Set" +
                    "tings\' %]</span>\r\n                            </button>\r\n                        " +
                    "</div>\r\n\r\n                        <div");
            
            WriteLiteral(" class=\"small-12 columns user-info\"");
            
            WriteLiteral(">\r\n                            <div");
            
            WriteLiteral(" class=\"user-button\"");
            
            WriteLiteral(">\r\n                                <i");
            
            WriteLiteral(" class=\"social foundicon-torso\"");
            
            WriteLiteral("></i>\r\n                                <span");
            
            WriteLiteral(" class=\"cust-name\"");
            
            WriteLiteral(" ng-bind=\"vm.session.userLabel\"");
            
            WriteLiteral("></span>\r\n                                <span");
            
            WriteLiteral(" class=\"user-role\"");
            
            WriteLiteral(" ng-if=\"::(vm.session.userRolesTranslated || vm.session.userRoles)\"");
            
            WriteLiteral(" ng-bind=\"::(\'(\' + (vm.session.userRolesTranslated || vm.session.userRoles) +" +
                    " \')\')\"");
            
            WriteLiteral("></span>\r\n                            </div>\r\n                            [[Sig" +
                    "nOutLink]]\r\n                        </div>\r\n                    </div>\r\n        " +
                    "        </form>\r\n            </div>\r\n            <div");
            
            WriteLiteral(" id=\"isettingsPanel\"");
            
            WriteLiteral(">\r\n                <form>\r\n                    <div");
            
            WriteLiteral(" class=\"row collapse\"");
            
            WriteLiteral(">\r\n                        <div");
            
            WriteLiteral(" class=\"small-12 medium-6 large-6 columns isettings-multilang\"");
            
            WriteLiteral(" ng-if=\"vm.languages.length > 1\"");
            
            WriteLiteral(">\r\n                            <label>\r\n                                <img " +
                    "ng-cloak");
            
            WriteLiteral(" ng-if=\"::vm.session.language.imageFilePath\"");
            
            WriteLiteral(" ng-src=\"{{::vm.session.language.imageFilePath}}\"");
            
            WriteLiteral(" alt=\"{{::vm.session.language.description}}\"");
            
            WriteLiteral("/>\r\n                                <span");
            
            WriteLiteral(" class=\"currency-symbol\"");
            
            WriteLiteral(" ng-if=\"::!vm.session.language.imageFilePath\"");
            
            WriteLiteral(" ng-bind=\"::vm.session.language.languageCode\"");
            
            WriteLiteral("></span>\r\n                            </label>\r\n                            <sel" +
                    "ect");
            
            WriteLiteral(" id=\"currentLanguage\"");
            
            WriteLiteral("\r\n                                    ng-model=\"vm.session.language\"");
            
            WriteLiteral("\r\n                                    ng-options=\"language.description for" +
                    " language in vm.languages\"");
            
            WriteLiteral("\r\n                                    ng-change=\"vm.setLanguage()\"");
            
            WriteLiteral(">\r\n                            </select>\r\n                        </div>\r\n    " +
                    "                    <div");
            
            WriteLiteral(" class=\"small-12 medium-6 large-6 columns isettings-currency\"");
            
            WriteLiteral(" ng-if=\"vm.currencies.length > 1\"");
            
            WriteLiteral(">\r\n                            <label>\r\n                                <span");
            
            WriteLiteral(" class=\"currency-symbol\"");
            
            WriteLiteral(" ng-if=\"::vm.session.currency\"");
            
            WriteLiteral(" ng-bind=\"::vm.session.currency.currencySymbol\"");
            
            WriteLiteral("></span>\r\n                            </label>\r\n                            <sel" +
                    "ect");
            
            WriteLiteral(" id=\"currentCurrency\"");
            
            WriteLiteral("\r\n                                    ng-model=\"vm.session.currency\"");
            
            WriteLiteral("\r\n                                    ng-options=\"currency.description for" +
                    " currency in vm.currencies\"");
            
            WriteLiteral("\r\n                                    ng-change=\"vm.setCurrency(null)\"");
            
            WriteLiteral(">\r\n                            </select>\r\n                        </div>\r\n    " +
                    "                    <div");
            
            WriteLiteral(" class=\"ui-lock small-12 columns right isettings-buttons\"");
            
            WriteLiteral(">\r\n                            <button");
            
            WriteLiteral(" class=\"user-button btn secondary isettings-cancel\"");
            
            WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                        </div>\r\n        " +
                    "            </div>\r\n                </form>\r\n            </div>\r\n        </div>\r\n " +
                    "   </div>\r\n\r\n    <nav");
            
            WriteLiteral(" role=\"secondary-nav\"");
            
            WriteLiteral(">\r\n        <div");
            
            WriteLiteral(" class=\"row\"");
            
            WriteLiteral(">\r\n            <ul");
            
            WriteLiteral(" role=\"user-nav\"");
            
            WriteLiteral(" id=\"tst_userNav\"");
            
            WriteLiteral(">\r\n                <li");
            
            WriteLiteral(" role=\"sign-in\"");
            
            WriteLiteral(" ng-cloak");
            
            WriteLiteral(" ng-show=\"::(vm.session && (!vm.session.isAuthenticated && !vm.session.remem" +
                    "berMe || vm.session.isGuest))\"");
            
            WriteLiteral(">\r\n                    <a");
            
            WriteLiteral(" href=\"[% urlForPage \'SignInPage\' %]\"");
            
            WriteLiteral(" braretia-redirect-to-sign-in");
            
            WriteLiteral(" return-to-url=\"true\"");
            
            WriteLiteral(" class=\"btn sign-in fastClick tst_header_signInButton\"");
            
            WriteLiteral("><span>[% translate \'Sign In\' %]</span></a>\r\n                </li>\r\n            " +
                    "    <li");
            
            WriteLiteral(" role=\"user-options\"");
            
            WriteLiteral(" ng-show=\"::((vm.session.isAuthenticated || vm.session.rememberMe) && !vm.ses" +
                    "sion.isGuest)\"");
            
            WriteLiteral(">\r\n                    <a");
            
            WriteLiteral(" href=\"#\"");
            
            WriteLiteral(" class=\"user-button fastClick\"");
            
            WriteLiteral(" id=\"tst_userNav_userName_button\"");
            
            WriteLiteral(">\r\n                        <i ng-cloak");
            
            WriteLiteral(" class=\"social foundicon-torso\"");
            
            WriteLiteral("></i>\r\n                        <span");
            
            WriteLiteral(" class=\"cust-name\"");
            
            WriteLiteral(" ng-bind=\"vm.session.userLabel\"");
            
            WriteLiteral("></span>\r\n                        <span");
            
            WriteLiteral(" class=\"user-role\"");
            
            WriteLiteral(" ng-if=\"::(vm.session.userRolesTranslated || vm.session.userRoles)\"");
            
            WriteLiteral(" ng-bind=\"::(\'(\' + (vm.session.userRolesTranslated || vm.session.userRoles) +" +
                    " \')\')\"");
            
            WriteLiteral("></span>\r\n                    </a>\r\n                    <a");
            
            WriteLiteral(" class=\"ex fastClick\"");
            
            WriteLiteral("><i");
            
            WriteLiteral(" class=\"foundicon-remove\"");
            
            WriteLiteral("></i></a>\r\n                </li>\r\n                <li");
            
            WriteLiteral(" role=\"fulfillment-method\"");
            
            WriteLiteral(" id=\"tst_fulfillmentMethod\"");
            
            WriteLiteral(" ng-if=\"vm.accountSettings.enableWarehousePickup && vm.session\"");
            
            WriteLiteral(">\r\n                    <a");
            
            WriteLiteral(" href=\"\"");
            
            WriteLiteral(" id=\"tst_header_fulfillmentMethodLink\"");
            
            WriteLiteral(" class=\"fulfillment-method\"");
            
            WriteLiteral(" ng-click=\"vm.openDeliveryMethodPopup()\"");
            
            WriteLiteral(">\r\n                        <i");
            
            WriteLiteral(" class=\"foundicon-location\"");
            
            WriteLiteral("></i>\r\n                        [[DeliveryLabel]]\r\n                    </a>\r\n   " +
                    "             </li>\r\n                <li");
            
            WriteLiteral(" role=\"isettings-btn\"");
            
            WriteLiteral(" ng-show=\"vm.languages.length > 1 || vm.currencies.length > 1\"");
            
            WriteLiteral(">\r\n                    <button");
            
            WriteLiteral(" class=\"btn tertiary isettings fastClick\"");
            
            WriteLiteral(">\r\n                        <span");
            
            WriteLiteral(" class=\"flag-ind\"");
            
            WriteLiteral(" ng-if=\"vm.languages.length > 1 && vm.session.language && vm.session.language" +
                    ".imageFilePath\"");
            
            WriteLiteral(">\r\n                            <img ng-cloak");
            
            WriteLiteral(" ng-src=\"{{::vm.session.language.imageFilePath}}\"");
            
            WriteLiteral(" alt=\"{{::vm.session.language.description}}\"");
            
            WriteLiteral(" />\r\n                        </span>\r\n                        <span");
            
            WriteLiteral(" class=\"language-code\"");
            
            WriteLiteral(" ng-if=\"vm.languages.length > 1 && vm.session.language && !vm.session.langua" +
                    "ge.imageFilePath\"");
            
            WriteLiteral(" ng-bind=\"::vm.session.language.languageCode\"");
            
            WriteLiteral("></span>\r\n                        <span");
            
            WriteLiteral(" class=\"currency-symbol\"");
            
            WriteLiteral(" ng-if=\"vm.currencies.length > 1 && vm.session.currency\"");
            
            WriteLiteral(" ng-bind=\"::vm.session.currency.currencySymbol\"");
            
            WriteLiteral("></span>\r\n                    </button>\r\n                    <button");
            
            WriteLiteral(" class=\"ex fastClick\"");
            
            WriteLiteral("><i");
            
            WriteLiteral(" class=\"foundicon-remove\"");
            
            WriteLiteral("></i></button>\r\n                </li>\r\n                <li");
            
            WriteLiteral(" role=\"sign-out\"");
            
            WriteLiteral(" id=\"tst_header_signOutButton\"");
            
            WriteLiteral(" ng-cloak");
            
            WriteLiteral(" ng-show=\"::((vm.session.isAuthenticated || vm.session.rememberMe) && !vm.ses" +
                    "sion.isGuest)\"");
            
            WriteLiteral(">\r\n                    [[SignOutLink]]\r\n                </li>\r\n                <li");
            
            WriteLiteral(" role=\"multi-lang\"");
            
            WriteLiteral(" ng-if=\"vm.languages.length > 1\"");
            
            WriteLiteral(" id=\"tst_languageMenu\"");
            
            WriteLiteral(">\r\n                    <div");
            
            WriteLiteral(" class=\"sn-lang\"");
            
            WriteLiteral(">\r\n                        <ul>\r\n                            <li");
            
            WriteLiteral(" class=\"has-sub\"");
            
            WriteLiteral(">\r\n                                <a");
            
            WriteLiteral(" href=\"#\"");
            
            WriteLiteral(">\r\n                                    <img ng-cloak");
            
            WriteLiteral(" ng-if=\"::vm.session.language.imageFilePath\"");
            
            WriteLiteral(" ng-src=\"{{::vm.session.language.imageFilePath}}\"");
            
            WriteLiteral("\r\n                                         alt=\"{{::vm.session.language.desc" +
                    "ription}}\"");
            
            WriteLiteral(" />\r\n                                    <span");
            
            WriteLiteral(" ng-bind=\"::vm.session.language.description\"");
            
            WriteLiteral("></span>\r\n                                </a>\r\n                                <ul>" +
                    "\r\n                                    <li");
            
            WriteLiteral(" ng-repeat=\"language in vm.languages\"");
            
            WriteLiteral(" ng-class=\"{\'lang-current\': language.id === vm.session.language.id}\"");
            
            WriteLiteral(">\r\n                                        <a");
            
            WriteLiteral(" href=\"\"");
            
            WriteLiteral(" ng-click=\"vm.setLanguage(language.id)\"");
            
            WriteLiteral(" id=\"tst_languageMenu_{{language.id}}\"");
            
            WriteLiteral(">\r\n                                            <img ng-cloak");
            
            WriteLiteral(" ng-if=\"::language.imageFilePath\"");
            
            WriteLiteral(" ng-src=\"{{::language.imageFilePath}}\"");
            
            WriteLiteral(" alt=\"{{::language.description}}\"");
            
            WriteLiteral(" />\r\n                                            <span");
            
            WriteLiteral(" ng-bind=\"::language.description\"");
            
            WriteLiteral("></span>\r\n                                        </a>\r\n                        " +
                    "            </li>\r\n                                </ul>\r\n                         " +
                    "   </li>\r\n                        </ul>\r\n                    </div>\r\n            " +
                    "    </li>\r\n                <li");
            
            WriteLiteral(" role=\"currency\"");
            
            WriteLiteral(" ng-if=\"vm.currencies.length > 1\"");
            
            WriteLiteral(" id=\"tst_currencyMenu\"");
            
            WriteLiteral(">\r\n                    <div");
            
            WriteLiteral(" class=\"sn-currency\"");
            
            WriteLiteral(">\r\n                        <ul>\r\n                            <li");
            
            WriteLiteral(" class=\"has-sub\"");
            
            WriteLiteral(">\r\n                                <a");
            
            WriteLiteral(" id=\"tst_header_currentCurrency\"");
            
            WriteLiteral(" href=\"#\"");
            
            WriteLiteral(">\r\n                                    <span");
            
            WriteLiteral(" class=\"currency-symbol\"");
            
            WriteLiteral(" ng-bind=\"::vm.session.currency.currencySymbol\"");
            
            WriteLiteral("></span>\r\n                                    <span");
            
            WriteLiteral(" class=\"currency-label\"");
            
            WriteLiteral(" ng-bind=\"::vm.session.currency.description\"");
            
            WriteLiteral("></span>\r\n                                </a>\r\n                                <ul>\r" +
                    "\n                                    <li");
            
            WriteLiteral(" ng-repeat=\"currency in vm.currencies\"");
            
            WriteLiteral(" ng-class=\"{\'currency-current\': currency.id === vm.session.currency.id}\"");
            
            WriteLiteral(">\r\n                                        <a");
            
            WriteLiteral(" href=\"\"");
            
            WriteLiteral(" ng-click=\"vm.setCurrency(currency.id)\"");
            
            WriteLiteral(" id=\"tst_currencyMenu_{{currency.id}}\"");
            
            WriteLiteral(">\r\n                                            <span");
            
            WriteLiteral(" class=\"currency-symbol\"");
            
            WriteLiteral(" ng-bind=\"::currency.currencySymbol\"");
            
            WriteLiteral("></span>\r\n                                            <span");
            
            WriteLiteral(" class=\"currency-label\"");
            
            WriteLiteral(" ng-bind=\"::currency.description\"");
            
            WriteLiteral("></span>\r\n                                        </a>\r\n                        " +
                    "            </li>\r\n                                </ul>\r\n                            </l" +
                    "i>\r\n                        </ul>\r\n                    </div>\r\n                " +
                    "</li>\r\n                <li");
            
            WriteLiteral(" role=\"mode-switch\"");
            
            WriteLiteral(" ng-cloak");
            
            WriteLiteral(" ng-show=\"::(vm.displayModeSwitch)\"");
            
            WriteLiteral(">\r\n                    <div");
            
            WriteLiteral(" class=\"sn-mode\"");
            
            WriteLiteral(">\r\n                        <ul>\r\n                            <li");
            
            WriteLiteral(" class=\"has-sub\"");
            
            WriteLiteral(">\r\n                                <a");
            
            WriteLiteral(" href=\"#\"");
            
            WriteLiteral(">\r\n                                    <span");
            
            WriteLiteral(" class=\"mode-desc\"");
            
            WriteLiteral(">{{::(vm.currentNavigationMode === \'Vmi\' ? \'[% translate \'Vendor Managed Inv" +
                    "entory\' %]\' : \'[% translate \'Storefront\' %]\')}}</span>\r\n                        " +
                    "        </a>\r\n                                <ul>\r\n                               " +
                    "     <li");
            
            WriteLiteral(" ng-class=\"{\'mode-current\': vm.currentNavigationMode === \'Storefront\'}\"");
            
            WriteLiteral(">\r\n                                        <a");
            
            WriteLiteral(" href=\"\"");
            
            WriteLiteral(" ng-click=\"vm.cartRequestInProcess || vm.setMode(\'Storefront\')\"");
            
            WriteLiteral(">\r\n                                            <span");
            
            WriteLiteral(" class=\"mode-desc\"");
            
            WriteLiteral(">[% translate \'Storefront\' %]</span>\r\n                                      " +
                    "  </a>\r\n                                    </li>\r\n                                 " +
                    "   <li");
            
            WriteLiteral(" ng-class=\"{\'mode-current\': vm.currentNavigationMode === \'Vmi\'}\"");
            
            WriteLiteral(">\r\n                                        <a");
            
            WriteLiteral(" href=\"\"");
            
            WriteLiteral(" ng-click=\"vm.cartRequestInProcess || vm.setMode(\'Vmi\')\"");
            
            WriteLiteral(">\r\n                                            <span");
            
            WriteLiteral(" class=\"mode-desc\"");
            
            WriteLiteral(">[% translate \'Vendor Managed Inventory\' %]</span>\r\n                            " +
                    "            </a>\r\n                                    </li>\r\n                           " +
                    "     </ul>\r\n                            </li>\r\n                        </ul>\r\n " +
                    "                   </div>\r\n                </li>\r\n            </ul>\r\n            " +
                    "<ul");
            
            WriteLiteral(" role=\"search\"");
            
            WriteLiteral(">\r\n                <li");
            
            WriteLiteral(" class=\"search-button\"");
            
            WriteLiteral(">\r\n                    <a");
            
            WriteLiteral(" class=\"search fastClick\"");
            
            WriteLiteral(" id=\"searchButton\"");
            
            WriteLiteral(" href=\"#search\"");
            
            WriteLiteral("><i");
            
            WriteLiteral(" class=\"foundicon-search\"");
            
            WriteLiteral("></i><span>[% translate \'Search\' %]</span></a>\r\n                    <a");
            
            WriteLiteral(" class=\"ex fastClick\"");
            
            WriteLiteral("><i");
            
            WriteLiteral(" class=\"foundicon-remove\"");
            
            WriteLiteral("></i></a>\r\n                </li>\r\n            </ul>\r\n        </div>\r\n    </na" +
                    "v>\r\n</div>\r\n\r\n<header");
            
            WriteLiteral(" id=\"header\"");
            
            WriteLiteral(" role=\"masthead\"");
            
            WriteLiteral(" class=\"use-fastclick sign-in cms-rearrangeable\"");
            
            WriteLiteral(" ng-controller=\"HeaderController as vm\"");
            
            WriteLiteral(">\r\n    <div");
            
            WriteLiteral(" class=\"head-row\"");
            
            WriteLiteral(">\r\n        <div");
            
            WriteLiteral(" class=\"row logo-row small-12 columns\"");
            
            WriteLiteral(">\r\n            <div");
            
            WriteLiteral(" class=\"clearfix\"");
            
            WriteLiteral(">\r\n                <div");
            
            WriteLiteral(" class=\"header-zone lft\"");
            
            WriteLiteral(">\r\n                    [% zone \'Left\' %]\r\n                </div>\r\n            " +
                    "    <div");
            
            WriteLiteral(" class=\"header-zone rt\"");
            
            WriteLiteral(">\r\n                    [% zone \'Right\' %]\r\n                </div>\r\n           " +
                    "     <braretia-product-search");
            
            WriteLiteral(" id=\"wideSearch\"");
            
            WriteLiteral(" search-path=\"[[Model.Drop.SearchPath]]\"");
            
            WriteLiteral("></braretia-product-search>\r\n            </div>\r\n        </div>\r\n        <div");
            
            WriteLiteral(" class=\"braretia-nav-bar\"");
            
            WriteLiteral(">\r\n            <div");
            
            WriteLiteral(" class=\"braretia-nav-wrap\"");
            
            WriteLiteral(">\r\n                <label");
            
            WriteLiteral(" for=\"main-nav-check\"");
            
            WriteLiteral(" class=\"toggle burger\"");
            
            WriteLiteral(" onclick=\"jalnotec.nav.activatePanel()\"");
            
            WriteLiteral(" title=\"Menu\"");
            
            WriteLiteral(">&#9776;</label>\r\n                [% if Model.Drop.DisplayCart -%]\r\n       " +
                    "             <div");
            
            WriteLiteral(" class=\"cart-button\"");
            
            WriteLiteral(">\r\n                        <a");
            
            WriteLiteral(" id=\"tst_cartLink\"");
            
            WriteLiteral(" class=\"cart-link\"");
            
            WriteLiteral(" href=\"[% urlForPage \'CartPage\' %]\"");
            
            WriteLiteral("><span");
            
            WriteLiteral(" ng-bind=\"vm.cart.totalCountDisplay\"");
            
            WriteLiteral("></span></a>\r\n                    </div>\r\n                [% endif -%]\r\n       " +
                    "     </div>\r\n        </div>\r\n    </div>\r\n    <div");
            
            WriteLiteral(" class=\"ui-lock\"");
            
            WriteLiteral("></div>\r\n</header>\r\n<div");
            
            WriteLiteral(" class=\"ui-lock\"");
            
            WriteLiteral("></div>\r\n\r\n<div");
            
            WriteLiteral(" class=\"container nav-container\"");
            
            WriteLiteral(">\r\n    <div");
            
            WriteLiteral(" id=\"wideNav\"");
            
            WriteLiteral(">\r\n        <input");
            
            WriteLiteral(" type=\"checkbox\"");
            
            WriteLiteral(" name=\"nav\"");
            
            WriteLiteral(" id=\"main-nav-check\"");
            
            WriteLiteral("/>\r\n        <!-- Remove the class \'prevent-li-below-window\' to stop jalnotec.na" +
                    "v.js from modifying position of sub ULs -->\r\n        <div");
            
            WriteLiteral(" class=\"braretia-primary-nav prevent-li-below-window\"");
            
            WriteLiteral(">\r\n            <div");
            
            WriteLiteral(" class=\"mode-switch\"");
            
            WriteLiteral(" ng-controller=\"TopNavController as vm\"");
            
            WriteLiteral(" ng-show=\"::(vm.displayModeSwitch)\"");
            
            WriteLiteral(" dashboard-url=\"[% urlForPage \'MyAccountPage\' %]\"");
            
            WriteLiteral(" vmi-dashboard-url=\"[% urlForPage \'VmiDashboardPage\' %]\"");
            
            WriteLiteral(" home-page-url=\"[% urlForPage \'HomePage\' %]\"");
            
            WriteLiteral(" cart-page-url=\"[% urlForPage \'CartPage\' %]\"");
            
            WriteLiteral(">\r\n                <span");
            
            WriteLiteral(" class=\"nav-item-container\"");
            
            WriteLiteral(">\r\n                    <a");
            
            WriteLiteral(" href=\"javascript:void(0)\"");
            
            WriteLiteral(" onclick=\"$(this).next().click(); return false;\"");
            
            WriteLiteral(">\r\n                        {{::(vm.currentNavigationMode === \'Vmi\' ? \'[% transl" +
                    "ate \'Vendor Managed Inventory\' %]\' : \'[% translate \'Storefront\' %]\')}}\r\n         " +
                    "           </a>\r\n                    <label");
            
            WriteLiteral(" for=\"nav-mode\"");
            
            WriteLiteral(" class=\"toggle-sub\"");
            
            WriteLiteral(" onclick=\"jalnotec.nav.goToModeSwitchSubnav()\"");
            
            WriteLiteral(">&#9658;</label>\r\n                </span>\r\n                <input");
            
            WriteLiteral(" type=\"checkbox\"");
            
            WriteLiteral(" name=\"nav\"");
            
            WriteLiteral(" id=\"nav-mode\"");
            
            WriteLiteral(" class=\"subnav-check\"");
            
            WriteLiteral("/>\r\n                <ul");
            
            WriteLiteral(" class=\"subnav sub-tier-panel\"");
            
            WriteLiteral(">\r\n                    <li");
            
            WriteLiteral(" ng-click=\"vm.setMode(\'Storefront\')\"");
            
            WriteLiteral(" onclick=\"jalnotec.nav.hideMenu();\"");
            
            WriteLiteral(" class=\"sub-heading\"");
            
            WriteLiteral(">[% translate \'Storefront\' %]</li>\r\n                    <li");
            
            WriteLiteral(" ng-click=\"vm.setMode(\'Vmi\')\"");
            
            WriteLiteral(" onclick=\"jalnotec.nav.hideMenu();\"");
            
            WriteLiteral(" class=\"sub-heading\"");
            
            WriteLiteral(">[% translate \'Vendor Managed Inventory\' %]</li>\r\n                </ul>\r\n       " +
                    "     </div>\r\n            [% navigationMenu %]\r\n            <div");
            
            WriteLiteral(" class=\"braretia-primary-nav-top\"");
            
            WriteLiteral(">\r\n                <!-- To Do 3.7.1 - change navigation back function to" +
                    " use below label element -->\r\n                <label");
            
            WriteLiteral(" class=\"toggle braretia-primary-nav-back braretia-hidden\"");
            
            WriteLiteral(" onclick=\"jalnotec.nav.goBack()\"");
            
            WriteLiteral(" title=\"Back\"");
            
            WriteLiteral(">&#9668;</label>\r\n                <label");
            
            WriteLiteral(" class=\"toggle close-all\"");
            
            WriteLiteral(" onclick=\"jalnotec.nav.uncheckBoxes(\'nav\')\"");
            
            WriteLiteral(">&times;</label>\r\n            </div>\r\n        </div>\r\n    </div>\r\n</div>\r\n\r\n<s" +
                    "cript");
            
            WriteLiteral(" type=\"text/ng-template\"");
            
            WriteLiteral(" id=\"header_productSearch\"");
            
            WriteLiteral(">\r\n    <div class=\"search-container\">\r\n        <form>\r\n            <div class=" +
                    "\"search-input\">\r\n                <label for=\"criteria\">[% translate \'Search\' %]<" +
                    "/label>\r\n\r\n                <input ng-model=\"vm.criteria\" type=\"text\" class=\"is" +
                    "c-searchAutoComplete tst_header_searchInput\"\r\n                       ng-init=\"vm" +
                    ".autocompleteOptions.placeholder = \'[% translate \'Enter keyword or item #\' EscapeSi" +
                    "ngleQuotes %]\';\r\n                            vm.translations = [\r\n               " +
                    "                 {key: \'category\', text: \'[% translate \'Categories\' EscapeSingleQu" +
                    "otes %]\'},\r\n                                {key: \'content\', text: \'[% translate \'Co" +
                    "ntent\' EscapeSingleQuotes %]\'},\r\n                                {key: \'product\',"+
                    " text: \'[% translate \'Products\' EscapeSingleQuotes %]\'},\r\n                       " +
                    "         {key: \'brand\', text: \'[% translate \'Brands\' EscapeSingleQuotes %]\'},\r\n   " +
                    "                             {key: \'manufacturerItemNumber\', text: \'[% translate \'M" +
                    "FG #\' EscapeSingleQuotes %]\'},\r\n                                {key: \'partNumber\',"+
                    " text: \'[% translate \'Part #\' EscapeSingleQuotes %]\'},\r\n                            " +
                    "    {key: \'customerPartNumber\', text: \'[% translate \'My Part #\' EscapeSingleQuotes" +
                    " %]\'}]\"\r\n                       kendo-auto-complete\r\n                       k-optio" +
                    "ns=\"vm.autocompleteOptions\"\r\n                       braretia-enter=\"vm.onEnter()\"\r\n     " +
                    "                  name=\"criteria\"\r\n                       ng-blur=\"vm.startAutocomp" +
                    "lete()\"\r\n                       onfocus=\"$(this).data(\'kendoAutoComplete\').search(" +
                    ")\">\r\n            </div>\r\n            <div class=\"search-history\">\r\n               " +
                    " <div class=\"search-history-label\"><span>[% translate \'Search History\' %]</span></div" +
                    ">\r\n                <div class=\"clear-search-history\"><a href=\"#\" ng-click=\"vm.clear" +
                    "SearchHistory()\">[% translate \'Clear Search History\' %]</a></div>\r\n            </di" +
                    "v>\r\n            <div class=\"search-button\">\r\n                <button class=\"btn pri" +
                    "mary fastClick\" ng-click=\"vm.search()\">[% translate \'Go\' %]</button>\r\n            " +
                    "</div>\r\n        </form>\r\n    </div>\r\n</script>");
            
        }
    }
}
#pragma warning restore 1591
