#pragma warning disable 1591

namespace ASP
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/PdfViews/InvoiceDetails.cshtml")]
    public class _Themes_Responsive_Views_Directives_PdfViews_InvoiceDetails_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Directives_PdfViews_InvoiceDetails_cshtml()
        {
        }
        public override void Execute()
        {



WriteLiteral("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html");

WriteLiteral(" xmlns=\"http://www.w3.org/1999/xhtml\"");

WriteLiteral(">\r\n<head>\r\n    <meta");

WriteLiteral(" http-equiv=\"Content-Type\"");

WriteLiteral(" content=\"text/html; charset=utf-8\"");

WriteLiteral("/>\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://fonts.googleapis.com/css?family=Roboto\"");

WriteLiteral(">\r\n    <title>[% translate \"Share Invoice\" %]</title>\r\n    <style>\r\n        h1, h2, h" +
"3, h4, h5, h6 {\r\n            font-size: 16px;\r\n            font-weight: normal;" +
"\r\n        }\r\n\r\n        h2 {\r\n            font-size: 18px;\r\n            padding: 4p" +
"x 2px;\r\n            font-weight: bold;\r\n            margin-bottom: 0;\r\n        " +
"}\r\n\r\n        q:before, q:after {\r\n            content: \'\';\r\n        }\r\n\r\n        bo" +
"dy {\r\n            font-family: \'Roboto\', sans-serif;\r\n            font-size: 16px;" +
"\r\n            color: #252525;\r\n        }\r\n\r\n        .logo-image {\r\n            " +
"height: 150px;\r\n            max-width: 300px; \r\n            object-fit: cover;\r\n " +
"       }\r\n\r\n        .right {\r\n            text-align: right;\r\n        }\r\n\r\n        " +
".left {\r\n            text-align: left;\r\n        }\r\n\r\n        .invoice-total > td " +
"{\r\n            border-top: 1px solid #DCDCDC;\r\n            font-weight: bold;\r\n   " +
"     }\r\n\r\n        .main-block {\r\n            margin-bottom: 15px;\r\n            width" +
": 100%;\r\n        }\r\n\r\n        .general-information {\r\n            width: 100%;\r\n " +
"           position: relative;\r\n            float: left;\r\n            display: bl" +
"ock;\r\n            vertical-align: top;\r\n        }\r\n\r\n        .order-details-top " +
"{\r\n            margin-bottom: 20px;\r\n            border: 1px solid #DCDCDC;\r\n     " +
"       padding: 14px;\r\n            width: 100%;\r\n        }\r\n\r\n        .order-detai" +
"ls-top > ul {\r\n            list-style: none;\r\n        }\r\n\r\n        .row:before, " +
".row:after {\r\n            content: \" \";\r\n            display: table;\r\n        }" +
"\r\n\r\n        .order-details-left {\r\n            width: 50%;\r\n            padding-l" +
"eft: 5px;\r\n            padding-right: 5px;\r\n            vertical-align: top;\r\n    " +
"    }\r\n\r\n        .order-details-left table {\r\n            width: 100%;\r\n        " +
"}\r\n\r\n        .order-details-left table td {\r\n            padding: 5px 0;\r\n        " +
"}\r\n\r\n        .ship-info {\r\n            margin-bottom: 5px;\r\n            padding-t" +
"op: 15px;\r\n        }\r\n\r\n        .order-details-right {\r\n            width: 50%;" +
"\r\n            padding-left: 5px;\r\n            padding-right: 5px;\r\n            v" +
"ertical-align: top;\r\n        }\r\n\r\n        .bill-info {\r\n            margin-bottom:" +
" .8em;\r\n            margin: 0;\r\n            padding: 7px 0 0 0;\r\n        }\r\n\r\n  " +
"      .list-item {\r\n            margin-top: 5px;\r\n            margin-bottom: 5px;\r\n" +
"            font-size: 16px;\r\n        }\r\n\r\n        .summary-block {\r\n            " +
"width: 35%;\r\n            padding-left: 5px;\r\n            vertical-align: top;\r\n  " +
"      }\r\n\r\n        .order-subtotal {\r\n            border: 1px solid #DCDCDC;\r\n  " +
"          width: 100%;\r\n            border-collapse: collapse;\r\n        }\r\n\r\n    " +
"    .order-subtotal .subtotal-title {\r\n            padding-top: 20px;\r\n        }" +
"\r\n\r\n        .order-subtotal tr td {\r\n            padding: 5px;\r\n            font-s" +
"ize: 16px;\r\n        }\r\n\r\n        .sub-amount, .sub-label {\r\n            padding-b" +
"ottom: 3px;\r\n            padding-top: 3px;\r\n            padding-left: 5px;\r\n       " +
" }\r\n\r\n        .od-lbl {\r\n            width: auto;\r\n            padding-right: 5px" +
";\r\n            font-weight: bold;\r\n            margin-bottom: 0;\r\n        }\r\n\r\n   " +
"     .od-data {\r\n            color: #252525;\r\n            margin-bottom: 0;\r\n      " +
"  }\r\n\r\n        .oc-head {\r\n            margin-bottom: 4px;\r\n            padding-t" +
"op: 0;\r\n            padding-bottom: 0;\r\n            font-weight: bold;\r\n        }" +
"\r\n\r\n        .oc-head > h3 {\r\n            font-weight: bold;\r\n        }\r\n\r\n        " +
".sub-amount {\r\n            text-align: right;\r\n            padding-right: 5px;\r\n " +
"       }\r\n\r\n        .order-total {\r\n            font-weight: bold;\r\n            " +
"font-size: 16px;\r\n        }\r\n\r\n        .order-total .sub-label, .order-total .sub-" +
"amount {\r\n            padding-bottom: 15px;\r\n        }\r\n\r\n        .order-details" +
" {\r\n            border: 1px solid #DCDCDC;\r\n            width: 100%;\r\n            " +
"border-collapse: collapse;\r\n        }\r\n\r\n        .products-header > th {\r\n       " +
"     background-color: #eeeeee;\r\n            padding: 8px 7px;\r\n        }\r\n\r\n       " +
" .product-line > td {\r\n            border-bottom: 1px solid #DCDCDC;\r\n            p" +
"adding: 5px 7px;\r\n        }\r\n\r\n        .item-name > h3 {\r\n            font-weight: " +
"bold;\r\n            margin-top: 6px;\r\n        }\r\n\r\n        .item-num > h3 {\r\n     " +
"       margin-top: 6px;\r\n        }\r\n\r\n        .item-notes > h3 {\r\n            margi" +
"n-top: 6px;\r\n            margin-bottom: 0;\r\n            font-style: italic;\r\n       " +
" }\r\n\r\n        .product-line {\r\n            vertical-align: top;\r\n        }\r\n\r\n   " +
"     .item-subtotal {\r\n            font-weight: bold;\r\n        }\r\n\r\n        .ship-" +
"method {\r\n            float: none;\r\n            padding-top: 10px;\r\n        }\r\n " +
"   </style>\r\n</head>\r\n\r\n<body>\r\n[% if Model.LogoImagePath != null and Model.LogoI" +
"magePath != \"\" -%]\r\n<div>\r\n    <img");

WriteLiteral(" class=\"logo-image\"");

WriteLiteral(" src=\"[[Model.LogoImagePath]]\"");

WriteLiteral("  alt=\"Company Logo\"");

WriteLiteral("/>\r\n</div>\r\n[% endif -%]\r\n<div>\r\n<h2>[% translate \"Invoice #\" %] [[Model.Invoic" +
"eNumber]]</h2>\r\n<table");

WriteLiteral(" class=\"main-block\"");

WriteLiteral(">\r\n    <tr>\r\n        <td");

WriteLiteral(" class=\"general-information\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"order-details-top\"");

WriteLiteral(">\r\n                <tr>\r\n                    <td");

WriteLiteral(" class=\"order-details-left\"");

WriteLiteral(">\r\n                        <table>\r\n                            <tr>\r\n       " +
"                         <td>\r\n                                    <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \"Invoice Date\" %]:</h3>\r\n                                </td>\r\n   " +
"                             <td>\r\n                                    <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(">[[Model.InvoiceDateDisplay]]</h3>\r\n                                </td>\r\n         " +
"                   </tr>\r\n                            <tr>\r\n                            " +
"    <td>\r\n                                    <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \"Invoice Due Date\" %]:</h3>\r\n                                </td>\r\n" +
"                                <td>\r\n                                    <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(">[[Model.DueDateDisplay]]</h3>\r\n                                </td>\r\n           " +
"                 </tr>\r\n                            <tr>\r\n                              " +
"  <td>\r\n                                    <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \"Terms\" %]:</h3>\r\n                                </td>\r\n            " +
"                    <td>\r\n                                    <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(">[[Model.Terms]]</h3>\r\n                                </td>\r\n                   " +
"         </tr>\r\n                            <tr>\r\n                                <t" +
"d>\r\n                                    <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \"PO #\" %]:</h3>\r\n                                </td>\r\n                " +
"                <td>\r\n                                    <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(">[[Model.CustomerPO]]</h3>\r\n                                </td>\r\n                " +
"            </tr>\r\n                            [% if Model.Status != null and Model.St" +
"atus != \"\" -%]\r\n                            <tr>\r\n                                <t" +
"d>\r\n                                    <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \"Status\" %]:</h3>\r\n                                </td>\r\n            " +
"                    <td>\r\n                                    <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(">[[Model.Status]]</h3>\r\n                                </td>\r\n                    " +
"        </tr>\r\n                            [% endif -%]\r\n                        </tab" +
"le>\r\n                        <div");

WriteLiteral(" class=\"ship-info\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                <h3>[% translate \"Shipping Address\" %]</h3>\r" +
"\n                            </div>\r\n                            <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.STCompanyName]]</p>\r\n                            <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.STAddress1]]</p>\r\n                            [% if Model.STAddress2 != " +
"null and Model.STAddress2 != \"\" -%]\r\n                            <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.STAddress2]]</p>\r\n                            [% endif -%]\r\n          " +
"                  <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">\r\n                                [[Model.ShipToCity]]\r\n                       " +
"         [% if Model.ShipToCity != null and Model.ShipToCity != \"\" and Model.ShipToSt" +
"ate != null and Model.ShipToState != \"\" -%]\r\n                                , [[Mode" +
"l.ShipToState]] [[Model.ShipToPostalCode]]\r\n                                [% endif -" +
"%]\r\n                            </p>\r\n                            <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.STCountry]]</p>\r\n                        </div>\r\n                    <" +
"/td>\r\n                    <td");

WriteLiteral(" class=\"order-details-right\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"bill-info\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                <h3>[% translate \"Billing Address\" %]</h3>\r\n   " +
"                         </div>\r\n                            <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.BTCompanyName]]</p>\r\n                            <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.BTAddress1]]</p>\r\n                            [% if Model.BTAddress2 !=" +
" null and Model.BTAddress2 != \"\" -%]\r\n                            <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.BTAddress2]]</p>\r\n                            [% endif -%]\r\n              " +
"              <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">\r\n                                [[Model.BillToCity]]\r\n                         " +
"       [% if Model.BillToCity != null and Model.BillToCity != \"\" and Model.BillToStat" +
"e != null and Model.BillToState != \"\" -%]\r\n                                , [[Model" +
".BillToState]] [[Model.BillToPostalCode]]\r\n                                [% endif -%" +
"]\r\n                            </p>\r\n                            <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.BTCountry]]</p>\r\n                        </div>\r\n                      " +
"  [% if Model.ShipCode != null and Model.ShipCode != \"\" -%]\r\n                       " +
" <div");

WriteLiteral(" class=\"ship-method\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                <h3>[% translate \"Shipping Method\" %]</h3>\r\n " +
"                           </div>\r\n                            <div>[[Model.ShipCode]]<" +
"/div>\r\n                        </div>\r\n                        [% endif -%]\r\n        " +
"                [% if Model.Notes != null and Model.Notes != \"\" -%]\r\n                " +
"        <div");

WriteLiteral(" class=\"notes\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                <h3>[% translate \"Order Notes\" %]</h3>\r\n       " +
"                     </div>\r\n                            <div>[[Model.Notes]]</div>\r\n " +
"                       </div>\r\n                        [% endif -%]\r\n                 " +
"   </td>\r\n                </tr>\r\n            </table>\r\n        </td>\r\n        <td");

WriteLiteral(" class=\"summary-block\"");

WriteLiteral(">\r\n            <table");

WriteLiteral(" class=\"order-subtotal\"");

WriteLiteral(">\r\n                <tr>\r\n                    <td");

WriteLiteral(" class=\"subtotal-title\"");

WriteLiteral(" colspan=\"2\"");

WriteLiteral(">\r\n                        <h3");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">[% translate \"Invoice Summary\" %]</h3>\r\n                    </td>\r\n             " +
"   </tr>\r\n                <tr>\r\n                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Subtotal\" %]</td>\r\n                    <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.ProductTotalDisplay]]</td>\r\n                </tr>\r\n                <tr>\r\n " +
"                   <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Shipping & Handling\" %]</td>\r\n                    <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.ShippingAndHandlingDisplay]]</td>\r\n                </tr>\r\n             " +
"   <tr>\r\n                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Misc. Charge\" %]</td>\r\n                    <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.OtherChargesDisplay]]</td>\r\n                </tr>\r\n                <tr" +
">\r\n                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Discounts\" %]</td>\r\n                    <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.DiscountAmountDisplay]]</td>\r\n                </tr>\r\n                [" +
"% if Model.DiscountAmount > 0 -%]\r\n                <tr");

WriteLiteral(" class=\"promo-applied\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Order Discount\" %]</td>\r\n                    <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">-[[Model.DiscountAmountDisplay]]</td>\r\n                </tr>\r\n                " +
"[% endif -%]\r\n                [% if Model.InvoiceHistoryTaxes.size == 0 -%]\r\n          " +
"      <tr>\r\n                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Taxes\" %]</td>\r\n                    <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.TaxAmountDisplay]]</td>\r\n                </tr>\r\n                [% end" +
"if -%]\r\n                [% for invoiceHistoryTax in Model.InvoiceHistoryTaxes -%]\r\n  " +
"              <tr");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">\r\n                    [% if invoiceHistoryTax.TaxDescription != null and inv" +
"oiceHistoryTax.TaxDescription != \"\" -%]\r\n                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[[invoiceHistoryTax.TaxDescription]]</td>\r\n                    [% else -%]" +
"\r\n                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Taxes\" %]</td>\r\n                    [% endif -%]\r\n          " +
"          <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[invoiceHistoryTax.TaxAmountDisplay]]</td>\r\n                </tr>\r\n            " +
"    [% endfor -%]\r\n                <tr");

