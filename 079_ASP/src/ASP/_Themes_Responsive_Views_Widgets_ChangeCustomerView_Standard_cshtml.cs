/*
 * Renders the customer-selection widget, where the user picks a Bill To and then a Ship To or
 * recipient address through two Kendo autocomplete inputs run by SelectCustomerController. The
 * outer div hands the controller several page URLs as attributes for use after vm.setCustomer or
 * vm.cancel. The ship-to step appears only once vm.billTo is set and stays hidden while
 * vm.noShipToAndCantCreate is true. When warehouse pickup is enabled, the delivery-method element
 * switches that step's label between ship-to and recipient address. Two text/template scripts hold
 * the count headers for the dropdown lists.
 */
namespace ASP
{
    /// <summary>
    /// The attribute links this class to the Standard.cshtml virtual path that the page is located
    /// by. Changing the string breaks that link.
    /// </summary>
    [System.Web.WebPages.PageVirtualPath("~/Themes/Responsive/Views/Widgets/ChangeCustomerView/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_ChangeCustomerView_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        /// <summary>
        /// Execute emits everything in one literal. The [[Model.DefaultCustomerChangedMessage]]
        /// text is written out as plain characters and is not evaluated by this C# code.
        /// </summary>
        public override void Execute()
        {
            // The bill-to click handlers are guarded by vm.totalBillTosCount, so a count of 0 or
            // undefined short-circuits and the list is not opened. The ship-to handlers check
            // !vm.noShipToAndCantCreate instead. Placeholders are assigned through ng-init inside
            // single-quoted strings, which is why their tokens use EscapeSingleQuotes. Continue
            // gets the disabled class until both billTo and shipTo are set. The default-customer
            // checkbox appears only when both are chosen, showIsDefaultCheckbox is true, and the
            // ship-to is not new. The count headers show only when the total exceeds
            // vm.defaultPageSize. For example, 120 against a page size of 100 shows the header,
            // while exactly 100 hides it.
            WriteLiteral(@"<div class=""row"" ng-controller=""SelectCustomerController as vm"" ng-cloak
     home-page-url=""[% urlForPage 'HomePage' %]""
     dashboard-url=""[% urlForPage 'MyAccountPage' %]""
     addresses-url=""[% urlForPage 'MyAccountAddressPage' %]""
     checkout-address-url=""[% urlForPage 'CheckoutAddressPage' %]""
     review-and-pay-url=""[% urlForPage 'ReviewAndPayPage' %]""
     cart-url=""[% urlForPage 'CartPage' %]"">

    <div class=""large-6 columns si-step-2"">
        <div class=""select-step select-customer-step"">
            <label>[% translate 'Select Bill To' %]</label>
            <input type=""text"" class=""billto-selector tst_billto_selector"" id=""selectBillTo"" name=""selectedBillTo""
                   ng-init=""vm.billToOptionsPlaceholder = '[% translate 'Search or Select Bill To' EscapeSingleQuotes %]'""
                   ng-click=""vm.totalBillTosCount && vm.openAutocomplete($event, '#selectBillTo')""
                   ng-model=""vm.billToSearch"" kendo-auto-complete k-options=""vm.billToOptions"" />
            <span class=""icon-arw-down-5"" ng-click=""vm.totalBillTosCount && vm.openAutocomplete($event, '#selectBillTo')""></span>
            <div ng-show=""vm.noShipToAndCantCreate"" class=""messaging--error"">
                [% siteMessage 'SignIn_NoShipToAndCantCreate' %]
            </div>
        </div>
        <braretia-delivery-method ng-if=""vm.enableWarehousePickup"" session=""vm.session""
                             fulfillment-method=""vm.fulfillmentMethod""
                             pick-up-warehouse=""vm.pickUpWarehouse""
                             update-session-on-change=""true""
                             on-change=""vm.onChangeDeliveryMethod()""
                             prefix=""changeCustomer""></braretia-delivery-method>
        <div class=""select-step select-ship-step"" ng-show=""!vm.noShipToAndCantCreate && vm.billTo"">
            <label ng-show=""!vm.enableWarehousePickup || vm.fulfillmentMethod === 'Ship'"" class=""tst_changeCustomerPage_shipToLabel"">[% translate 'Select Ship To' %]</label>
            <label ng-show=""vm.enableWarehousePickup && vm.fulfillmentMethod === 'PickUp'"" class=""tst_changeCustomerPage_recipientAddressLabel"">[% translate 'Recipient Address' %]</label>
            <input type=""text"" class=""shipto-selector tst_shipto_selector"" id=""selectShipTo"" name=""selectShipTo""
                   ng-init=""vm.shipToOptionsPlaceholder = '[% translate 'Search or Select Ship To' EscapeSingleQuotes %]'; vm.recipientAddressOptionsPlaceholder = '[% translate 'Search or Select Recipient Address' EscapeSingleQuotes %]'""
                   ng-click=""!vm.noShipToAndCantCreate && vm.openAutocomplete($event, '#selectShipTo')""
                   ng-model=""vm.shipToSearch"" kendo-auto-complete k-options=""vm.shipToOptions"" />
            <span class=""icon-arw-down-5"" ng-click=""!vm.noShipToAndCantCreate && vm.openAutocomplete($event, '#selectShipTo')""></span>
        </div>
        <p class=""error"">
            <span class=""field-validation-error"" ng-if=""vm.errorMessage"">{{vm.errorMessage}}</span>
        </p>
        <div ng-show=""vm.showIsDefaultCheckbox && vm.billTo && vm.shipTo && !vm.shipTo.isNew"">
            <input type=""checkbox"" id=""useDefaultCustomer"" ng-change=""vm.setAsDefaultCustomer()"" ng-model=""vm.useDefaultCustomer"">
            <label for=""useDefaultCustomer"">[% siteMessage 'DefaultCustomer_SetToUser' %]</label>
        </div>
        <div class=""btns"">
            <a href="""" id=""tst_changeCustomer_continue"" class=""btn primary btn-continue"" ng-class=""{ disabled: !vm.billTo || !vm.shipTo }"" ng-click=""vm.setCustomer()"">[% translate 'Continue' %]</a>
            <a href="""" class=""btn secondary btn-cancel"" ng-click=""vm.cancel()"">[% translate 'Cancel' %]</a>
        </div>
    </div>
</div>

<div class=""ng-cloak"">
    <braretia-popup-template container-id=""defaultCustomerChangedMessage"">
        [[Model.DefaultCustomerChangedMessage]]
    </braretia-popup-template>
</div>

<script id=""totalBillToCountTemplate"" type=""text/template"">
    <div class=""k-header"" ng-show=""vm.totalBillTosCount > vm.defaultPageSize"">
        [% translate 'Showing 1-{0} of {1}' %]
    </div>
</script>

<script id=""totalShipToCountTemplate"" type=""text/template"">
    <div class=""k-header"" ng-show=""vm.totalShipTosCount > vm.defaultPageSize"">
        [% translate 'Showing 1-{0} of {1}' %]
    </div>
</script>");
        }
    }
}
