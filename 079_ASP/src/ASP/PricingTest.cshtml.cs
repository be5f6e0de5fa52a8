#pragma warning disable 1591

namespace ASP
{
    using Jalnotec.Catalog.Models;
    using System;
    using System.CodeDom.Compiler;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;
    
    [GeneratedCode("RazorGenerator", "2.0.0.0")]
    [PageVirtualPath("~/Views/Diagnostics/PricingTest.cshtml")]
    public class _Views_Diagnostics_PricingTest_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<PricingTestViewModel>
    {
        public _Views_Diagnostics_PricingTest_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 2 "..\..\Views\Diagnostics\PricingTest.cshtml"
  
    this.Layout = "~/Views/Shared/_DiagnosticsLayout.cshtml";

            
            #line default
            #line hidden
WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"contentArea\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"form-fields\"");

WriteLiteral(">\r\n");

            
            #line 7 "..\..\Views\Diagnostics\PricingTest.cshtml"
            
            #line default
            #line hidden
            
            #line 7 "..\..\Views\Diagnostics\PricingTest.cshtml"
             using (Html.BeginForm("PricingResultsGrid", "Diagnostics", FormMethod.Post, new { id = "pricingTestForm" }))
            {

            
            #line default
            #line hidden
WriteLiteral("            <h2>Product Pricing</h2>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"form-label\"");

WriteLiteral(">\r\n                <label>Product:</label>\r\n            </div>\r\n");

WriteLiteral("            <input");

WriteLiteral(" name=\"PricingTestParameters.ProductName\"");

WriteLiteral(" id=\"pricingTestsProductSearch\"");

WriteLiteral(" type=\"text\"");

WriteAttribute("value", Tuple.Create(" value=\"", 546), Tuple.Create("\"", 674)
            
            #line 12 "..\..\Views\Diagnostics\PricingTest.cshtml"
, Tuple.Create(Tuple.Create("", 554), Tuple.Create<System.Object, System.Int32>(Model.PricingTestParameters.ProductName.IsBlank() ? "Enter item name or #" : Model.PricingTestParameters.ProductName
            
            #line default
            #line hidden
, 554), false)
);

WriteLiteral(" onfocus=\"if(this.value==this.defaultValue){this.value='';}\"");

WriteLiteral(" class=\"qo-search\"");

WriteLiteral(" data-autocompleteurl=\"");

            
            #line 12 "..\..\Views\Diagnostics\PricingTest.cshtml"
                                                                                                                                                               Write(Url.RouteUrl("ProductsV1Autocomplete", new { withPrice = true }));

            
            #line default
            #line hidden
WriteLiteral("\"");

WriteLiteral("/>\r\n");

WriteLiteral("            <input");

WriteLiteral(" name=\"PricingTestParameters.ProductId\"");

WriteLiteral(" id=\"ProductId\"");

WriteAttribute("value", Tuple.Create(" value=\"", 918), Tuple.Create("\"", 1022)
            
            #line 14 "..\..\Views\Diagnostics\PricingTest.cshtml"
, Tuple.Create(Tuple.Create("", 926), Tuple.Create<System.Object, System.Int32>(Model.PricingTestParameters.ProductId.IsBlank() ? "" : Model.PricingTestParameters.ProductId
            
            #line default
            #line hidden
, 926), false)
);

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" />\r\n");

            
            #line 15 "..\..\Views\Diagnostics\PricingTest.cshtml"
            Write(Html.CheckBoxFor(c => c.PricingTestParameters.PriceAllProducts));

            
            #line default
            #line hidden
WriteLiteral("            <span>Price All Products</span>\r\n");

WriteLiteral("            <br />\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"form-label\"");

WriteLiteral(">\r\n                <label>Customer:</label>\r\n            </div>\r\n");

WriteLiteral("            <input");

WriteLiteral(" name=\"CustomerName\"");

WriteLiteral(" id=\"pricingTestsCustomerSearch\"");

WriteAttribute("value", Tuple.Create(" value=\"", 1359), Tuple.Create("\"", 1488)
            
            #line 19 "..\..\Views\Diagnostics\PricingTest.cshtml"
, Tuple.Create(Tuple.Create("", 1367), Tuple.Create<System.Object, System.Int32>(Model.PricingTestParameters.CustomerName.IsBlank() ? "Enter customer name" : Model.PricingTestParameters.CustomerName
            
            #line default
            #line hidden
, 1367), false)
);

WriteLiteral(" onfocus=\"if(this.value==this.defaultValue){this.value='';}\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <input");

WriteLiteral(" name=\"PricingTestParameters.CustomerId\"");

WriteLiteral(" id=\"CustomerId\"");

WriteAttribute("value", Tuple.Create(" value=\"", 1640), Tuple.Create("\"", 1746)
            
            #line 20 "..\..\Views\Diagnostics\PricingTest.cshtml"
, Tuple.Create(Tuple.Create("", 1648), Tuple.Create<System.Object, System.Int32>(Model.PricingTestParameters.CustomerId.IsBlank() ? "" : Model.PricingTestParameters.CustomerId
            
            #line default
            #line hidden
, 1648), false)
);

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"form-label\"");

