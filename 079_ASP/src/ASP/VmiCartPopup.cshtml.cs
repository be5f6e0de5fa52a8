namespace ASP {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Vmi/VmiCartPopup.cshtml")]
    public class _Themes_Responsive_Views_Directives_Vmi_VmiCartPopup_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {
        public _Themes_Responsive_Views_Directives_Vmi_VmiCartPopup_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<div id=\"vmiCartPopup\" class=\"reveal-modal popup-vmi-location\" data-reveal data" +
"-reveal-init>\r\n    <div class=\"modal-wrap\">\r\n        <h2>[% translate \'Items in Cart" +
"\' %]</h2>\r\n        <div class=\"pop-content\">\r\n            <div class=\"row\">\r\n             " +
"   <div class=\"row\">\r\n                    <div>\r\n                        <p>{{\'[% sit" +
"eMessage \'Vmi_Cart_Location_Changes\' EscapeSingleQuotes %]\'.replace(\'{0}\', vm.cartLocationName)}}</p>" +
"\r\n                        <p>[% translate \'Would you like to continue?\' %]</p>\r\n      " +
"              </div>\r\n                </div>\r\n                <div class=\"row btns\">" +
"\r\n                    <a ng-click=\"vm.closeModal()\">[% translate \'Cancel\' %]</a>\r\n     " +
"               <button ng-click=\"vm.goToCart(\'[% urlForPage \'CartPage\' %]\')\" class=\"btn" +
" primary\" type=\"button\">[% translate \'Go To Cart\' %]</button>\r\n                    " +
"<button ng-click=\"vm.continue()\" class=\"btn primary\" type=\"button\">[% translate \'Con" +
"tinue\' %]</button>\r\n                </div>\r\n            </div>\r\n            <a class" +
"=\"close-reveal-modal\">&#215;</a>\r\n        </div>\r\n    </div>\r\n</div>");
        }
    }
}
