namespace ASP
{
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.WebPages;
    using Jalnotec.Core.Translation;
    using Jalnotec.Core.Plugins.VelocityTemplate;
    using Jalnotec.Data.Repositories.Interfaces;
    using Jalnotec.Core.Plugins.Pipelines;
    using Jalnotec.Core.Context.Services.Interfaces;
    using Jalnotec.Core.WebFramework;
    using Jalnotec.Core.Plugins.ETL;
    using Jalnotec.Core.Plugins.Dashboards;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Data;
    using Jalnotec.Core.Plugins.Caching;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.Email;
    using Jalnotec.Core.Context.Services;
    using Jalnotec.Core.Plugins.Profiles;
    using Jalnotec.Core.Plugins.Routing;
    using Jalnotec.Core.Interfaces.Localization;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Plugins.Rfp;
    using Jalnotec.Core.Interfaces.Plugins.Entities;
    using Jalnotec.Core.Interfaces.Plugins.UI;
    using Jalnotec.Common.Visitor;
    using Jalnotec.Data.Repositories;
    using Jalnotec.Core.Plugins.ImportExport;
    using Jalnotec.Core.SystemSetting.Groups.ContentSecurity;
    using Jalnotec.Core.Interfaces.Security.DataMappers;
    using Jalnotec.Account.Services;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.Data;
    using Jalnotec.Core.SystemSetting.Groups.Orders;
    using Jalnotec.Core.SystemSetting.Groups.Icons;
    using System.ComponentModel.DataAnnotations;
    using Jalnotec.Common;
    using Jalnotec.ContentPages.Repositories.Interfaces;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/PdfViews/OrderDetails.cshtml")]
    public class _Themes_Responsive_Views_Directives_PdfViews_OrderDetails_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<dynamic>
    {
#line hidden

        public _Themes_Responsive_Views_Directives_PdfViews_OrderDetails_cshtml()
        {
        }

