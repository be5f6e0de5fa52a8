#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.IO;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using Jalnotec.WebFramework.Mvc;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Areas/Admin/Views/ValidationTool/ProductRestrictions.cshtml")]
    public class _Areas_Admin_Views_ValidationTool_ProductRestrictions_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Areas_Admin_Views_ValidationTool_ProductRestrictions_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<div id=\"productRestrictions\" ng-controller=\"ProductRestrictionsValidationToolContro" +
"ller as vm\">\r\n    <div class=\"title-bar\">\r\n        <h1 class=\"title left\">");

                                          Write(TS.Invoke("Validation Tool"));

WriteLiteral("</h1>\r\n    </div>\r\n    <div class=\"title-bar\">\r\n        <div class=\"instruction" +
"s\">\r\n            <span>");

             Write(TS.Invoke("Check if a product is shown or hidden for a customer, and if restriction groups are affecting it"));

WriteLiteral(".</span>\r\n        </div>\r\n    </div>\r\n    <div class=\"grid-block vertical\">\r" +
"\n        <form name=\"vm.validationForm\">\r\n            <div class=\"grid-block columns " +
"form-content restriction-group-validation-tool\">\r\n                <div class=" +
"\"selectors\">\r\n                    <div class=\"website-selector\">\r\n              " +
"          <label>\r\n");

WriteLiteral("                            ");

                       Write(TS.Invoke("Website"));

WriteLiteral(":\r\n                        </label>\r\n                        <isa-websi" +
"te-dropdown on-change=\"vm.websiteChanged(websiteId, displayName)\"\r\n           " +
"                                   allow-empty-selection=\"false\"\r\n              " +
"                                initial-website-id=\"vm.currentSettings.websi" +
"teId\"></isa-website-dropdown>\r\n                    </div>\r\n                    <d" +
"iv class=\"customer-selector\">\r\n                        <label>\r\n");

WriteLiteral("                            ");

                       Write(TS.Invoke("Customer"));

WriteLiteral(":\r\n                        </label>\r\n                        <isa-dropdown" +
" angular-controller=\"LookupDropdownController\"\r\n                              " +
"        id=\"customerId\"\r\n                                      class=\"loo" +
"kup-dropdown\"\r\n                                      pluralized-entity-name=\"c" +
"ustomers\"\r\n                                      placeholder=\"Search by Custom" +
"er Number or Company Name\"\r\n                                      selected-v" +
"alue=\"vm.currentSettings.customerId\"\r\n                                      ng" +
"-model=\"vm.currentSettings.customerId\"\r\n                                     " +
" required=\"true\"\r\n                                      data-test-selector" +
"=\"tst_productRestrictions_customer\"></isa-dropdown>\r\n                    </div" +
">\r\n                    <div class=\"product-selector\">\r\n                     " +
"   <label>\r\n");

WriteLiteral("                            ");

                       Write(TS.Invoke("Product"));

WriteLiteral(":\r\n                        </label>\r\n                        <isa-dropdown" +
" angular-controller=\"LookupDropdownController\"\r\n                              " +
"        id=\"productId\"\r\n                                      class=\"loo" +
"kup-dropdown\"\r\n                                      pluralized-entity-name=\"p" +
"roducts\"\r\n                                      placeholder=\"Search by Produc" +
"t Number or Title\"\r\n                                      selected-v" +
"alue=\"vm.currentSettings.productId\"\r\n                                      ng" +
"-model=\"vm.currentSettings.productId\"\r\n                                     " +
" required=\"true\"\r\n                                      data-test-selector" +
"=\"tst_productRestrictions_product\"></isa-dropdown>\r\n                    </div" +
">\r\n                </div>\r\n                <div class=\"grid-block columns__colum" +
"n medium-2\">\r\n                    <span>\r\n                        <a class=\"button\"");

WriteLiteral(" data-test-selector=\"tst_productRestrictions_validateBtn\"");

WriteLiteral(" ng-disabled=\"vm.validationIsDisabled()\" ng-click=\"vm.checkProductRestrictions()" +
"\">");

                                                                                                                                                                                 Write(TS.Invoke("Validate"));

WriteLiteral("</a>\r\n                    </span>\r\n                </div>\r\n            </di" +
"v>\r\n        </form>\r\n\r\n        <div class=\"form-content\" ng-if=\"vm.matchedGroup" +
"s && vm.matchedGroups.length > 0 || vm.productDefaultVisibility\">\r\n            " +
"<p>\r\n");

                 var showUmlaut = TS.Invoke("Product #ProductName# is <span class=\"product-actual-visibility\">Shown</span> for Customer #Customer# on Website #Website#");
                var hide = TS.Invoke("Product #ProductName# is <span class=\"product-actual-visibility\">Hidden</span> for Customer #Customer# on Website #Website#");

WriteLiteral("\r\n                <span");

