#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.WebFramework.Mvc;
    using WebGrease;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/DefaultEmails/AbandonedCart.cshtml")]
    public class _Views_DefaultEmails_AbandonedCart_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Views_DefaultEmails_AbandonedCart_cshtml()
        {
        }
        public override void Execute()
        {
            WriteLiteral("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR" +
"/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html>\r\n<head>\r\n    <meta http-equiv=\"Con" +
"tent-Type\" content=\"text/html; charset=utf-8\" />\r\n    <title>Abandoned Cart</tit" +
"le>\r\n    <style>\r\n        /* Reset all elements to help ensure cross-browser cons" +
"istency */\r\n        body, div, dl, dt, dd, ul, ol, li, h1, h2, h3, h4, h5, h6, p" +
"re, form, fieldset, input, textarea, p, blockquote, th, td {\r\n            margin" +
": 0;\r\n            padding: 0;\r\n        }\r\n\r\n        table {\r\n            border" +
"-collapse: collapse;\r\n            border-spacing: 0;\r\n        }\r\n\r\n        body" +
" {\r\n            font-family: \'Helvetica\', \'Arial\', sans-serif;\r\n            fo" +
"nt-size: 14px;\r\n        }\r\n\r\n        .email-wrapper {\r\n            width: 95%;" +
"\r\n            margin: 5px auto 0 auto;\r\n        }\r\n\r\n        .website-logo" +
" {\r\n            margin-bottom: 10px;\r\n        }\r\n\r\n        .description {\r\n " +
"           margin-bottom: 10px;\r\n        }\r\n\r\n        .order-line {\r\n        " +
"    margin: 0 auto;\r\n            vertical-align: top;\r\n            text-align: l" +
"eft;\r\n        }\r\n\r\n            .order-line tr {\r\n                vertical-align:" +
" top;\r\n                text-align: left;\r\n                padding: 0;\r\n        " +
"    }\r\n\r\n            .order-line .thumb {\r\n                border-collapse: coll" +
"apse !important;\r\n                text-align: left;\r\n                margin: 0;\r\n  " +
"              padding: 10px 10px 10px 0;\r\n            }\r\n\r\n                .or" +
"der-line .thumb img {\r\n                    display: block;\r\n                }\r\n\r\n  " +
"          .order-line .details {\r\n                vertical-align: top;\r\n         " +
"       text-align: left;\r\n                min-width: 0;\r\n                color:" +
" #222222;\r\n                line-height: 19px;\r\n                margin: 0;\r\n       " +
"         padding: 0 10px 10px;\r\n            }\r\n\r\n                .order-line " +
".details .item {\r\n                    color: #222222;\r\n                    text-" +
"align: left;\r\n                    line-height: 19px;\r\n                    margin" +
": 5px 0 0 0;\r\n                    padding: 0;\r\n                }\r\n\r\n              " +
"      .order-line .details .item .item-um {\r\n                        padding-rig" +
"ht: 20px;\r\n                        padding-bottom: 10px;\r\n                        " +
"display: inline-block;\r\n                    }\r\n\r\n                    .order-line" +
" .details .item .qty {\r\n                        padding-right: 0;\r\n               " +
"         padding-bottom: 10px;\r\n                        display: inline-block;\r\n  " +
"                      float: right;\r\n                    }\r\n\r\n        .bottom-bl" +
"ock {\r\n            margin-top: 10px;\r\n            display: block;\r\n            " +
"text-align: right;\r\n        }\r\n\r\n            .bottom-block .cart-button {\r\n    " +
"            margin-left: 75px;\r\n            }\r\n\r\n        .btn {\r\n            f" +
"ont-size: 16px;\r\n            color: #ffffff;\r\n            text-decoration: none" +
";\r\n            border-radius: 0;\r\n            -webkit-border-radius: 0;\r\n      " +
"      -moz-border-radius: 0;\r\n            background-color: #77BC1F;\r\n            " +
"border-top: 12px solid #77BC1F;\r\n            border-bottom: 12px solid #77BC1F;" +
"\r\n            border-right: 18px solid #77BC1F;\r\n            border-left: 18px s" +
"olid #77BC1F;\r\n            display: inline-block;\r\n        }\r\n\r\n        .unsu" +
"bscribe-link {\r\n            text-align: center;\r\n        }\r\n    </style>\r\n</he" +
"ad>\r\n<body>\r\n    <div class=\"email-wrapper\">\r\n        ");
            WriteLiteral("[% if Model.LogoImagePath != null and Model.LogoImagePath != \"\" -%]\r\n        <d" +
"iv class=\"website-logo\">\r\n            <img src=\"[[Model.LogoImagePath]]\" alt=\"Com" +
"pany Logo\" width=\"225\" height=\"50\" border=\"0\" />\r\n        </div>\r\n        [% e" +
"ndif -%]\r\n        <div class=\"description\">[[Model.UserFirstName]] [[Model.UserLa" +
"stName]],</div>\r\n        <div class=\"description\">We noticed you left [[Model.Web" +
"siteName]] with items in your cart. When you\'re ready you can easily <a href=\"[" +
"[Model.CartUrl]]\">return to your cart</a> to complete your purchase.</div>\r\n    " +
"    <hr />\r\n        <!--Start Line Items-->\r\n        [% for orderLine in Model." +
"OrderLines -%]\r\n        <table class=\"order-line\">\r\n            <tbody>\r\n     " +
"           <tr align=\"left\">\r\n                    <td class=\"thumb\" align=\"left\"" +
" valign=\"top\">\r\n                        [% if orderLine.ImagePath != null and or" +
"derLine.ImagePath != \"\" -%]\r\n                        <img src=\"[[orderLine.Imag" +
"ePath]]\" alt=\"Logo\" title=\"Logo\" width=\"120\" />\r\n                        [% endi" +
"f -%]\r\n                    </td>\r\n                    <td class=\"details\" align=" +
"\"left\" valign=\"top\">\r\n                        <p class=\"item item-name\" style=" +
"\"font-weight: bold;\" align=\"left\">[[orderLine.ProductName]]</p>\r\n                  " +
"      <p class=\"item item-num\" style=\"font-size: 12px;\" align=\"left\">\r\n           " +
"                 <i>[[orderLine.ProductNumber]]</i>\r\n                        </p>" +
"\r\n                        <p class=\"item\" align=\"left\">\r\n                        " +
"    [% if orderLine.UnitNetPrice > 0 and orderLine.QuoteRequired == false -%]\r\n   " +
"                         <span class=\"price\">[[orderLine.UnitNetPriceDisplay]]</s" +
"pan>\r\n                            [% endif -%]\r\n                            [% if o" +
"rderLine.QuoteRequired -%]\r\n                            <span class=\"price\">Requir" +
"es Quote</span>\r\n                            [% endif -%]\r\n                      " +
"      <em class=\"item-um\">[[orderLine.Uom]]</em>\r\n                            <spa" +
"n class=\"qty\">\r\n                                <strong>QTY</strong>\r\n             " +
"                   <span>[[orderLine.QtyOrdered]]</span>\r\n                        " +
"    </span>\r\n                        </p>\r\n                    </td>\r\n        " +
"        </tr>\r\n            </tbody>\r\n        </table>\r\n        [% endfor -%]\r\n " +
"       <!--End Line Items-->\r\n        <hr />\r\n        <div class=\"bottom-block\"" +
">\r\n            <table>\r\n                <tr>\r\n                    <td>\r\n        " +
"                [% if Model.NotIncludedProductsCount != null -%]\r\n               " +
"         <div class=\"right\">[[Model.NotIncludedProductsCount]] more products in y" +
"our cart.</div>\r\n                        [% endif -%]\r\n                    </td>" +
"\r\n                    <td class=\"cart-button\">\r\n                        [% if Mod" +
"el.CartUrl != null -%]\r\n                        <a href=\"[[Model.CartUrl]]\" class" +
"=\"btn\">View Cart</a>\r\n                        [% endif -%]\r\n                    </" +
"td>\r\n                </tr>\r\n            </table>\r\n            <br /><br /><br />" +
"<br /><br />\r\n            <div class=\"unsubscribe-link\">\r\n                <a href=" +
"\"[[Model.UnsubscribeUrl]]\">[[Model.UnsubscribeLabel]]</a>\r\n            </div>\r\n " +
"       </div>\r\n    </div>\r\n</body>\r\n</html>");
        }
    }
}
#pragma warning restore 1591