        public override void Execute()
        {
WriteLiteral("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/D" +
"TD/xhtml1-transitional.dtd\">\r\n<html");

WriteLiteral(" xmlns=\"http://www.w3.org/1999/xhtml\"");

WriteLiteral(">\r\n<head>\r\n    <meta");

WriteLiteral(" http-equiv=\"Content-Type\"");

WriteLiteral(" content=\"text/html; charset=utf-8\"");

WriteLiteral(" />\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://fonts.googleapis.com/css?family=Roboto\"");

WriteLiteral(">\r\n    <title>[% translate \'Share Order\' %]</title>\r\n    <style>\r\n        h1, h2, h" +
"3, h4, h5, h6 {\r\n            font-size: 16px;\r\n            font-weight: normal;\r\n" +
"        }\r\n\r\n        h2 {\r\n            font-size: 18px;\r\n            padding: 4px " +
"2px;\r\n            font-weight: bold;\r\n            margin-bottom: 0;\r\n        }" + @"

        q:before, q:after {
            content: '';
        }

        body {
            font-family: 'Roboto', sans-serif;
            font-size: 16px;
            color: #252525;
        }

        .right {
            text-align: right;
        }

        .left {
            text-align: left;
        }

        .order-total > td {
            border-top: 1px solid #DCDCDC;
            font-weight: bold;
        }

        .main-block {
            margin-bottom: 15px;
            width: 100%;
        }

        .general-information {
            width: 100%;
            position: relative;
            float: left;
            display: block;
            vertical-align: top;
        }

        .order-details-top {
            margin-bottom: 20px;
            border: 1px solid #DCDCDC;
            padding: 14px;
            width: 100%;
        }

            .order-details-top > ul {
                list-style: none;
            }

        .row:before, .row:after {
            content: "" "";
            display: table;
        }

        .order-details-left {
            width: 50%;
            padding-left: 5px;
            padding-right: 5px;
            vertical-align: top;
        }

        .order-details-left table {
            width: 100%;
        }

        .order-details-left table td {
            padding: 5px 0;
        }

        .ship-info {
            margin-bottom: 5px;
            padding-top: 15px;
        }

        .order-details-right {
            width: 50%;
            padding-left: 5px;
            padding-right: 5px;
            vertical-align: top;
        }

        .bill-info {
            margin-bottom: .8em;
            margin: 0;
            padding: 7px 0 0 0;
        }

        .notes {
            margin-bottom: 5px;
        }

        .list-item {
            margin-top: 5px;
            margin-bottom: 5px;
            font-size: 16px;
        }

        .summary-block {
            width: 35%;
            padding-left: 5px;
            vertical-align: top;
        }

        .order-subtotal {
            border: 1px solid #DCDCDC;
            width: 100%;
            border-collapse: collapse;
        }

        .order-subtotal .subtotal-title {
            padding-top: 20px;
        }

        .order-subtotal tr td {
            padding: 5px;
            font-size: 16px;
        }

        .sub-amount, .sub-label {
            padding-bottom: 3px;
            padding-top: 3px;
            padding-left: 5px;
        }

        .promotions {
            font-style: italic;
        }

        .od-lbl {
            width: auto;
            padding-right: 5px;
            font-weight: bold;
            margin-bottom: 0;
        }

        .od-data {
            color: #252525;
            margin-bottom: 0;
        }

        .oc-head {
            margin-bottom: 4px;
            padding-top: 0;
            padding-bottom: 0;
            font-weight: bold;
        }

            .oc-head > h3 {
                font-weight: bold;
            }

        .sub-amount {
            text-align: right;
            padding-right: 5px;
        }

        .order-total {
            font-weight: bold;
            font-size: 16px;
        }

        .order-total .sub-label, .order-total .sub-amount {
                padding-bottom: 10px;
            }

        .discount-total .sub-amount {
            font-weight: bold;
            padding-bottom: 10px;
        }

        .order-details, .shipment-packages {
            border: 1px solid #DCDCDC;
            width: 100%;
            border-collapse: collapse;
        }

        .shipment-packages > td {
            text-align: left;
        }

        .products-header > th, .shipment-packages-header > th {
            background-color: #eeeeee;
            padding: 8px 7px;
        }

        .product-line > td, .shipment-package-line > td {
            border-bottom: 1px solid #DCDCDC;
            padding: 5px 7px;
        }

        .item-name > h3 {
            font-weight: bold;
            margin-top: 6px;
        }

        .item-num > h3 {
            margin-top: 6px;
        }

        .item-notes > h3 {
            margin-top: 6px;
            margin-bottom: 0;
            font-style: italic;
        }

        .product-line, .shipment-package-line {
            vertical-align: top;
        }

        .item-subtotal {
            font-weight: bold;
        }

        .ship-method {
            float: none;
            padding-top: 10px;
        }
    </style>
</head>

<body>
    [% if Model.LogoImagePath != null and Model.LogoImagePath != """" -%]" + "\r\n    <div>\r\n        <img");

WriteLiteral(" src=\"[[Model.LogoImagePath]]\"");

WriteLiteral(" max-height=\"150\"");

WriteLiteral(" max-width=\"300\"");

WriteLiteral(" alt=\"Company Logo\"");

WriteLiteral(" />\r\n    </div>\r\n    [% endif -%]\r\n    <div>\r\n        <h2>[% translate \'Order #\' %]\r\n" +
"        [% if Model.WebOrderNumber != null and Model.WebOrderNumber != \"\" -%]" +
@"
            [[Model.WebOrderNumber]]
        [% else -%]
            [[Model.ErpOrderNumber]]
        [% endif -%]
        </h2>
        <table");

WriteLiteral(" class=\"main-block\"");

WriteLiteral(">\r\n            <tr>\r\n                <td");

WriteLiteral(" class=\"general-information\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"order-details-top\"");

WriteLiteral(">\r\n                        <tr>\r\n                            <td");

WriteLiteral(" class=\"order-details-left\"");

WriteLiteral(">\r\n                                <table>\r\n                                    <tr>\r" +
"\n                                        <td>\r\n                                       " +
"     <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \"Order Date\" %]:</h3></td>\r\n                                       " +
" <td>\r\n                                            <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(">[[Model.OrderDateDisplay]]</h3></td>\r\n                                    </tr>\r\n " +
"                                   [% if Model.StatusDisplay != null and Model.Sta" +
"tusDisplay != \"\" -%]\r\n                                        <tr>\r\n                " +
"                            <td>\r\n                                                <" +
"h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \"Status\" %]:</h3></td>\r\n                                        " +
"    <td>\r\n                                                <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(">[[Model.StatusDisplay]]</h3></td>\r\n                                    " +
"    </tr>\r\n                                    [% endif -%]\r\n                         " +
"           <tr>\r\n                                        <td>\r\n                       " +
"                     <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \"Terms\" %]:</h3></td>\r\n                                        <td>\r" +
"\n                                            <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(">[[Model.Terms]]</h3></td>\r\n                                    </tr>\r\n             " +
"                       <tr>\r\n                                        <td>\r\n          " +
"                                  <h3");

WriteLiteral(" class=\"od-lbl\"");

WriteLiteral(">[% translate \"PO #\" %]:</h3></td>\r\n                                        <td>" +
"\r\n                                            <h3");

WriteLiteral(" class=\"od-data\"");

WriteLiteral(">[[Model.CustomerPO]]</h3></td>\r\n                                    </tr>\r\n     " +
"                           </table>\r\n                                <div");

WriteLiteral(" class=\"ship-info\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                        <h3>[% translate \"Shipping Address\" %]</h3" +
">\r\n                                    </div>\r\n                                    <p" +
"");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.STCompanyName]]</p>\r\n                                    <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.STAddress1]]</p>\r\n                                    [% if Model.STA" +
"ddress2 != null and Model.STAddress2 != \"\" -%]\r\n                               " +
"         <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.STAddress2]]</p>\r\n                                    [% endif -%]" +
"\r\n                                    <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.ShipToCity]]\r\n                                    [% if Model.ShipToC" +
"ity != null and Model.ShipToCity != \"\" and Model.ShipToState != null and Model.ShipToSta" +
"te != \"\" -%]\r\n                                        , [[Model.ShipToState]]" +
" [[Model.ShipToPostalCode]]\r\n                                    [% endif -%]\r" +
"\n                                    </p>\r\n                                    <p" +
"");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.STCountry]]</p>\r\n                                </div>\r\n               " +
"             </td>\r\n                            <td");

WriteLiteral(" class=\"order-details-right\"");

WriteLiteral(">\r\n                                <div");

WriteLiteral(" class=\"bill-info\"");

WriteLiteral(">\r\n                                    <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                        <h3>[% translate \"Billing Address\" %]</h3" +
">\r\n                                    </div>\r\n                                    <p" +
"");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.BTCompanyName]]</p>\r\n                                    <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.BTAddress1]]</p>\r\n                                    [% if Model.BTA" +
"ddress2 != null and Model.BTAddress2 != \"\" -%]\r\n                               " +
"         <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.BTAddress2]]</p>\r\n                                    [% endif -%]" +
"\r\n                                    <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.BillToCity]]\r\n                                    [% if Model.BillToCi" +
"ty != null and Model.BillToCity != \"\" and Model.BillToState != null and Model.BillToState" +
" != \"\" -%]\r\n                                        , [[Model.BillToState]] [[Mo" +
"del.BillToPostalCode]]\r\n                                    [% endif -%]\r\n" +
"                                    </p>\r\n                                    <p");

WriteLiteral(" class=\"list-item\"");

WriteLiteral(">[[Model.BTCountry]]</p>\r\n                                </div>\r\n              " +
"                  [% if Model.ShipCode != null and Model.ShipCode != \"\" -%]\r\n               " +
"                     <div");

WriteLiteral(" class=\"ship-method\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                            <h3>[% translate \"Shipping Method\" %" +
"]</h3>\r\n                                        </div>\r\n                         " +
"               <div>[[Model.ShipCode]]</div>\r\n                                  " +
"  </div>\r\n                                [% endif -%]\r\n                           " +
"     [% if Model.RequestedDeliveryDateDisplay != null -%]\r\n                        " +
"            <div");

WriteLiteral(" class=\"ship-method\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                            <h3>[% translate \"Requested Deliver" +
"y Date\" %]</h3>\r\n                                        </div>\r\n                       " +
"                 <div>[[Model.RequestedDeliveryDate]]</div>\r\n                    " +
"                </div>\r\n                                [% endif -%]\r\n                " +
"                [% if Model.Notes != null and Model.Notes != \"\" -%]\r\n           " +
"                         <div");

WriteLiteral(" class=\"notes\"");

WriteLiteral(">\r\n                                        <div");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">\r\n                                            <h3>[% translate \"Order Notes\" %]</h3>" +
"\r\n                                        </div>\r\n                                   " +
"     <div>[[Model.Notes]]</div>\r\n                                    </div>\r\n     " +
"                           [% endif -%]\r\n                            </td>\r\n       " +
"                 </tr>\r\n                    </table>\r\n                    [" +
"% if Model.ShipmentPackages.size > 0 -%]\r\n                        <table");

WriteLiteral(" class=\"shipment-packages\"");

WriteLiteral(">\r\n                            <tr");

WriteLiteral(" class=\"shipment-packages-header\"");

WriteLiteral(">\r\n                                <th");

WriteLiteral(" class=\"left\"");

WriteLiteral(">[% translate \"Ship Date\" %]</th>\r\n                                <th");

WriteLiteral(" class=\"left\"");

WriteLiteral(">[% translate \"Carrier\" %]</th>\r\n                                <th");

WriteLiteral(" class=\"left\"");

WriteLiteral(">[% translate \"Service\" %]</th>\r\n                                <th");

WriteLiteral(" class=\"left\"");

WriteLiteral(">[% translate \"Tracking #\" %]</th>\r\n                            </tr>\r\n       " +
"                     [% for package in Model.ShipmentPackages -%]\r\n                " +
"                <tr");

WriteLiteral(" class=\"shipment-package-line\"");

WriteLiteral(">\r\n                                    <td><h3>[[package.ShipmentDateDisplay]]</h3>" +
"</td>\r\n                                    <td><h3>[[package.Carrier]]</h3></td>" +
@"
                                    <td><h3>[[package.ShipVia]]</h3></td>
                                    <td><h3>[[package.TrackingNumber]]</h3></td>
                                </tr>
                            [% endfor -%]
                        </table>
                    [% endif -%]
                </td>
                <td");

WriteLiteral(" class=\"summary-block\"");

WriteLiteral(">\r\n                    <table");

WriteLiteral(" class=\"order-subtotal\"");

WriteLiteral(">\r\n                        <tr>\r\n                            <td");

WriteLiteral(" class=\"subtotal-title\"");

WriteLiteral(" colspan=\"2\"");

WriteLiteral(">\r\n                                <h3");

WriteLiteral(" class=\"oc-head\"");

WriteLiteral(">[% translate \"Order Summary\" %]</h3>\r\n                            </td>\r\n  " +
"                      </tr>\r\n                        <tr>\r\n                    " +
"        <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Subtotal\" %]</td>\r\n                            <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.OrderSubTotalDisplay]]</td>\r\n                        </tr>\r\n       " +
"                 [% for promotion in Model.OrderPromotions -%]\r\n                     " +
"       [% if promotion.PromotionResultType == \"AmountOffOrder\" or promotion.Promotion" +
"ResultType == \"PercentOffOrder\" -%]\r\n                                <tr");

WriteLiteral(" class=\"promotions\"");

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[[promotion.Name]]</td>\r\n                                    <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">-[[promotion.AmountDisplay]]</td>\r\n                                </tr>\r\n  " +
"                          [% endif -%]\r\n                        [% endfor -%]\r" +
"\n                        <tr>\r\n                            <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Shipping\" %]</td>\r\n                            <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.ShippingChargesDisplay]]</td>\r\n                        </tr>\r\n          " +
"              [% for promotion in Model.OrderPromotions -%]\r\n                     " +
"       [% if promotion.PromotionResultType == \"AmountOffShipping\" or promotion.Prom" +
"otionResultType == \"PercentOffShipping\" -%]\r\n                                <tr");

WriteLiteral(" class=\"promotions\"");

WriteLiteral(">\r\n                                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[[promotion.Name]]</td>\r\n                                    <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">-[[promotion.AmountDisplay]]</td>\r\n                                </tr>\r\n  " +
"                          [% endif -%]\r\n                        [% endfor -%]\r" +
"\n                        <tr>\r\n                            <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Handling\" %]</td>\r\n                            <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.HandlingChargesDisplay]]</td>\r\n                        </tr>\r\n          " +
"              <tr>\r\n                            <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Misc. Charge\" %]</td>\r\n                            <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.OtherChargesDisplay]]</td>\r\n                        </tr>\r\n          " +
"              [% if Model.TotalTaxDisplay != null and Model.TotalTaxDisplay != \"\" and Mo" +
"del.OrderHistoryTaxes.size == 0 -%]\r\n                            <tr>\r\n            " +
"                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Tax\" %]</td>\r\n                                <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.TotalTaxDisplay]]</td>\r\n                            </tr>\r\n             " +
"           [% endif -%]\r\n                        [% for orderHistoryTax in Model.O" +
"rderHistoryTaxes -%]\r\n                            <tr");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">\r\n                                [% if orderHistoryTax.TaxDescription != null" +
" and orderHistoryTax.TaxDescription != \"\" -%]\r\n                                  " +
"  <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[[orderHistoryTax.TaxDescription]]</td>\r\n                              " +
"  [% else -%]\r\n                                    <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Taxes\" %]</td>\r\n                                [% endif -%]" +
"\r\n                                <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[orderHistoryTax.TaxAmountDisplay]]</td>\r\n                            </tr>" +
"\r\n                        [% endfor -%]\r\n                        <tr");

WriteLiteral(" class=\"order-total\"");

WriteLiteral(">\r\n                            <td");

WriteLiteral(" class=\"sub-label\"");

WriteLiteral(">[% translate \"Total\" %]</td>\r\n                            <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(">[[Model.OrderGrandTotalDisplay]]</td>\r\n                        </tr>\r\n       " +
"                 [% if Model.TotalDiscountDisplay != null and Model.TotalDiscount" +
"Display != \"\" -%]\r\n                            <tr");

WriteLiteral(" class=\"discount-total\"");

WriteLiteral(">\r\n                                <td");

WriteLiteral(" class=\"sub-amount\"");

WriteLiteral(" colspan=\"2\"");

WriteLiteral(">[% translate \"You saved\" %] [[Model.CurrencySymbol]][[Model.T" +
"otalDiscountDisplay]]</td>\r\n                            </tr>\r\n                " +
"        [% endif -%]\r\n                    </table>\r\n                </td>\r\n " +
"           </tr>\r\n        </table>\r\n        <table");

WriteLiteral(" class=\"order-details\"");

WriteLiteral(">\r\n            <tr");

WriteLiteral(" class=\"products-header\"");

WriteLiteral(">\r\n                <th");

WriteLiteral(" class=\"left\"");

WriteLiteral(">[% translate \"Product\" %]</th>\r\n                <th");

WriteLiteral(" class=\"right\"");

WriteLiteral(">[% translate \"Price\" %]</th>\r\n                <th");

WriteLiteral(" class=\"right\"");

WriteLiteral(">[% translate \"QTY\" %]</th>\r\n                <th");

WriteLiteral(" class=\"right\"");

WriteLiteral(">[% translate \"Subtotal\" %]</th>\r\n            </tr>\r\n            [% for l" +
"ine in Model.OrderLines -%]\r\n                <tr");

WriteLiteral(" class=\"product-line\"");

WriteLiteral(">\r\n                    <td>\r\n                        <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                            <h3>\r\n                                [% if l" +
"ine.ShortDescription != null and line.ShortDescription != \"\" -%]\r\n              " +
"                      [[line.ShortDescription]]\r\n                                [% " +
"else -%]\r\n                                    [[line.Description]]\r\n                 " +
"               [% endif -%]\r\n                            </h3>\r\n                    " +
"    </div>\r\n                        <div");

WriteLiteral(" class=\"item-num\"");

WriteLiteral(">\r\n                            <h3>\r\n                                [[lin" +
"e.ProductErpNumber]]\r\n                                [% if line.ManufacturerItem !" +
"= null and line.ManufacturerItem != \"\" -%]\r\n                                  " +
"  [% translate \"MFG #:\" %] [[line.ManufacturerItem]]\r\n                            " +
"    [% endif -%]\r\n                            </h3>\r\n                        </div" +
@">
                        [% for promotion in Model.OrderPromotions -%]
                            [% if promotion.OrderHistoryLineId == line.Id -%]
                                <h3");

WriteLiteral(" class=\"promotions\"");

WriteLiteral(">[[promotion.Name]]</h3>\r\n                            [% endif -%]\r\n            " +
"            [% endfor -%]\r\n                    </td>\r\n                    <td>" +
"\r\n                        <div");

WriteLiteral(" class=\"price right\"");

WriteLiteral(">\r\n                            <h3");

WriteLiteral(" class=\"price-sale\"");

WriteLiteral(">[[line.UnitNetPriceDisplay]]</h3>\r\n                            <h3");

WriteLiteral(" class=\"selected-uom\"");

WriteLiteral(">[[line.UnitOfMeasure]]</h3>\r\n                        </div>\r\n          " +
"          </td>\r\n                    <td>\r\n                        <div");

WriteLiteral(" class=\"item-qty right\"");

WriteLiteral(">\r\n                            <h3>[[ line.QtyOrderedDisplay ]]</h3>\r\n            " +
"            </div>\r\n                    </td>\r\n                    <td>\r\n  " +
"                      <div");

WriteLiteral(" class=\"right\"");

WriteLiteral(">\r\n                            <h3");

WriteLiteral(" class=\"item-subtotal\"");

WriteLiteral(">[[line.ExtendedUnitNetPriceDisplay]]</h3>\r\n                        </div>" +
"\r\n                    </td>\r\n                </tr>\r\n            [% endfor -%]" +
"\r\n        </table>\r\n    </div>\r\n</body>\r\n</html>");

        }
    }
}
