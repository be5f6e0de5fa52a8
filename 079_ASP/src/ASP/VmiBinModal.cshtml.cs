namespace ASP {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Vmi/VmiBinModal.cshtml")]
    public class _Themes_Responsive_Views_Directives_Vmi_VmiBinModal_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic> {
        public _Themes_Responsive_Views_Directives_Vmi_VmiBinModal_cshtml() {
        }
        public override void Execute() {
WriteLiteral("<div id=\"vmi-bin-modal\" class=\"reveal-modal vmi-bin-modal\" data-reveal data-reveal-init>\r\n" +
"    <div class=\"modal-wrap\" ng-init=\"vm.cannotOrderConfigurableError = \'[% siteMessa" +
"ge \'Vmi_CannotOrderConfigurable\' EscapeSingleQuotes %]\';\r\n              vm.cannotOrderStyledError = \'" +
"[% siteMessage \'Vmi_CannotOrderStyled\' EscapeSingleQuotes %]\';\r\n              vm.productNotFoundErro" +
"r = \'[% siteMessage \'Product_NotFound\' EscapeSingleQuotes %]\';\r\n              vm.productUnavailableE" +
"rror = \'[% siteMessage \'Vmi_ProductIsUnavailable\' EscapeSingleQuotes %]\'\">\r\n        <h2 ng-bind=\"vm.vm" +
"iBin.id ? \'[% translate \'Edit Product\' EscapeSingleQuotes %]\' : \'[% translate \'Ad" +
"d Product\' EscapeSingleQuotes %]\'\"></h2>\r\n        <div class=\"pop-content\">\r\n   " +
"         <form name=\"vm.vmiBinForm\" id=\"vmiBinForm\" ng-submit=\"vm.vmiBin.id ? vm.upda" +
"teVmiBin() : vm.addVmiBin()\" novalidate>\r\n                <div class=\"row\">\r\n       " +
"             <div class=\"columns controls-block\">\r\n                        <div cla" +
"ss=\"medium-12 large-5 columns\">\r\n                            <div>\r\n               " +
"                 <label>[% translate \'Product Name\' %]</label>\r\n                 " +
"               <div class=\"qo-search-input\">\r\n                                    <" +
"div class=\"icon-wrapper\" ng-if=\"!vm.vmiBin.id\">\r\n                                 " +
"       <i class=\"icon-search\"></i>\r\n                                    </div>\r\n     " +
"                               <input id=\"qo-search-view\" type=\"text\" name=\"textfiel" +
"d\" class=\"qo-searchbox\"\r\n                                           ng-init=\"vm.autoc" +
"ompleteOptions.placeholder = \'[% translate \'Search by keyword or item #\' EscapeSing" +
"leQuotes %]\'\"\r\n                                           kendo-auto-complete k-optio" +
"ns=\"vm.autocompleteOptions\" ng-model=\"vm.addingSearchTerm\"\r\n                       " +
"                    ng-change=\"vm.addingSearchTermChanged()\" braretia-enter=\"vm.onEnterKeyP" +
"ressedInAutocomplete()\"\r\n                                           ng-disabled=\"vm.v" +
"miBin.id\" />\r\n                                </div>\r\n                              " +
"  <p class=\"error\">\r\n                                    <span class=\"field-validation" +
"-error\" ng-show=\"vm.errorMessage\" ng-bind=\"vm.errorMessage\"></span>\r\n               " +
"                     <span class=\"success-message\" ng-show=\"vm.showSuccessMessage\">[%" +
" translate \'Item was added.\' %]</span>\r\n                                </p>\r\n     " +
"                       </div>\r\n                        </div>\r\n                    " +
"    <div class=\"medium-12 large-7 columns small-inputs-group\">\r\n                   " +
"         <div class=\"medium-3 large-3 column\">\r\n                                <la" +
"bel>[% translate \'Bin #\' %]</label>\r\n                                <input maxlength=" +
"\"25\" ng-model=\"vm.binNumber\" type=\"text\" />\r\n                            </div>\r\n   " +
"                         <div class=\"medium-3 large-3 column\">\r\n                   " +
"             <label>[% translate \'Min\' %]</label>\r\n                                <in" +
"put ng-model=\"vm.minimumQty\" type=\"number\" />\r\n                            </div>\r\n" +
"                            <div class=\"medium-3 large-3 column\">\r\n                 " +
"               <label>[% translate \'Max\' %]</label>\r\n                                <i" +
"nput ng-model=\"vm.maximumQty\" type=\"number\" />\r\n                            </div>\r\n " +
"                           <div class=\"medium-3 large-3 column\">\r\n                  " +
"              <div ng-if=\"!vm.vmiBin.id\">\r\n                                    <label" +
">[% translate \'QTY\' %]</label>\r\n                                    <input ng-model=\"vm" +
".lastCountQty\" type=\"number\" />\r\n                                </div>\r\n           " +
"                 </div>\r\n                        </div>\r\n                    </div>\r\n    " +
"                <div class=\"columns\">\r\n                        <div class=\"columns form-" +
"errors-block\" ng-show=\"vm.formErrorMessage\">\r\n                            <span class=\"fi" +
"eld-validation-error\" ng-bind=\"vm.formErrorMessage\"></span>\r\n                       " +
" </div>\r\n                    </div>\r\n                    <div class=\"row btns\">\r\n       " +
"                 <a href=\"#\" ng-if=\"vm.showImport\" ng-click=\"vm.openImportModal()\">[%" +
" translate \'Import CSV\' %]</a>\r\n                        <button ng-click=\"vm.closeMod" +
"al()\" class=\"btn tertiary btn-cancel\" type=\"button\">[% translate \'Cancel\' %]</butto" +
"n>\r\n                        <button ng-disabled=\"!vm.itemToAdd\" class=\"btn primary\" ty" +
"pe=\"submit\" ng-bind=\"vm.vmiBin.id ? \'[% translate \'Save\' EscapeSingleQuotes %]\' : \'[" +
"% translate \'Add Product\' EscapeSingleQuotes %]\'\"></button>\r\n                    </" +
"div>\r\n                </div>\r\n            </form>\r\n            <a class=\"close-rev" +
"eal-modal\">&#215;</a>\r\n        </div>\r\n    </div>\r\n</div>");
        }
    }
}