WriteLiteral(" class=\"invoice-total\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Invoice Total\" %]</td>\r\n                    <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.InvoiceTotalDisplay]]</td>\r\n                </tr>\r\n                <tr" +
">\r\n                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Payments\" %]</td>\r\n                    <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.PaymentTotalDisplay]]</td>\r\n                </tr>\r\n                <tr");

WriteLiteral(" class=\"order-total\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Balance Due\" %]</td>\r\n                    <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.CurrentBalanceDisplay]]</td>\r\n                </tr>\r\n            </ta" +
"ble>\r\n        </td>\r\n    </tr>\r\n</table>\r\n<table");

WriteLiteral(" class=\"order-details\"");

WriteLiteral(">\r\n    <tr");

WriteLiteral(" class=\"products-header\"");

WriteLiteral(">\r\n        <th");

WriteLiteral(" class=\"left\"");

WriteLiteral(">[% translate \"Product\" %]</th>\r\n        <th");

WriteLiteral(" class=\"right\"");

WriteLiteral(">[% translate \"Price\" %]</th>\r\n        <th");

WriteLiteral(" class=\"right\"");

WriteLiteral(">[% translate \"QTY_quantity\" %]</th>\r\n        <th");

WriteLiteral(" class=\"right\"");

WriteLiteral(">[% translate \"Discount\" %]</th>\r\n        <th");

