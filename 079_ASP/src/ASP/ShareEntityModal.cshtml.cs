/*
 * Writes a modal form for emailing a link to an entity. It has a header and a file link, two
 * required email fields, a subject field, a message textarea, and cancel and send buttons. Every
 * input binds to vm.shareEntityModel, and the buttons call vm.closeModal() and vm.shareEntity().
 * Success and error lines are driven by vm.isSuccess and vm.isError. Execute only writes literals
 * in order, and the Angular bindings supply all the behaviour.
 */
namespace ASP
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/Common/ShareEntityModal.cshtml")]
    public class _Themes_Responsive_Views_Directives_Common_ShareEntityModal_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
        public _Themes_Responsive_Views_Directives_Common_ShareEntityModal_cshtml()
        {
        }
        /// <summary>
        /// The order of writes is the markup order, and no part is conditional on the server side.
        /// </summary>
        public override void Execute()
        {
            WriteLiteral("<div");

            // The container id and the tst_-prefixed ids are fixed strings. Only one instance of
            // this modal per page keeps them unique.
            WriteLiteral(" id=\"shareEntityPopupContainer\"");

            WriteLiteral(" class=\"share-entity-modal popup-share reveal-modal\"");

            WriteLiteral(" data-reveal data-reveal-init>\r\n    <div");

            WriteLiteral(" class=\"modal-wrap\"");

            WriteLiteral(">\r\n        <div");

            WriteLiteral(" class=\"columns share-modal-label\"");

            WriteLiteral(">\r\n            <h2");

            // The header and the submit button text both come from the vm, so the same modal can
            // show different wording.
            WriteLiteral(" ng-bind=\"vm.headerText\"");

            WriteLiteral("></h2>\r\n        </div>\r\n        <form novalidate");

            WriteLiteral(" id=\"shareEntityForm\"");

            WriteLiteral(" class=\"custom shareEntityForm\"");

            WriteLiteral(">\r\n            <div");

            WriteLiteral(" class=\"columns\"");

            WriteLiteral(">\r\n                <h3><a");

            WriteLiteral(" id=\"tst_shareEntityModal_fileLink\"");

            // The link target is interpolated from vm.fileLink, and the visible text is bound from
            // vm.fileName.
            WriteLiteral(" href=\"{{vm.fileLink}}\"");

            WriteLiteral(" ng-bind=\"vm.fileName\"");

            WriteLiteral(" class=\"link\"");

            WriteLiteral(" target=\"blank\"");

            WriteLiteral("></a></h3>\r\n                <div");

            WriteLiteral(" class=\"required-label\"");

            WriteLiteral(">\r\n                    <span");

            WriteLiteral(" class=\"redTxt\"");

            WriteLiteral(">*</span>\r\n                    <span>[% translate 'required' %]</span>\r\n                </div>\r\n                <div");

            WriteLiteral(" class=\"row share-email-to\"");

            // Each field is a braretia-share-entity-field element configured by attributes.
            // field-value names the model property it edits, and is-required and is-email are
            // passed as text flags.
            WriteLiteral(">\r\n                    <braretia-share-entity-field");

            WriteLiteral(" field-label=\"[% translate \'Email To\' %]\"");

            WriteLiteral("\r\n                                             field-name=\"emailTo\"");

            WriteLiteral("\r\n                                             field-value=\"vm.shareEntityModel.emailTo\"");

            WriteLiteral("\r\n                                             is-required=\"true\"");

            WriteLiteral("\r\n                                             is-email=\"true\"");

            WriteLiteral(">\r\n                    </braretia-share-entity-field>\r\n                </div>\r\n                <div");

            WriteLiteral(" class=\"row share-email-from\"");

            WriteLiteral(">\r\n                    <braretia-share-entity-field");

            WriteLiteral(" field-label=\"[% translate \'Email From\' %]\"");

            WriteLiteral("\r\n                                             field-name=\"emailFrom\"");

            WriteLiteral("\r\n                                             field-value=\"vm.shareEntityModel.emailFrom\"");

            WriteLiteral("\r\n                                             is-required=\"true\"");

            WriteLiteral("\r\n                                             is-email=\"true\"");

            WriteLiteral(">\r\n                    </braretia-share-entity-field>\r\n                </div>\r\n                <div");

            WriteLiteral(" class=\"row share-subject\"");

            WriteLiteral(">\r\n                    <braretia-share-entity-field");

            WriteLiteral(" field-label=\"[% translate \'Subject\' %]\"");

            WriteLiteral("\r\n                                             field-name=\"subject\"");

            WriteLiteral("\r\n                                             field-value=\"vm.shareEntityModel.subject\"");

            // Subject sets is-email to false and has no is-required attribute, unlike the two
            // email fields above.
            WriteLiteral("\r\n                                             is-email=\"false\"");

            WriteLiteral(">\r\n                    </braretia-share-entity-field>\r\n                </div>\r\n                <div");

            WriteLiteral(" class=\"row share-msg\"");

            WriteLiteral(">\r\n                    <span>[% translate \'Message\' %]</span>\r\n                    <textarea");

            // The message is a plain textarea, not a share-entity field, so it binds straight to
            // vm.shareEntityModel.message. It carries its own name and validation attributes.
            WriteLiteral(" ng-model=\"vm.shareEntityModel.message\"");

            WriteLiteral(" autofocus=\"autofocus\"");

            WriteLiteral("\r\n                              id=\"shareEntityMessage\"");

            WriteLiteral("\r\n                              name=\"message\"");

            // The Angular expression fills {0} in the resolved site message with the word Message.
            // For example, a message of "{0} is required" becomes "Message is required". The token
            // sits inside a single-quoted string literal, so its resolved text must not contain a
            // bare single quote.
            WriteLiteral("\r\n                              data-msg-required=\"{{ \'[% siteMessage \'Field_Required\' EscapeSingleQuotes %]\'.replace(\'{0}\', \'Message\') }}\"");

            WriteLiteral("></textarea>\r\n                    <span");

            WriteLiteral(" class=\"field-validation-valid\"");

            // data-valmsg-for matches the textarea's name attribute, message, which ties this span
            // to that field's error text.
            WriteLiteral(" data-valmsg-for=\"message\"");

            WriteLiteral(" data-valmsg-replace=\"true\"");

            WriteLiteral("></span>\r\n                </div>\r\n            </div>\r\n            <div");

            WriteLiteral(" class=\"columns btns\"");

            WriteLiteral(">\r\n                <button");

            WriteLiteral(" ng-click=\"vm.closeModal()\"");

            WriteLiteral(" class=\"btn secondary close-modal-button\"");

            // type="button" stops Cancel from submitting the form, so only vm.closeModal() runs.
            // The send button below uses the same setting and relies solely on vm.shareEntity().
            WriteLiteral(" type=\"button\"");

            WriteLiteral(">[% translate \'Cancel\' %]</button>\r\n                <button");

            WriteLiteral(" id=\"tst_shareEntityModal_shareEntity\"");

            WriteLiteral(" ng-click=\"vm.shareEntity()\"");

            WriteLiteral(" ng-bind=\"vm.submitButtonText\"");

            WriteLiteral(" class=\"btn primary btn-create-wishlist\"");

            WriteLiteral(" type=\"button\"");

            WriteLiteral("></button>\r\n            </div>\r\n        </form>\r\n        <div");

            WriteLiteral(" class=\"row messaging\"");

            // ng-show only hides the block with CSS, so both status spans stay in the page. The
            // outer div shows when either flag is true, and each span then shows only for its own
            // flag.
            WriteLiteral(" ng-show=\"vm.isSuccess || vm.isError\"");

            WriteLiteral(">\r\n            <span");

            WriteLiteral(" id=\"tst_shareEntityModal_isSuccess\"");

            WriteLiteral(" ng-show=\"vm.isSuccess\"");

            WriteLiteral(">[% siteMessage \'Entity_Share_Success\' \'An email was successfully sent.\' %]</span>\r\n            <span");

            WriteLiteral(" id=\"tst_shareEntityModal_isError\"");

            WriteLiteral(" ng-show=\"vm.isError\"");

            WriteLiteral(">[% siteMessage \'Entity_Share_Error\' \'Email was not successfully sent, please verify form inputs.\' %]</span>\r\n        </div>\r\n        <a");

            WriteLiteral(" class=\"close-reveal-modal\"");

            WriteLiteral(">&#215;</a>\r\n    </div>\r\n</div>");
        }
    }
}
