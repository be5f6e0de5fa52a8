using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.WebPages;

#line 2 "..\..\Views\Directives\PdfViews\ListDetails.cshtml"
using Jalnotec.Core.Interfaces.Data;

#line default
#line hidden

#line 1 "..\..\Views\Directives\PdfViews\ListDetails.cshtml"
using Jalnotec.Core.Plugins.Utilities;

#line default
#line hidden
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.WebPages;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Plugins.Utilities;

namespace ASP
{
    #line hidden
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Directives/PdfViews/ListDetails.cshtml")]
    public class _Themes_Responsive_Views_Directives_PdfViews_ListDetails_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public override void Execute()
        {
WriteLiteral("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\" \"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">\r\n<html");

WriteLiteral(" xmlns=\"http://www.w3.org/1999/xhtml\"");

WriteLiteral(">\r\n<head>\r\n    <meta");

WriteLiteral(" http-equiv=\"Content-Type\"");

WriteLiteral(" content=\"text/html; charset=utf-8\"");

WriteLiteral(" />\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" href=\"https://fonts.googleapis.com/css?family=Roboto\"");

WriteLiteral(">\r\n    <title>[% translate \"Share List\" %]</title>\r\n    <style");

WriteLiteral(" type=\"text/css\"");

WriteLiteral(">\r\n        h2, p, div {\r\n            margin: 0;\r\n            padding: 0;\r\n        }\r\n\r\n        body {\r\n            font-family: \'Roboto\', sans-serif;\r\n            font-size: 16px;\r\n            color: #252525;\r\n        }\r\n\r\n        .logo-block {\r\n            padding-bottom: 20px;\r\n        }\r\n\r\n        .list-name {\r\n            margin: 20px 0 10px 0;\r\n        }\r\n\r\n        .list-description {\r\n            text-align: justify;\r\n            letter-spacing: .08rem;\r\n        }\r\n\r\n        .item-updated {\r\n            margin-top: 10px;\r\n        }\r\n\r\n        a {\r\n            color: #000000;\r\n        }\r\n\r\n        .item-updated, .line-added, .product-info, .sale-price-label {\r\n            color: #686868;\r\n            padding: 5px 0;\r\n            font-size: 14px;\r\n        }\r\n\r\n        .line-nowrap {\r\n            white-space: nowrap;\r\n        }\r\n\r\n        .list-info {\r\n            border-top: 1px solid #e1e1e1;\r\n            border-bottom: 1px solid #e1e1e1;\r\n            margin-top: 10px;\r\n        }\r\n\r\n        .list-info {\r\n            font-weight: 600;\r\n            padding: 10px 0;\r\n            margin-bottom: 10px;\r\n        }\r\n\r\n        .list-total {\r\n            margin-left: 20px;\r\n        }\r\n\r\n        .show-border {\r\n            /*for debug purposes*/\r\n            /*border: 1px solid #FF006E;*/\r\n        }\r\n\r\n        table {\r\n            width: 100%;\r\n            border-bottom: 1px solid #e1e1e1;\r\n            margin-bottom: 5px;\r\n        }\r\n\r\n        td {\r\n            vertical-align: top;\r\n        }\r\n\r\n        .image-col {\r\n            width: 10%;\r\n        }\r\n\r\n        .desc-col {\r\n            width: 55%;\r\n        }\r\n\r\n        .price-col {\r\n            width: 25%;\r\n        }\r\n\r\n        .qty-col {\r\n            width: 10%;\r\n            padding-top: 5px;\r\n        }\r\n\r\n        .image-col, .price-col {\r\n            padding-right: 10px;\r\n        }\r\n\r\n        .price-col, .qty-col {\r\n            text-align: right;\r\n        }\r\n\r\n        a {\r\n            text-decoration: none;\r\n        }\r\n\r\n        h3 {\r\n            margin: 6px;\r\n            font-size: 16px;\r\n            font-weight: normal;\r\n        }\r\n\r\n        .outstock {\r\n             color: #C60F13;\r\n        }\r\n\r\n        .list-notes {\r\n            background-color: #F2F2F2;\r\n            padding-bottom: 2px;\r\n            padding-top: 4px;\r\n            margin-top: 3px;\r\n        }\r\n\r\n        .image-col {\r\n            padding-top: 6px;\r\n        }\r\n\r\n        .line-price {\r\n            font-weight: 600;\r\n        }\r\n    </style>\r\n</head>\r\n<body>\r\n    <div>\r\n        [% if Model.LogoImagePath != null and Model.LogoImagePath != \"\" -%]\r\n        <div");

WriteLiteral(" class=\"logo-block\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" href=\"[[Model.CurrentWebsiteUrl]]\"");

WriteLiteral(">\r\n                <img");

WriteLiteral(" src=\"[[Model.LogoImagePath]]\"");

WriteLiteral(" />\r\n            </a>\r\n        </div>\r\n        [% endif -%]\r\n        <div>\r\n            <h2");

WriteLiteral(" class=\"list-name\"");

WriteLiteral(">[[Model.Name]]</h2>\r\n            [% for descriptionLine in Model.DescriptionLines -%]\r\n                [% if descriptionLine == \"\" -%]\r\n                    <p");

WriteLiteral(" class=\"list-description\"");

WriteLiteral(">&nbsp;</p>\r\n                [% else -%]\r\n                    <p");

WriteLiteral(" class=\"list-description\"");

WriteLiteral(">[[descriptionLine]]</p>\r\n                [% endif -%]\r\n            [% endfor -%]\r\n            <div");

WriteLiteral(" class=\"item-updated\"");

WriteLiteral(">\r\n                [% if Model.ShareOption != \"Static\" -%]\r\n                    [% translate \'Updated\' %] [[Model.UpdatedOnDisplay]]\r\n                    [% if Model.UpdatedByDisplayName != null and Model.UpdatedByDisplayName != \"\" -%]\r\n                        [% translate \'by\' %] [[Model.UpdatedByDisplayName]]\r\n                    [% endif -%]\r\n                [% else -%]\r\n                    [% translate \'Shared by\' %] [[Model.SharedByDisplayName]]\r\n                [% endif -%]\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"list-info\"");

WriteLiteral(">\r\n                <span");

WriteLiteral(" class=\"list-items-count\"");

WriteLiteral(">[[Model.WishListLinesCount]] [% translate \'items\' %]</span>\r\n                [% if Model.ShareOption != \"Static\" -%]\r\n                    <span");

WriteLiteral(" class=\"list-total\"");

WriteLiteral(">[% translate \"List Total\" %]: [[Model.ListTotalDisplay]]</span>\r\n                [% endif -%]\r\n            </div>\r\n\r\n            [% for listLine in Model.WishListLineCollection -%]\r\n            <table>\r\n                <tr");

WriteLiteral(" class=\"list-line\"");

WriteLiteral(">\r\n                    <td");

WriteLiteral(" class=\"image-col show-border\"");

WriteLiteral(">\r\n                        [% if listLine.SmallImagePathHasGetParams -%]\r\n                            <img");

WriteLiteral(" src=\"[[listLine.SmallImagePath]]&maxSize=50\"");

WriteLiteral("/>\r\n                        [% else -%]\r\n                            <img");

WriteLiteral(" src=\"[[listLine.SmallImagePath]]?maxSize=50\"");

WriteLiteral("/>\r\n                        [% endif -%]\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"desc-col show-border\"");

WriteLiteral(">\r\n                        <div>\r\n                            <a");

WriteLiteral(" class=\"product-link\"");

WriteLiteral(" href=\"[[Model.CurrentWebsiteUrl]][[listLine.ProductUri]]\"");

WriteLiteral("><h3>[[listLine.ShortDescription]]</h3></a>\r\n                        </div>\r\n                        <div>\r\n                            <h3");

WriteLiteral(" class=\"product-info\"");

WriteLiteral(">\r\n                                #[[listLine.ErpNumber]]\r\n                                [% if listLine.ManufacturerItem != null and listLine.ManufacturerItem != \"\" -%]\r\n                                &nbsp; <span");

WriteLiteral(" class=\"line-nowrap\"");

WriteLiteral(">[% translate \'MFG #\' %][[listLine.ManufacturerItem]]</span>\r\n                                [% endif -%]\r\n                                [% if listLine.CustomerName != null and listLine.CustomerName != \"\" -%]\r\n                                &nbsp; <span");

WriteLiteral(" class=\"line-nowrap\"");

WriteLiteral(">[% translate \'My Part #\' %][[listLine.CustomerName]]</span>\r\n                                [% endif -%]\r\n                            </h3>\r\n                        </div>\r\n                        [% if listLine.AvailabilityMessageType != 0 -%]\r\n                            <div>\r\n                                [% if listLine.AvailabilityMessageType == 1 -%]\r\n                                <h3");

WriteLiteral(" class=\"instock\"");

WriteLiteral(">[[listLine.AvailabilityMessage]]</h3>\r\n                                [% elsif listLine.AvailabilityMessageType == 2 %]\r\n                                <h3");

WriteLiteral(" class=\"outstock\"");

WriteLiteral(">[[listLine.AvailabilityMessage]]</h3>\r\n                                [% elsif listLine.AvailabilityMessageType == 3 %]\r\n                                <h3");

WriteLiteral(" class=\"lowstock\"");

WriteLiteral(">[[listLine.AvailabilityMessage]]</h3>\r\n                                [% endif -%]\r\n                            </div>\r\n                        [% endif -%]\r\n                        [% if listLine.NotesLines -%]\r\n                            <div");

WriteLiteral(" class=\"list-notes\"");

WriteLiteral(">\r\n                                [% for notesLine in listLine.NotesLines -%]\r\n                                    [% if notesLine == \"\" -%]\r\n                                        <h3>&nbsp;</h3>\r\n                                    [% else -%]\r\n                                    <h3>\r\n                                        [% if forloop.first -%]\r\n                                            <img");

WriteLiteral(" src=\"[[Model.CurrentWebsiteUrl]]/images/list-notes-icon.png\"");

WriteLiteral("/>\r\n                                            &nbsp;\r\n                                        [% endif -%]\r\n                                        [[notesLine]]\r\n                                    </h3>\r\n                                    [% endif -%]\r\n                                [% endfor -%]\r\n                            </div>\r\n                        [% endif -%]\r\n                        [% if Model.ShareOption != \"Static\" -%]\r\n                        <div>\r\n                            <h3");

WriteLiteral(" class=\"line-added\"");

WriteLiteral(">[% translate \'Added\' %] [[listLine.CreatedOnDisplay]]</h3>\r\n                        </div>\r\n                        [% endif -%]\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"price-col show-border\"");

WriteLiteral(">\r\n                        [% if listLine.CanShowPrice -%]\r\n                            <div>\r\n                                [% if listLine.QuoteRequired -%]\r\n                                    <h3");

WriteLiteral(" class=\"line-price\"");

WriteLiteral(">[% translate \'Requires Quote\' %]</h3>\r\n                                [% else -%]\r\n                                    <h3");

WriteLiteral(" class=\"line-price\"");

WriteLiteral(">[[listLine.PriceLineToDisplay]]</h3>\r\n                                [% endif -%]\r\n                            </div>\r\n                            [% if listLine.UnitOfMeasureDescription != null and listLine.UnitOfMeasureDescription != \"\" -%]\r\n                            <div>\r\n                                <h3");

WriteLiteral(" class=\"line-uom\"");

WriteLiteral(">[[listLine.UnitOfMeasureDescription]]</h3>\r\n                            </div>\r\n                            [% elsif listLine.UnitOfMeasureDisplay != null and listLine.UnitOfMeasureDisplay != \"\" %]\r\n                            <div>\r\n                                <h3");

WriteLiteral(" class=\"line-uom\"");

WriteLiteral(">[[listLine.UnitOfMeasureDisplay]]</h3>\r\n                            </div>\r\n                            [% endif -%]\r\n                            <div>\r\n                                [% if listLine.QuoteRequired == false -%]\r\n                                    <h3");

WriteLiteral(" class=\"sale-price-label\"");

WriteLiteral(">[[listLine.SalePriceLabelToDisplay]]</h3>\r\n                                [% endif -%]\r\n                            </div>\r\n                        [% endif -%]\r\n                    </td>\r\n                    <td");

WriteLiteral(" class=\"qty-col show-border\"");

WriteLiteral(">\r\n                        <div>\r\n                            <strong>[% translate \'QTY:\' %]</strong> [[listLine.QtyOrderedDisplay]]\r\n                        </div>\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n            [% endfor -%]\r\n        </div>\r\n    </div>\r\n</body>\r\n</html>");

        }
    }
}
#pragma warning restore 1591