WriteLiteral(" class=\"right\"");

WriteLiteral(">[% translate \"Subtotal\" %]</th>\r\n    </tr>\r\n    [% for line in Model.InvoiceLin" +
"es -%]\r\n    <tr");

WriteLiteral(" class=\"product-line\"");

WriteLiteral(">\r\n        <td>\r\n            <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                <h3>\r\n                    [% if line.ShortDescription != nu" +
"ll and line.ShortDescription != \"\" -%]\r\n                    [[line.ShortDescription" +
"]]\r\n                    [% else -%]\r\n                    [[line.Description]]\r\n     " +
"               [% endif -%]\r\n                </h3>\r\n            </div>\r\n            <" +
"div");

WriteLiteral(" class=\"item-num\"");

WriteLiteral(">\r\n                <h3>\r\n                    [[line.ProductERPNumber]]\r\n          " +
"          [% if line.ManufacturerItem != null and line.ManufacturerItem != \"\" -%]\r\n   " +
"                 [% translate \"MFG #:\" %] [[line.ManufacturerItem]]\r\n                 " +
"   [% endif -%]\r\n                </h3>\r\n            </div>\r\n            [% if line.No" +
"tes != null and line.Notes != \"\" -%]\r\n            <div");

WriteLiteral(" class=\"item-notes\"");

