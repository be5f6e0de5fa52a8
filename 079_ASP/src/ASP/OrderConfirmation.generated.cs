#pragma warning disable 1591

namespace ASP
{
    using Jalnotec.Admin;
    using Jalnotec.ContentAdmin;
    using Jalnotec.ContentLibrary;
    using Jalnotec.Core.Plugins.Utilities;
    using Jalnotec.Modules;
    using Jalnotec.Plugins;
    using Jalnotec.Public.WebFramework;
    using Jalnotec.WebFramework.Utilities;
    using System;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Optimization;
    using System.Web.WebPages;
    using System.Runtime.CompilerServices;
    using System.Web.Routing;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/DefaultEmails/OrderConfirmation.cshtml")]
    public class _Views_DefaultEmails_OrderConfirmation_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Views_DefaultEmails_OrderConfirmation_cshtml()
        {
        }
        public override void Execute()
        {
WriteLiteral("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n" +
"<html>\r\n" +
"<head>\r\n" +
"    <meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" />\r\n" +
"    <title>Order Confirmation</title>\r\n" +
"    <style>\r\n" +
"        /* Reset all elements to help ensure cross-browser consistency */\r\n" +
"        body, div, dl, dt, dd, ul, ol, li, h1, h2, h3, h4, h5, h6, pre, form, fieldset, input, textarea, p, blockquote, th, td { margin: 0; padding: 0; }\r\n" +
"        table { border-collapse: collapse; border-spacing: 0; }\r\n" +
"        fieldset, img { border: 0; }\r\n" +
"        address, caption, cite, code, dfn, em, strong, th, var { font-style: normal; font-weight: normal; }\r\n" +
"        ol, ul { list-style: none; }\r\n" +
"        caption, th { text-align: left; }\r\n" +
"        h1, h2, h3, h4, h5, h6 { font-size: 100%; font-weight: normal; }\r\n" +
"        q:before, q:after { content: \'\'; }\r\n" +
"        abbr, acronym { border: 0; }\r\n" +
"        body { font: 12px Arial, Helvetica, sans-serif; }\r\n" +
"        a:link, a:visited, a:active { color: #666; text-decoration: none; }\r\n" +
"        a:hover, a:focus { color: #000; }\r\n" +
"        h1 { font-size: 18px; padding: 12px 0; }\r\n" +
"        h2 { font-size: 14px; padding: 8px 0; font-weight: bold; }\r\n" +
"        h4 { font-weight: bold; padding: 8px 0; }\r\n" +
"\r\n" +
"        .email-wrapper { width: 95%; margin: 20px auto 0 auto; }\r\n" +
"        .order-info { margin-top: 20px; margin-bottom: 20px; }\r\n" +
"            .order-info table td { padding: 2px 4px; }\r\n" +
"\r\n" +
"        .bill-ship { vertical-align: top; }\r\n" +
"        .items { margin-top: 20px; }\r\n" +
"        .subtotal table td { padding: 2px 0; white-space: nowrap; }\r\n" +
"\r\n" +
"        .rp-totals-lft { width: 120px; text-align: left; }\r\n" +
"        .address-tbl th { vertical-align: middle; }\r\n" +
"        .order-subtotal { font-size: 12px; font-weight: bold; }\r\n" +
"        .order-total { font-size: 16px; font-weight: bold; }\r\n" +
"        .billing-info { padding-bottom: 100px; display: block; }\r\n" +
"        .summury-label { color: grey; font-weight: bold; white-space: nowrap; }\r\n" +
"        .summury-value { font-weight: bold; white-space: nowrap; text-align: right; }\r\n" +
"\r\n" +
"        .info-tbl { width: 80%; }\r\n" +
"            .info-tbl td { padding: 6px 2px; white-space: nowrap; }\r\n" +
"            .info-tbl th { padding: 3px 2px; white-space: nowrap; }\r\n" +
"            .info-tbl th { font-weight: bold; border-bottom: 1px solid #000; }\r\n" +
"            .info-tbl .item { width: 15%; text-align: left; }\r\n" +
"            .info-tbl .description { width: 45%; text-align: left; }\r\n" +
"            .info-tbl .qty { text-align: left; width: 10%; }\r\n" +
"            .info-tbl .cost { width: 15%; text-align: right; }\r\n" +
"            .info-tbl .extended { width: 15%; text-align: right; }\r\n" +
"            .info-tbl .right { text-align: right; }\r\n" +
"\r\n" +
"        .order-notes { clear: both; margin-top: 20px; padding-bottom: 20px; width: 45%; }\r\n" +
"    </style>\r\n" +
"</head>\r\n" +
"<body>\r\n" +
"    <div class=\"email-wrapper\">\r\n");
WriteLiteral("        [% if Model.CheckingStatusUrl != null -%]\r\n" +
"        <a  href=\"[[Model.CheckingStatusUrl]]\">Check Your Order Status</a>\r\n" +
"        [% endif -%]\r\n" +
"        <div class=\"order-info\">\r\n" +
"            <table border=\"0\" cellspacing=\"0\">\r\n" +
"                <tr>\r\n" +
"                    <td class=\"order-conf-label\"><h4>Order Number</h4></td>\r\n" +
"                    [% if Model.CheckingStatusUrl != null -%]\r\n" +
"                    <td class=\"order-conf-number\"><a href=\"[[Model.CheckingStatusUrl]]\">\r\n" +
"                        [% if Model.ErpOrderNumber != null and Model.ErpOrderNumber != \"\" -%]\r\n" +
"                        [[Model.ErpOrderNumber]]\r\n" +
"                        [% else -%]\r\n" +
"                        [[Model.OrderNumber]]\r\n" +
"                        [% endif -%]\r\n" +
"                    </a></td>\r\n" +
"                    [% else -%]\r\n" +
"                    <td class=\"order-conf-number\">\r\n" +
"                        [% if Model.ErpOrderNumber != null and Model.ErpOrderNumber != \"\" -%]\r\n" +
"                        [[Model.ErpOrderNumber]]\r\n" +
"                        [% else -%]\r\n" +
"                        [[Model.OrderNumber]]\r\n" +
"                        [% endif -%]\r\n" +
"                    </td>\r\n" +
"                    [% endif -%]\r\n" +
"                </tr>\r\n" +
"                <tr>\r\n" +
"                    <td class=\"order-date-label\"><h4>Order Date</h4></td>\r\n" +
"                    <td class=\"order-date\">[[Model.OrderDate]]</td>\r\n" +
"                </tr>\r\n" +
"                [% if Model.CustomerPO != null and Model.CustomerPO != \"\" -%]\r\n" +
"                <tr>\r\n" +
"                    <td class=\"po-label\"><h4>PO Number</h4></td>\r\n" +
"                    <td class=\"po-number\">[[Model.CustomerPO]]</td>\r\n" +
"                </tr>\r\n" +
"                [% endif -%]\r\n" +
"                [% if Model.FulfillmentMethod != \"PickUp\" -%]\r\n" +
"                <tr>\r\n" +
"                    <td class=\"ship-via-label\"><h4>Shipping Method</h4></td>\r\n" +
"                    <td class=\"ship-via\">[[Model.ShipMethod]]</td>\r\n" +
"                </tr>\r\n" +
"                [% endif -%]\r\n" +
"            </table>\r\n" +
"        </div>\r\n");
WriteLiteral("        <div class=\"body-copy\">\r\n" +
"            <div class=\"items\">\r\n" +
"                <div class=\"billing-info\">\r\n" +
"                    <table>\r\n" +
"                        <tr>\r\n" +
"                            <td class=\"bill-ship bill\">\r\n" +
"                                <div>\r\n" +
"                                    <h4>Billing Information</h4>\r\n" +
"                                    <div>[[Model.BTDisplayName]]</div>\r\n" +
"                                    <div>\r\n" +
"                                        [% if Model.BTCompany != null and Model.BTCompany != \"\" -%]\r\n" +
"                                        [[Model.BTCompany]] <br />\r\n" +
"                                        [% endif -%]\r\n" +
"                                        [% if Model.BTAddress1 != null and Model.BTAddress1 != \"\" -%]\r\n" +
"                                        [[Model.BTAddress1]] <br/>\r\n" +
"                                        [% endif -%]\r\n" +
"                                        [% if Model.BTAddress2 != null and Model.BTAddress2 != \"\" -%]\r\n" +
"                                        [[Model.BTAddress2]] <br/>\r\n" +
"                                        [% endif -%]\r\n" +
"                                        [[Model.BTCity]], [[Model.BTState]] [[Model.BTPostalCode]]\r\n" +
"                                        [% if Model.BTCountry != null and Model.BTCountry != \"\" -%] <br />\r\n" +
"                                        [[Model.BTCountry]] <br />\r\n" +
"                                        [% endif -%]\r\n" +
"                                        [% if Model.BTPhone1 != null and Model.BTPhone1 != \"\" -%]\r\n" +
"                                        [[Model.BTPhone1]] <br />\r\n" +
"                                        [% endif -%]\r\n" +
"                                        [% if Model.BTEmail != null and Model.BTEmail != \"\" -%]\r\n" +
"                                        [[Model.BTEmail]] <br />\r\n" +
"                                        [% endif -%]\r\n" +
"                                    </div>\r\n" +
"                                </div>\r\n" +
"                            </td>\r\n" +
"                            <td width=\"10%\">&nbsp;</td>\r\n");
WriteLiteral("                            <td class=\"bill-ship ship\">\r\n" +
"                                <div>\r\n" +
"                                    [% if Model.FulfillmentMethod == \"PickUp\" -%]\r\n" +
"                                    <h4>Pick Up Location</h4>\r\n" +
"                                    [% else -%]\r\n" +
"                                    <h4>Shipping Information</h4>\r\n" +
"                                    [% endif -%]\r\n" +
"                                    <div>[[Model.STDisplayName]]</div>\r\n" +
"                                    <div>\r\n" +
"                                        [% if Model.STCompany != null and Model.STCompany != \"\" -%]\r\n" +
"                                        [[Model.STCompany]] <br />\r\n" +
"                                        [% endif -%]\r\n" +
"                                        [% if Model.STAddress1 != null and Model.STAddress1 != \"\" -%]\r\n" +
"                                        [[Model.STAddress1]] <br/>\r\n" +
"                                        [% endif -%]\r\n" +
"                                        [% if Model.STAddress2 != null and Model.STAddress2 != \"\" -%]\r\n" +
"                                        [[Model.STAddress2]] <br/>\r\n" +
"                                        [% endif -%]\r\n" +
"                                        [[Model.STCity]], [[Model.STState]] [[Model.STPostalCode]] <br />\r\n" +
"                                        [% if Model.STCountry != null and Model.STCountry != \"\" -%]\r\n" +
"                                        [[Model.STCountry]] <br />\r\n" +
"                                        [% endif -%]\r\n" +
"                                        [% if Model.STPhone1 != null and Model.STPhone1 != \"\" -%]\r\n" +
"                                        [[Model.STPhone1]] <br />\r\n" +
"                                        [% endif -%]\r\n" +
"                                        [% if Model.STEmail != null and Model.STEmail != \"\" -%]\r\n" +
"                                        [[Model.STEmail]] <br />\r\n" +
"                                        [% endif -%]\r\n" +
"                                    </div>\r\n" +
"                                    [% if Model.RequestedDeliveryDate != null -%]\r\n" +
"                                    <div class=\"requested-delivery-date\">Requested Delivery Date: [[Model.RequestedDeliveryDate]]</div>\r\n" +
"                                    [% endif -%]\r\n" +
"                                    [% if Model.RequestedPickupDate != null -%]\r\n" +
"                                    <div class=\"requested-delivery-date\">Requested Pickup Date: [[Model.RequestedPickupDate]]</div>\r\n" +
"                                    [% endif -%]\r\n" +
"                                </div>\r\n" +
"                            </td>\r\n");
WriteLiteral("                            [% if Model.IsCreditCard -%]\r\n" +
"                            <td width=\"10%\">&nbsp;</td>\r\n" +
"                            <td class=\"bill-ship card\">\r\n" +
"                                <div>\r\n" +
"                                    <h4>Credit Card Billing Address</h4>\r\n" +
"                                    <div>\r\n" +
"                                        [% if Model.CCAddress1 != null and Model.CCAddress1 != \"\" -%]\r\n" +
"                                        [[Model.CCAddress1]] <br />\r\n" +
"                                        [% endif -%]\r\n" +
"                                        [% if Model.CCAddress2 != null and Model.CCAddress2 != \"\" -%]\r\n" +
"                                        [[Model.CCAddress2]] <br />\r\n" +
"                                        [% endif -%]\r\n" +
"                                        [[Model.CCCity]], [[Model.CCState]] [[Model.CCPostalCode]] <br />\r\n" +
"                                        [% if Model.CCCountry != null and Model.CCCountry != \"\" -%]\r\n" +
"                                        [[Model.CCCountry]] <br />\r\n" +
"                                        [% endif -%]\r\n" +
"                                    </div>\r\n" +
"                                </div>\r\n" +
"                            </td>\r\n" +
"                            [% endif -%]\r\n" +
"                        </tr>\r\n" +
"                    </table>\r\n" +
"                </div>\r\n" +
"                <br />\r\n" +
"                <br />\r\n");
WriteLiteral("                <table border=\"0\" cellpadding=\"0\" cellspacing=\"5\" width=\"500\" id=\"orderSummary\" class=\"info-tbl\">\r\n" +
"                    <tr>\r\n" +
"                        <th class=\"left\"><b>Product Number</b></th>\r\n" +
"                        <th class=\"left\"><b>Description</b></th>\r\n" +
"                        [% if Model.EnableBrands and Model.IsAnyProductWithBrand -%]\r\n" +
"                        <th class=\"left\"><b>Brand</b></th>\r\n" +
"                        [% endif -%]\r\n" +
"                        <th class=\"right\"><b>Qty</b></th>\r\n" +
"                        <th class=\"right\"><b>Unit Price</b></th>\r\n" +
"                        <th class=\"right\"><b>Extended Amount</b></th>\r\n" +
"                    </tr>\r\n" +
"                    [% for orderLine in Model.OrderLines -%]\r\n" +
"                    <tr>\r\n" +
"                        <td class=\"left\">[[orderLine.ProductNumber]]<br/></td>\r\n" +
"                        <td class=\"left\">[[orderLine.Description]]</td>\r\n" +
"                        [% if Model.EnableBrands and Model.IsAnyProductWithBrand -%]\r\n" +
"                        <td class=\"left\">[[orderLine.BrandName]]</td>\r\n" +
"                        [% endif -%]\r\n" +
"                        <td class=\"right\">[[orderLine.QtyOrderedDisplay]]</td>\r\n" +
"                        <td class=\"right\">[[orderLine.UnitNetPriceDisplay]]</td>\r\n" +
"                        <td class=\"right\">[[orderLine.ExtendedUnitNetPriceDisplay]]</td>\r\n" +
"                    </tr>\r\n" +
"                    [% endfor -%]\r\n" +
"                </table>\r\n" +
"            </div>\r\n" +
"            <br />\r\n");
WriteLiteral("            <div class=\"subtotal\">\r\n" +
"                <table border=\"0\" cellpadding=\"0\" cellspacing=\"5\">\r\n" +
"                    <tr>\r\n" +
"                        <td colspan=\"3\">&nbsp;</td>\r\n" +
"                    </tr>\r\n" +
"                    <tr>\r\n" +
"                        <td class=\"summury-label\">Order Subtotal&nbsp;</td>\r\n" +
"                        <td width=\"50%\">&nbsp;</td>\r\n" +
"                        <td class=\"summury-value\" style=\"color: grey;\">[[Model.OrderSubTotalDisplay]]</td>\r\n" +
"                    </tr>\r\n" +
"                    [% if Model.PromotionProductDiscountTotal > 0 -%]\r\n" +
"                    <tr>\r\n" +
"                        <td class=\"summury-label\">Product Discounts Applied&nbsp;</td>\r\n" +
"                        <td width=\"50%\">&nbsp;</td>\r\n" +
"                        <td class=\"summury-value\" style=\"color: #A5222B;\">[[Model.PromotionProductDiscountTotalDisplay]]</td>\r\n" +
"                    </tr>\r\n" +
"                    [% endif -%]\r\n" +
"                    [% if Model.PromotionOrderDiscountTotal > 0 -%]\r\n" +
"                    <tr>\r\n" +
"                        <td class=\"summury-label\">Order Discounts Applied&nbsp;</td>\r\n" +
"                        <td width=\"50%\">&nbsp;</td>\r\n" +
"                        <td class=\"summury-value\" style=\"color: #A5222B;\">[[Model.PromotionOrderDiscountTotalDisplay]]</td>\r\n" +
"                    </tr>\r\n" +
"                    [% endif -%]\r\n" +
"                    <tr>\r\n" +
"                        <td class=\"summury-label\">Shipping & Handling&nbsp;</td>\r\n" +
"                        <td width=\"50%\">&nbsp;</td>\r\n" +
"                        <td class=\"summury-value\" style=\"color: grey;\">[[Model.FullShippingChargeDisplay]]</td>\r\n" +
"                    </tr>\r\n" +
"                    [% if Model.Handling > 0 -%]\r\n" +
"                    <tr>\r\n" +
"                        <td class=\"summury-label\">Handling Amount&nbsp;</td>\r\n" +
"                        <td width=\"50%\">&nbsp;</td>\r\n" +
"                        <td class=\"summury-value\" style=\"color: grey;\">[[Model.HandlingDisplay]]</td>\r\n" +
"                    </tr>\r\n" +
"                    [% endif -%]\r\n" +
"                    [% if Model.PromotionShippingDiscountTotal > 0 -%]\r\n" +
"                    <tr>\r\n" +
"                        <td class=\"summury-label\">Shipping Discounts Applied&nbsp;</td>\r\n" +
"                        <td width=\"50%\">&nbsp;</td>\r\n" +
"                        <td class=\"summury-value\" style=\"color: #A5222B;\">[[Model.PromotionShippingDiscountTotalDisplay]]</td>\r\n" +
"                    </tr>\r\n" +
"                    [% endif -%]\r\n");
WriteLiteral("                    [% if Model.CustomerOrderTaxes.size > 0 -%]\r\n" +
"                    [% for customerOrderTax in Model.CustomerOrderTaxes -%]\r\n" +
"                    <tr>\r\n" +
"                        [% if customerOrderTax.TaxDescription != null and customerOrderTax.TaxDescription != \"\" -%]\r\n" +
"                        <td class=\"summury-label\">[[customerOrderTax.TaxDescription]]&nbsp;</td>\r\n" +
"                        [% else -%]\r\n" +
"                        <td class=\"summury-label\">Tax&nbsp;</td>\r\n" +
"                        [% endif -%]\r\n" +
"                        <td width=\"50%\">&nbsp;</td>\r\n" +
"                        <td class=\"summury-value\" style=\"color: grey;\">[[customerOrderTax.TaxAmountDisplay]]</td>\r\n" +
"                    </tr>\r\n" +
"                    [% endfor -%]\r\n" +
"                    [% else -%]\r\n" +
"                    <tr>\r\n" +
"                        <td class=\"summury-label\">Tax&nbsp;</td>\r\n" +
"                        <td width=\"50%\">&nbsp;</td>\r\n" +
"                        <td class=\"summury-value\" style=\"color: grey;\">[[Model.TotalTaxDisplay]]</td>\r\n" +
"                    </tr>\r\n" +
"                    [% endif -%]\r\n" +
"                    [% if Model.CreditCardWillBeCharged -%]\r\n" +
"                    <tr>\r\n" +
"                        <td class=\"black label\" colspan=\"2\">\r\n" +
"                            <span style=\"font-size: 9px; height: 14px; white-space: nowrap;\">THIS AMOUNT WILL BE CHARGED TO YOUR CREDIT CARD</span>\r\n" +
"                        </td>\r\n" +
"                        <td>&nbsp;</td>\r\n" +
"                    </tr>\r\n" +
"                    [% endif -%]\r\n" +
"                    <tr>\r\n" +
"                        <td class=\"summury-label\">Order Total&nbsp;</td>\r\n" +
"                        <td width=\"50%\">&nbsp;</td>\r\n" +
"                        <td class=\"summury-value\" style=\"color: grey;\">[[Model.OrderGrandTotalDisplay]]</td>\r\n" +
"                    </tr>\r\n" +
"                    [% if Model.GiftCardTotal > 0 -%]\r\n" +
"                    <tr>\r\n" +
"                        <td class=\"summury-label\">Less Gift Certificates&nbsp;</td>\r\n" +
"                        <td width=\"50%\">&nbsp;</td>\r\n" +
"                        <td class=\"summury-value\" style=\"color: #A5222B;\">[[Model.GiftCardTotalDisplay]]</td>\r\n" +
"                    </tr>\r\n" +
"                    [% endif -%]\r\n" +
"                </table>\r\n" +
"            </div>\r\n");
WriteLiteral("            <div class=\"order-notes\">\r\n" +
"                <p>\r\n" +
"                    [% if Model.Notes != null and Model.Notes != \"\" -%]\r\n" +
"                    <h4>Order Notes</h4>\r\n" +
"                    <div style=\"white-space: pre-line\">\r\n" +
"                        [[Model.Notes]]\r\n" +
"                    </div>\r\n" +
"                    [% endif -%]\r\n" +
"                </p>\r\n" +
"            </div>\r\n" +
"        </div>\r\n" +
"    </div>\r\n" +
"</body>\r\n" +
"</html>");
        }
    }
}
#pragma warning restore 1591