WriteLiteral(">\r\n                <label>Currency:</label>\r\n            </div>\r\n");

            
            #line 23 "..\..\Views\Diagnostics\PricingTest.cshtml"
            Write(Html.DropDownListFor(m => m.PricingTestParameters.CurrencyCode,
                                                                Model.PricingTestParameters.CurrencyCodes, new { id = "PricingTestParameters.CurrencyCode" }));

            
            #line default
            #line hidden
WriteLiteral("            <div");

WriteLiteral(" class=\"form-label\"");

WriteLiteral(">\r\n                <label>Warehouse:</label>\r\n            </div>\r\n");

WriteLiteral("            <input");

WriteLiteral(" name=\"PricingTestParameters.Warehouse\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"warehouse\"");

WriteAttribute("value", Tuple.Create(" value=\"", 2226), Tuple.Create("\"", 2272)
            
            #line 27 "..\..\Views\Diagnostics\PricingTest.cshtml"
, Tuple.Create(Tuple.Create("", 2234), Tuple.Create<System.Object, System.Int32>(Model.PricingTestParameters.Warehouse
            
            #line default
            #line hidden
, 2234), false)
);

WriteLiteral(" />\r\n");

WriteLiteral("            <input");

WriteLiteral(" name=\"PricingTestParameters.WarehouseId\"");

WriteLiteral(" id=\"warehouseId\"");

WriteAttribute("value", Tuple.Create(" value=\"", 2354), Tuple.Create("\"", 2462)
            
            #line 28 "..\..\Views\Diagnostics\PricingTest.cshtml"
, Tuple.Create(Tuple.Create("", 2362), Tuple.Create<System.Object, System.Int32>(Model.PricingTestParameters.WarehouseId.IsBlank() ? "" : Model.PricingTestParameters.WarehouseId
            
            #line default
            #line hidden
, 2362), false)
);

WriteLiteral(" type=\"hidden\"");

WriteLiteral(" />\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"form-label\"");

WriteLiteral(">\r\n                <label>Unit Of Measure:</label>\r\n            </div>\r\n");

WriteLiteral("            <input");

WriteLiteral(" name=\"PricingTestParameters.UnitOfMeasure\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"UnitOfMeasure\"");

WriteAttribute("value", Tuple.Create(" value=\"", 2683), Tuple.Create("\"", 2733)
            
            #line 32 "..\..\Views\Diagnostics\PricingTest.cshtml"
, Tuple.Create(Tuple.Create("", 2691), Tuple.Create<System.Object, System.Int32>(Model.PricingTestParameters.UnitOfMeasure
            
            #line default
            #line hidden
, 2691), false)
);

WriteLiteral(" />\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"form-label\"");

WriteLiteral(">\r\n                <label>Pricing Date:</label>\r\n            </div>\r\n");

WriteLiteral("            <input");

WriteLiteral(" name=\"PricingTestParameters.PricingDate\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"PricingDate\"");

WriteLiteral(" class=\"datepicker\"");

WriteAttribute("value", Tuple.Create(" value=\"", 2952), Tuple.Create("\"", 3000)
            
            #line 36 "..\..\Views\Diagnostics\PricingTest.cshtml"
, Tuple.Create(Tuple.Create("", 2960), Tuple.Create<System.Object, System.Int32>(Model.PricingTestParameters.PricingDate
            
            #line default
            #line hidden
, 2960), false)
);

WriteLiteral(" />\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"form-label\"");

WriteLiteral(">\r\n                <label>Quantity</label>\r\n            </div>\r\n");

WriteLiteral("            <input");

WriteLiteral(" name=\"PricingTestParameters.Qty\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" id=\"Qty\"");

WriteAttribute("value", Tuple.Create(" value=\"", 3179), Tuple.Create("\"", 3219)
            
            #line 40 "..\..\Views\Diagnostics\PricingTest.cshtml"
, Tuple.Create(Tuple.Create("", 3187), Tuple.Create<System.Object, System.Int32>(Model.PricingTestParameters.Qty
            
            #line default
            #line hidden
, 3187), false)
);

WriteLiteral(" />\r\n");

WriteLiteral("            <br />\r\n");

WriteLiteral("            <br />\r\n");

WriteLiteral("            <a");

WriteLiteral(" id=\"submitPricing\"");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"btn btnStyleA btn-search\"");

WriteLiteral(" style=\"cursor:pointer\"");

WriteLiteral(" >Submit</a>\r\n");

WriteLiteral("            <div");

WriteLiteral(" class=\"spinner\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral(">Working...</div>\r\n");

            
            #line 45 "..\..\Views\Diagnostics\PricingTest.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("    </div>\r\n    <div");

WriteLiteral(" id=\"pricingResults\"");

WriteLiteral("></div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