WriteLiteral(">\r\n                <h3>[% translate \"Line Notes\" %]: [[line.Notes]]</h3>\r\n   " +
"         </div>\r\n            [% endif -%]\r\n        </td>\r\n        <td>\r\n            <div");

WriteLiteral(" class=\"price right\"");

WriteLiteral(">\r\n                <h3");

WriteLiteral(" class=\"price-sale\"");

WriteLiteral(">[[line.UnitPriceDisplay]]</h3>\r\n                <h3");

WriteLiteral(" class=\"selected-uom\"");

WriteLiteral(">[[line.UnitOfMeasure]]</h3>\r\n            </div>\r\n        </td>\r\n        <td>\r\n" +
"            <div");

WriteLiteral(" class=\"item-qty right\"");

WriteLiteral(">\r\n                <h3>[[line.QtyInvoiced]]</h3>\r\n            </div>\r\n        <" +
"/td>\r\n        <td>\r\n            [% if line.DiscountAmount > 0 -%]\r\n            <" +
"div");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n                <h3>[[line.DiscountAmountDisplay]]</h3>\r\n            </div>\r" +
"\n            [% endif -%]\r\n        </td>\r\n        <td>\r\n            <div");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n                <h3");

WriteLiteral(" class=\"item-subtotal\"");

WriteLiteral(">[[line.LineTotalDisplay]]</h3>\r\n            </div>\r\n        </td>\r\n    </tr>\r" +
"\n    [% endfor -%]\r\n</table>\r\n</div>\r\n</body>\r\n</html>");

        }
    }
}
#pragma warning restore 1591
