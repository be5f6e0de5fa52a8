/*
 * Renders a static list that shows an address object from the surrounding AngularJS scope. Execute
 * writes the markup once, and the browser fills each line through ng-bind.
 */
namespace ASP
{
    #line 1 "Themes/Responsive/Views/Directives/Account/FullAddressDisplay.cshtml"

#line default
#line hidden
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [global::System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Account/FullAddressDisplay.cshtml")]
    public class _Themes_Responsive_Views_Directives_Account_FullAddressDisplay_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        #line hidden
        public _Themes_Responsive_Views_Directives_Account_FullAddressDisplay_cshtml()
        {
        }
        public override void Execute()
        {
// The two name lines exclude each other: both names give "first last", and exactly one gives that
// name alone. The company, first address line, phone and email lines always render, even when
// empty. In the city line, city "Austin", state abbreviation "TX", postal code "78701" and country
// "US" give "Austin TX, 78701 US". An empty postal code gives "Austin TX, US".
WriteLiteral("<ul>\r\n" +
"    <li id=\"tst_address_fullName\" ng-show=\"address.firstName && address.lastName\" ng-bind=\"address.firstName + ' ' + address.lastName\"></li>\r\n" +
"    <li ng-show=\"address.firstName && !address.lastName || !address.firstName && address.lastName\" ng-bind=\"address.firstName || address.lastName\"></li>\r\n" +
"    <li ng-show=\"address.attention\" ng-bind=\"address.attention\"></li>\r\n" +
"    <li id=\"tst_address_companyName\" ng-bind=\"address.companyName\"></li>\r\n" +
"    <li ng-bind=\"address.address1\"></li>\r\n" +
"    <li ng-show=\"address.address2\" ng-bind=\"address.address2\"></li>\r\n" +
"    <li ng-show=\"address.address3\" ng-bind=\"address.address3\"></li>\r\n" +
"    <li ng-show=\"address.address4\" ng-bind=\"address.address4\"></li>\r\n" +
"    <li ng-bind=\"address.city + (address.city && address.state ? ' ' : '') + address.state.abbreviation + ',' +\r\n" +
"                (address.postalCode ? ' ' : '') + address.postalCode + ' ' + address.country.abbreviation\"></li>\r\n" +
"    <li ng-bind=\"address.phone\"></li>\r\n" +
"    <li ng-bind=\"address.email\"></li>\r\n" +
"    <li ng-show=\"address.fax\" ng-bind=\"address.fax\"></li>\r\n" +
"</ul>");
        }
    }
}
#pragma warning restore 1591