WriteAttribute("ng-bind-html", Tuple.Create(" ng-bind-html=\"", 3871), Tuple.Create("\"", 3925)
, Tuple.Create(Tuple.Create("", 3886), Tuple.Create("vm.getFormattedMessage(\'", 3886), true)
, Tuple.Create(Tuple.Create("", 3910), Tuple.Create<System.Object, System.Int32>(showUmlaut, 3910), false)
, Tuple.Create(Tuple.Create("", 3923), Tuple.Create("\')", 3923), true)
);

WriteLiteral(" ng-if=\"vm.actualVisibility === \'Show\'\"");

WriteLiteral("></span>\r\n                <span");

WriteAttribute("ng-bind-html", Tuple.Create(" ng-bind-html=\"", 3996), Tuple.Create("\"", 4051)
, Tuple.Create(Tuple.Create("", 4011), Tuple.Create("vm.getFormattedMessage(\'", 4011), true)
, Tuple.Create(Tuple.Create("", 4035), Tuple.Create<System.Object, System.Int32>(hide, 4035), false)
, Tuple.Create(Tuple.Create("", 4049), Tuple.Create("\')", 4049), true)
);

WriteLiteral(" ng-if=\"vm.actualVisibility != \'Show\'\"");

WriteLiteral("></span>\r\n\r\n            </p>\r\n            <ul>\r\n                <li>");

              Write(TS.Invoke("Restriction groups will override a product\'s default visibility"));

WriteLiteral(".</li>\r\n                <li>");

              Write(TS.Invoke("Restriction groups set as \'Hide\' will override groups set as \'Show\'"));

WriteLiteral(".</li>\r\n                <li>");

              Write(TS.Invoke("Restriction groups set as \'Show Only\' will override all other groups"));

WriteLiteral(".</li>\r\n            </ul>\r\n            <div class=\"grid-block\" st-table=\"vm.dis" +
"playMatchedGroups\" st-safe-src=\"vm.matchedGroups\">\r\n                <table class" +
"=\"table restriction-matched-groups\">\r\n                    <isa-table>\r\n          " +
"              <isa-table-header style=\"border-right: 0\">\r\n                     " +
"       <thead>\r\n                                <tr>\r\n                          " +
"          <th class=\"text-center column-edit\">\r\n                                " +
"        <div class=\"column-header\">");

                                                              Write(TS.Invoke("Edit"));

WriteLiteral("</div>\r\n                                    </th>\r\n                           " +
"         <th class=\"text-left\">\r\n                                        <div" +
" class=\"column-header\">");

                                                              Write(TS.Invoke("Restriction Group Name"));

WriteLiteral("</div>\r\n                                    </th>\r\n                          " +
"          <th class=\"text-left\">\r\n                                        <di" +
"v class=\"column-header\">");

                                                              Write(TS.Invoke("Description"));

WriteLiteral("</div>\r\n                                    </th>\r\n                            " +
"        <th class=\"text-left\">\r\n                                        <div c" +
"lass=\"column-header\">");

                                                              Write(TS.Invoke("Affect"));

WriteLiteral("</div>\r\n                                    </th>\r\n                                </tr>\r\n" +
"                            </thead>\r\n                        </isa-table-header>\r\n" +
"                        <isa-table-content>\r\n                            <tbody>\r\n" +
"                                <tr ng-repeat=\"matchedGroup in vm.matchedGroups\">\r\n" +
"                                    <td class=\"text-center column-edit\">\r\n" +
"                                        <a class=\"button button-icon\" ng-href=\"/admin/data/restrictiongroups/{{matchedGroup.id}}\">\r\n" +
"                                            <i class=\"fa-light fa-pen\"></i>\r\n" +
"                                        </a>\r\n" +
"                                    </td>\r\n" +
"                                    <td class=\"text-left\">{{::matchedGroup.name}}</td>\r\n" +
"                                    <td class=\"text-left\">{{::matchedGroup.description}}</td>\r\n" +
"                                    <td");

WriteLiteral(" ng-class=\"{ \'display-type-strikethrough\': vm.displayTypeIsStrikethrough(matchedG" +
"roup) }\"");

WriteLiteral(" class=\"text-left display-type-affect\"");

WriteLiteral(" data-test-selector=\"tst_productRestrictions_displayType\">\r\n                        " +
"                {{::matchedGroup.displayType}}\r\n                                  " +
"  </td>\r\n                                </tr>\r\n                                <tr>" +
"\r\n                                    <td class=\"text-center\"");

WriteLiteral(" colspan=\"3\">");

                                                      Write(TS.Invoke("Product\'s Default Visibility"));

WriteLiteral(":</td>\r\n                                    <td");

WriteLiteral(" ng-class=\"{ \'display-type-strikethrough\': vm.displayTypeIsStrikethrough() }\"");

WriteLiteral(" class=\"text-left\"");

WriteLiteral(" data-test-selector=\"tst_productRestrictions_defaultVisibility\">{{vm.productDefaul" +
"tVisibility}}</td>\r\n                                </tr>\r\n                            " +
"</tbody>\r\n                        </isa-table-content>\r\n                    </i" +
"sa-table>\r\n                </table>\r\n            </div>\r\n        </div>\r\n    </d" +
"iv>\r\n</div>");
        }
    }
}
#pragma warning restore 1591
