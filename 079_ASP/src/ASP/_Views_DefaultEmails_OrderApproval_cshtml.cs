/*
 * Builds the order-approval email as one fixed HTML document. Execute writes a series of literal
 * text chunks to the page output in a set order and never reads its object-typed model. Every
 * order value, such as the order number, the billing and shipping addresses, the line items, the
 * totals and the approver links, appears only as bracketed placeholder text: [[...]] for values
 * and [% ... -%] for conditions and loops. A later text-template step must expand those
 * placeholders before the email is usable. The chunks together form one nested document, so they
 * must keep their order, and the page holds no state of its own beyond what its base page class
 * provides.
 */
namespace ASP
{
    #line hidden

    /// <summary>
    /// The virtual-path attribute ties this class to ~/Views/DefaultEmails/OrderApproval.cshtml, so
    /// a lookup of that view path resolves to this type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [global::System.Web.WebPages.PageVirtualPathAttribute("~/Views/DefaultEmails/OrderApproval.cshtml")]
    public class _Views_DefaultEmails_OrderApproval_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        /// <summary>
        /// Takes no arguments and does no work; all setup comes from the base page class.
        /// </summary>
        public _Views_DefaultEmails_OrderApproval_cshtml()
        {
        }
        /// <summary>
        /// Emits the whole document in one pass with no C# branching, so every call writes the same
        /// bytes. Rows or sections that appear or not are decided later by the placeholder
        /// conditions inside the text, not here.
        /// </summary>
        public override void Execute()
        {
// The XHTML 1.0 Transitional doctype is built from two concatenated constant strings; the split
// has no effect on the output.
WriteLiteral("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/T" +
"R/xhtml1/DTD/xhtml1-transitional.dtd\">");

WriteLiteral("\r\n");

WriteLiteral("<html");

WriteLiteral(" xmlns=\"http://www.w3.org/1999/xhtml\"");

WriteLiteral(">\r\n\r\n<head>\r\n    <meta");

WriteLiteral(" http-equiv=\"Content-Type\"");

WriteLiteral(" content=\"text/html; charset=utf-8\"");

// The head embeds the full style sheet, so the email carries its own layout with no external
// files. It first zeroes margins and padding on common elements and then adds the classes used
// below. If a class name in the body is renamed, the matching rule here must change too, or that
// element loses its styling.
WriteLiteral(" />\r\n    <title>Order Approval</title>\r\n    <style>\r\n        /* Reset all elemen" +
"ts to help ensure cross-browser consistency */\r\n        body, div, dl, dt, dd" +
", ul, ol, li, h1, h2, h3, h4, h5, h6, pre, form, fieldset, input, textarea, " +
"p, blockquote, th, td {\r\n            margin: 0;\r\n            padding: 0;\r\n     " +
"   }\r\n\r\n        table {\r\n            border-collapse: collapse;\r\n            bo" +
"rder-spacing: 0;\r\n        }\r\n\r\n        fieldset, img {\r\n            border: 0;\r\n" +
"        }\r\n\r\n        address, caption, cite, code, dfn, em, strong, th, var {\r\n" +
"            font-style: normal;\r\n            font-weight: normal;\r\n        " +
"}\r\n\r\n        ol, ul {\r\n            list-style: none;\r\n        }\r\n\r\n        capt" +
"ion, th {\r\n            text-align: left;\r\n        }\r\n\r\n        h1, h2, h3, h4" +
", h5, h6 {\r\n            font-size: 100%;\r\n            font-weight: normal;\r\n  " +
"      }\r\n\r\n        q:before, q:after {\r\n            content: \'\';\r\n        }\r\n\r" +
"\n        abbr, acronym {\r\n            border: 0;\r\n        }\r\n\r\n        body {\r\n" +
"            font: 12px Arial, Helvetica, sans-serif;\r\n        }\r\n\r\n        a:li" +
"nk, a:visited, a:active {\r\n            text-decoration: none;\r\n        }\r\n\r\n  " +
"      a:hover, a:focus {\r\n            color: #000;\r\n        }\r\n\r\n        h1 {" +
"\r\n            font-size: 18px;\r\n            padding: 12px 0;\r\n        }\r\n\r\n  " +
"      h2 {\r\n            font-size: 14px;\r\n            padding: 8px 0;\r\n        " +
"    font-weight: bold;\r\n        }\r\n\r\n        h4 {\r\n            font-weight: bol" +
"d;\r\n            padding: 8px 0;\r\n        }\r\n\r\n        .email-wrapper {\r\n        " +
"    width: 95%;\r\n            margin: 20px auto 0 auto;\r\n        }\r\n\r\n        .o" +
"rder-info {\r\n            margin-top: 20px;\r\n            margin-bottom: 20px;\r\n  " +
"      }\r\n\r\n            .order-info table td {\r\n                padding: 2px 4p" +
"x;\r\n            }\r\n\r\n        .bill-ship {\r\n            vertical-align: top;\r\n " +
"       }\r\n\r\n        .items {\r\n            margin-top: 20px;\r\n        }\r\n\r\n   " +
"     .subtotal table td {\r\n            padding: 2px 0;\r\n            white-space" +
": nowrap;\r\n        }\r\n\r\n        .rp-totals-lft {\r\n            width: 120px;\r\n    " +
"        text-align: left;\r\n        }\r\n\r\n        .address-tbl th {\r\n            v" +
"ertical-align: middle;\r\n        }\r\n\r\n        .order-subtotal {\r\n            fo" +
"nt-size: 12px;\r\n            font-weight: bold;\r\n        }\r\n\r\n        .order-tot" +
"al {\r\n            font-size: 16px;\r\n            font-weight: bold;\r\n        }\r\n\r\n   " +
"     .billing-info {\r\n            padding-bottom: 100px;\r\n            display: b" +
"lock;\r\n        }\r\n\r\n        .summury-label {\r\n            color: grey;\r\n      " +
"      font-weight: bold;\r\n            white-space: nowrap;\r\n        }\r\n\r\n      " +
"  .summury-value {\r\n            font-weight: bold;\r\n            white-space: now" +
"rap;\r\n            text-align: right;\r\n        }\r\n\r\n        .info-tbl {\r\n         " +
"   width: 80%;\r\n        }\r\n\r\n            .info-tbl td {\r\n                paddin" +
"g: 6px 2px;\r\n                white-space: nowrap;\r\n            }\r\n\r\n            " +
".info-tbl th {\r\n                padding: 3px 2px;\r\n                white-space: no" +
"wrap;\r\n            }\r\n\r\n            .info-tbl th {\r\n                font-weight: bol" +
"d;\r\n                border-bottom: 1px solid #000;\r\n            }\r\n\r\n            ." +
"info-tbl .item {\r\n                width: 15%;\r\n                text-align: left;\r\n    " +
"        }\r\n\r\n            .info-tbl .description {\r\n                width: 45%;\r\n     " +
"           text-align: left;\r\n            }\r\n\r\n            .info-tbl .qty {\r\n       " +
"         text-align: left;\r\n                width: 10%;\r\n            }\r\n\r\n       " +
"     .info-tbl .cost {\r\n                width: 15%;\r\n                text-align: ri" +
"ght;\r\n            }\r\n\r\n            .info-tbl .extended {\r\n                width: 15%;" +
"\r\n                text-align: right;\r\n            }\r\n\r\n            .info-tbl .right" +
" {\r\n                text-align: right;\r\n            }\r\n\r\n        .order-notes {\r\n  " +
"          clear: both;\r\n            margin-top: 20px;\r\n            padding-bottom" +
": 20px;\r\n            width: 45%;\r\n        }\r\n\r\n        .order-approver-actions {\r\n" +
"            font-weight: bold;\r\n            padding: 8px 0;\r\n        }\r\n\r\n      " +
"  .order-approver-action-link {\r\n            margin-bottom: 10px;\r\n        }\r" +
"\n\r\n\r\n    </style>\r\n</head>\r\n\r\n<body>\r\n    <div");

// The outer wrapper takes 95% of the available width and is centred by its auto left and right
// margins.
WriteLiteral(" class=\"email-wrapper\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"order-info\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" border=\"0\"");

WriteLiteral(" cellspacing=\"0\"");

WriteLiteral(" cellpadding=\"0\"");

WriteLiteral(">\r\n                <tr>\r\n                    <td");

WriteLiteral(" class=\"subject-label\"");

// The subject cell holds only a placeholder for Model.Subject, so the subject text shown in the
// body comes from the later template step.
WriteLiteral("><h4>Subject</h4></td>\r\n                    <td>[[Model.Subject]]</td>\r\n     " +
"           </tr>\r\n                <tr>\r\n                    <td");

WriteLiteral(" class=\"order-number-label\"");

WriteLiteral("><h4>Order Number</h4></td>\r\n                    <td");

WriteLiteral(" class=\"order-number\"");

// Picks the order number to show. If ErpOrderNumber is neither null nor the empty string, it is
// printed. Otherwise OrderNumber is used. For example, ErpOrderNumber "" with OrderNumber "1001"
// prints 1001.
WriteLiteral(">\r\n                        [% if Model.ErpOrderNumber != null and Model.ErpOrde" +
"rNumber != \"\" -%]\r\n                        [[Model.ErpOrderNumber]]\r\n          " +
"              [% else -%]\r\n                        [[Model.OrderNumber]]\r\n     " +
"                   [% endif -%]\r\n                    </td>\r\n                </" +
"tr>\r\n                <tr>\r\n                    <td");

WriteLiteral(" class=\"order-date-label\"");

WriteLiteral("><h4>Order Date</h4></td>\r\n                    <td");

WriteLiteral(" class=\"order-date\"");

// The PO, Carrier, Service and Status rows each sit inside their own null-and-empty check that
// wraps the whole table row. A missing value therefore drops the row entirely rather than leaving
// a labelled blank cell.
WriteLiteral(">[[Model.OrderDate]]</td>\r\n                </tr>\r\n                [% if Mode" +
"l.CustomerPO != null and Model.CustomerPO != \"\" -%]\r\n                <tr>\r\n     " +
"               <td");

WriteLiteral(" class=\"po-label\"");

WriteLiteral("><h4>PO Number</h4></td>\r\n                    <td");

WriteLiteral(" class=\"po-number\"");

WriteLiteral(">[[Model.CustomerPO]]</td>\r\n                </tr>\r\n                [% endi" +
"f -%]\r\n                [% if Model.Carrier != null and Model.Carrier != \"\" -%]" +
"\r\n                <tr>\r\n                    <td");

WriteLiteral(" class=\"carrier-label\"");

WriteLiteral("><h4>Carrier</h4></td>\r\n                    <td");

WriteLiteral(" class=\"carrier-data\"");

WriteLiteral(">[[Model.Carrier]]</td>\r\n                </tr>\r\n                [% endif" +
" -%]\r\n                [% if Model.Service != null and Model.Service != \"\" -%]\r" +
"\n                <tr>\r\n                    <td");

WriteLiteral(" class=\"service-label\"");

WriteLiteral("><h4>Service</h4></td>\r\n                    <td");

WriteLiteral(" class=\"service-data\"");

WriteLiteral(">[[Model.Service]]</td>\r\n                </tr>\r\n                [% endif" +
" -%]\r\n                [% if Model.Status != null and Model.Status != \"\" -%]\r" +
"\n                <tr>\r\n                    <td");

WriteLiteral(" class=\"status-label\"");

WriteLiteral("><h4>Status</h4></td>\r\n                    <td");

WriteLiteral(" class=\"status-data\"");

WriteLiteral(">[[Model.Status]]</td>\r\n                </tr>\r\n                [% endif" +
" -%]\r\n\r\n            </table>\r\n        </div>\r\n\r\n        <div");

WriteLiteral(" class=\"body-copy\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"items\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"billing-info\"");

WriteLiteral(">\r\n                    <table>\r\n                        <tr>\r\n                " +
"            <td");

WriteLiteral(" class=\"bill-ship bill\"");

// In the billing block, each optional line puts its trailing <br /> inside its own check, so an
// absent company, address, phone or email leaves no empty line. The city, state and postal code
// line is always printed and has no break of its own, so the country check opens with a <br />
// before the country. An empty BTCity still prints the comma, so the line would start with ", ".
WriteLiteral(">\r\n                                <div>\r\n                                    <" +
"h4>Billing Information</h4>\r\n                                    <div>[[Model.BT" +
"DisplayName]]</div>\r\n                                    <div>\r\n                      " +
"                  [% if Model.BTCompany != null and Model.BTCompany != \"\" -%]" +
"\r\n                                        [[Model.BTCompany]] <br />\r\n         " +
"                               [% endif -%]\r\n                                     " +
"   [% if Model.BTAddress1 != null and Model.BTAddress1 != \"\" -%]\r\n             " +
"                           [[Model.BTAddress1]] <br />\r\n                          " +
"              [% endif -%]\r\n                                        [% if Model.BT" +
"Address2 != null and Model.BTAddress2 != \"\" -%]\r\n                                " +
"        [[Model.BTAddress2]] <br />\r\n                                        [% e" +
"ndif -%]\r\n                                        [[Model.BTCity]], [[Model.BTSta" +
"te]] [[Model.BTPostalCode]]\r\n                                        [% if Model." +
"BTCountry != null and Model.BTCountry != \"\" -%] <br />\r\n                        " +
"                [[Model.BTCountry]] <br />\r\n                                     " +
"   [% endif -%]\r\n                                        [% if Model.BTPhone1 != nu" +
"ll and Model.BTPhone1 != \"\" -%]\r\n                                        [[Model" +
".BTPhone1]] <br />\r\n                                        [% endif -%]\r\n       " +
"                                 [% if Model.BTEmail != null and Model.BTEmail !=" +
" \"\" -%]\r\n                                        [[Model.BTEmail]] <br />\r\n      " +
"                                  [% endif -%]\r\n                                   " +
" </div>\r\n                                </div>\r\n                            </td>\r\n     " +
"                       <td");

// This fixed 10% spacer cell keeps the billing and shipping columns apart on one table row.
WriteLiteral(" width=\"10%\"");

WriteLiteral(">&nbsp;</td>\r\n                            <td");

WriteLiteral(" class=\"bill-ship ship\"");

// The heading depends on an exact match of FulfillmentMethod with "PickUp". Any other value,
// including null or "pickup", gives "Shipping Information". Unlike the billing block, the shipping
// city line ends with its own <br />, so the country check does not add another break.
WriteLiteral(">\r\n                                <div>\r\n            " +
"                        [% if Model.FulfillmentMethod == \"PickUp\" -%]\r\n        " +
"                            <h4>Pick Up Location</h4>\r\n                            " +
"        [% else -%]\r\n                                    <h4>Shipping Information<" +
"/h4>\r\n                                    [% endif -%]\r\n                        " +
"            <div>[[Model.STDisplayName]]</div>\r\n                                   " +
" <div>\r\n                                        [% if Model.STCompany != null and" +
" Model.STCompany != \"\" -%]\r\n                                        [[Model.STCo" +
"mpany]] <br />\r\n                                        [% endif -%]\r\n             " +
"                           [% if Model.STAddress1 != null and Model.STAddress1 !=" +
" \"\" -%]\r\n                                        [[Model.STAddress1]] <br />\r\n   " +
"                                     [% endif -%]\r\n                                " +
"        [% if Model.STAddress2 != null and Model.STAddress2 != \"\" -%]\r\n          " +
"                              [[Model.STAddress2]] <br />\r\n                        " +
"                [% endif -%]\r\n                                        [[Model.STCity]" +
"], [[Model.STState]] [[Model.STPostalCode]] <br />\r\n                                " +
"        [% if Model.STCountry != null and Model.STCountry != \"\" -%]\r\n           " +
"                             [[Model.STCountry]] <br />\r\n                          " +
"              [% endif -%]\r\n                                        [% if Model.STP" +
"hone1 != null and Model.STPhone1 != \"\" -%]\r\n                                     " +
"   [[Model.STPhone1]] <br />\r\n                                        [% endif -%" +
"]\r\n                                        [% if Model.STEmail != null and Model.S" +
"TEmail != \"\" -%]\r\n                                        [[Model.STEmail]] <br />" +
"\r\n                                        [% endif -%]\r\n                             " +
"       </div         >              \r\n                                </div>\r\n      " +
"                      </td>\r\n                        </tr>\r\n                    </" +
"table>\r\n                </div>\r\n                <br />\r\n                <br />\r\n  " +
"              <table");

WriteLiteral(" border=\"0\"");

WriteLiteral(" cellpadding=\"0\"");

WriteLiteral(" cellspacing=\"5\"");

WriteLiteral(" width=\"500\"");

// The id and the info-tbl class both mark the line-item table. The info-tbl rules in the head set
// an 80% width, column padding, nowrap text and a bold underline on header cells.
WriteLiteral(" id=\"orderSummary\"");

WriteLiteral(" class=\"info-tbl\"");

WriteLiteral(">\r\n                    <tr>\r\n                        <th");

WriteLiteral(" class=\"left\"");

WriteLiteral("><b>Product Number</b></th>\r\n                        <th");

WriteLiteral(" class=\"left\"");

// The Brand header appears only when both EnableBrands and IsAnyProductWithBrand are true. The
// per-line Brand cell further down uses the same two conditions, so header and body rows always
// have the same column count. If either condition is changed in only one place, the columns fall
// out of line.
WriteLiteral("><b>Description</b></th>\r\n                        [% if Model.EnableBrands and" +
" Model.IsAnyProductWithBrand -%]\r\n                        <th");

WriteLiteral(" class=\"left\"");

WriteLiteral("><b>Brand</b></th>\r\n                        [% endif -%]\r\n                 " +
"       <th");

WriteLiteral(" class=\"right\"");

WriteLiteral("><b>Qty</b></th>\r\n                        <th");

WriteLiteral(" class=\"right\"");

WriteLiteral("><b>Unit Price</b></th>\r\n                        <th");

WriteLiteral(" class=\"right\"");

// Emits one table row per entry in Model.OrderLines. An empty list leaves just the header row.
// Each row reads only fields of the current orderLine, plus the same model-level brand condition.
WriteLiteral("><b>Extended Amount</b></th>\r\n                    </tr>\r\n                   " +
" [% for orderLine in Model.OrderLines -%]\r\n                    <tr>\r\n             " +
"           <td");

WriteLiteral(" class=\"left\"");

WriteLiteral(">[[orderLine.ProductNumber]]<br /></td>\r\n                        <td");

WriteLiteral(" class=\"left\"");

WriteLiteral(">[[orderLine.Description]]</td>\r\n                        [% if Model.Enabl" +
"eBrands and Model.IsAnyProductWithBrand -%]\r\n                        <td");

WriteLiteral(" class=\"left\"");

WriteLiteral(">[[orderLine.BrandName]]</td>\r\n                        [% endif -%]\r\n     " +
"                   <td");

WriteLiteral(" class=\"right\"");

// Quantity, unit price and extended amount come from ready-made display values. The template does
// no arithmetic, so a line showing 2 at 5.00 shows whatever ExtendedUnitNetPriceDisplay holds, not
// a product worked out here.
WriteLiteral(">[[orderLine.QtyOrderedDisplay]]</td>\r\n                        <td");

WriteLiteral(" class=\"right\"");

WriteLiteral(">[[orderLine.UnitNetPriceDisplay]]</td>\r\n                        <td");

WriteLiteral(" class=\"right\"");

WriteLiteral(">[[orderLine.ExtendedUnitNetPriceDisplay]]</td>\r\n                    </tr>" +
"\r\n                    [% endfor -%]\r\n                </table>\r\n            </d" +
"iv>\r\n            <br />\r\n            <div");

WriteLiteral(" class=\"subtotal\"");

WriteLiteral(">\r\n                <table");

WriteLiteral(" border=\"0\"");

WriteLiteral(" cellpadding=\"0\"");

WriteLiteral(" cellspacing=\"5\"");

WriteLiteral(">\r\n                    <tr>\r\n                        <td");

// This blank row spans the three columns of the totals table to leave a gap above the first total.
WriteLiteral(" colspan=\"3\"");

WriteLiteral(">&nbsp;</td>\r\n                    </tr>\r\n                    <tr>\r\n           " +
"             <td");

WriteLiteral(" class=\"summury-label\"");

WriteLiteral(">Order Subtotal&nbsp;</td>\r\n                        <td");

// The middle 50% blank cell in each totals row pushes the right-aligned value away from its label.
// Every totals row repeats this label, spacer, value pattern.
WriteLiteral(" width=\"50%\"");

WriteLiteral(">&nbsp;</td>\r\n                        <td");

WriteLiteral(" class=\"summury-value\"");

WriteLiteral(" style=\"color: grey;\"");

WriteLiteral(">[[Model.OrderSubTotalDisplay]]</td>\r\n                    </tr>\r\n        " +
"            <tr>\r\n                        <td");

WriteLiteral(" class=\"summury-label\"");

WriteLiteral(">Shipping & Handling&nbsp;</td>\r\n                        <td");

WriteLiteral(" width=\"50%\"");

WriteLiteral(">&nbsp;</td>\r\n                        <td");

WriteLiteral(" class=\"summury-value\"");

WriteLiteral(" style=\"color: grey;\"");

// Two tax layouts. If CustomerOrderTaxes has one or more entries, one row is written per tax, and
// TotalTaxDisplay is not shown. If the list is empty, a single "Tax" row shows TotalTaxDisplay.
// For example, two tax entries give two rows and no combined tax row.
WriteLiteral(">[[Model.FullShippingChargeDisplay]]</td>\r\n                    </tr>\r\n       " +
"             [% if Model.CustomerOrderTaxes.size > 0 -%]\r\n                    [" +
"% for customerOrderTax in Model.CustomerOrderTaxes -%]\r\n                    <tr" +
">\r\n                        [% if customerOrderTax.TaxDescription != null and cus" +
"tomerOrderTax.TaxDescription != \"\" -%]\r\n                        <td");

WriteLiteral(" class=\"summury-label\"");

// A tax with a null or empty TaxDescription falls back to the plain label "Tax", so every tax row
// has a label.
WriteLiteral(">[[customerOrderTax.TaxDescription]]&nbsp;</td>\r\n                       " +
" [% else -%]\r\n                        <td");

WriteLiteral(" class=\"summury-label\"");

WriteLiteral(">Tax&nbsp;</td>\r\n                        [% endif -%]\r\n                   " +
"     <td");

WriteLiteral(" width=\"50%\"");

WriteLiteral(">&nbsp;</td>\r\n                        <td");

WriteLiteral(" class=\"summury-value\"");

WriteLiteral(" style=\"color: grey;\"");

WriteLiteral(">[[customerOrderTax.TaxAmountDisplay]]</td>\r\n                    </tr>\r\n  " +
"                  [% endfor -%]\r\n                    [% else -%]\r\n               " +
"     <tr>\r\n                        <td");

WriteLiteral(" class=\"summury-label\"");

WriteLiteral(">Tax&nbsp;</td>\r\n                        <td");

WriteLiteral(" width=\"50%\"");

WriteLiteral(">&nbsp;</td>\r\n                        <td");

WriteLiteral(" class=\"summury-value\"");

WriteLiteral(" style=\"color: grey;\"");

WriteLiteral(">[[Model.TotalTaxDisplay]]</td>\r\n                    </tr>\r\n                   " +
" [% endif -%]\r\n                    <tr>\r\n                        <td");

WriteLiteral(" class=\"summury-label\"");

WriteLiteral(">Order Total&nbsp;</td>\r\n                        <td");

WriteLiteral(" width=\"50%\"");

WriteLiteral(">&nbsp;</td>\r\n                        <td");

WriteLiteral(" class=\"summury-value\"");

WriteLiteral(" style=\"color: grey;\"");

// The grand total is also a ready-made display value; it is not the sum of the rows above as
// worked out by this template.
WriteLiteral(">[[Model.OrderGrandTotalDisplay]]</td>\r\n                    </tr>\r\n        " +
"        </table>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"order-notes\"");

// The notes heading and text appear only when Model.Notes is neither null nor empty. The pre-line
// white-space style keeps the line breaks inside the note text and collapses runs of spaces.
WriteLiteral(">\r\n                <p>\r\n                    [% if Model.Notes != null and" +
" Model.Notes != \"\" -%]\r\n                    <h4>Order Notes</h4>\r\n             " +
"       <div");

WriteLiteral(" style=\"white-space: pre-line\"");

WriteLiteral(">\r\n                        [[Model.Notes]]\r\n                    </div>\r\n       " +
"             [% endif -%]\r\n                </p>\r\n            </div>\r\n           <d" +
"iv");

WriteLiteral(" class=\"order-approver-actions\"");

// The "Order Approver Actions" heading sits outside the loop, so it always appears. The loop then
// writes one link block per entry in Model.ApproverActions. An empty list leaves the heading with
// no links beneath it.
WriteLiteral(">\r\n                <h4>Order Approver Actions</h4>\r\n                [% for app" +
"roverAction in Model.ApproverActions -%]\r\n                <div");

WriteLiteral(" class=\"order-approver-action-link\"");

WriteLiteral(">\r\n                    <a");

// The action URL placeholder sits inside the quoted href, so the expanded value becomes the link
// target and Label becomes the visible link text.
WriteLiteral(" href=\"[[approverAction.Url]]\"");

// The last chunk closes the notes, actions, body-copy and wrapper elements and then the body and
// html elements, which ends the document. Any element opened in an earlier chunk must be closed
// here for the markup to stay well formed.
WriteLiteral(">[[approverAction.Label]]</a><br />\r\n                </div>\r\n              " +
"  [% endfor -%]\r\n           </div>\r\n        </div>\r\n\r\n    </div>\r\n</body>\r\n</htm" +
"l>\r\n");

        }
    }
}
#pragma warning restore 1591
