namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using WebMatrix.Data;
    using WebGrease.Css.Extensions;
	using Jalnotec.WebFramework.Mvc;
	using System.Security.Authentication;
	using Jalnotec.Location.Services.Resources;
	using Newtonsoft.Json;
	using Jalnotec.Core.Providers;
	using Jalnotec.Common;
	using Jalnotec.ContentLibrary.Widgets.Responsive;
	using Jalnotec.Core.Context.Api.Owin;
	using Jalnotec.Core.Globalization;
	using Jalnotec.Core.Interfaces.Dependency;
	using Jalnotec.Core.Interfaces.Data;
	using Jalnotec.Core.Localization;
	using Jalnotec.Core.Plugins.Pipelines;
	using Jalnotec.Core.Services;
	using Jalnotec.Core.StateHandling.PipelineObjects;
	using Jalnotec.Core.SystemSetting;
	using Jalnotec.Core.SystemSetting.Groups.Administration;
	using Jalnotec.Core.SystemSetting.Groups.CarouselSettings;
	using Jalnotec.Core.SystemSetting.Groups.GeneralSettings;
	using Jalnotec.Core.SystemSetting.Groups.ResponsivePage;
	using Jalnotec.Core.SystemSetting.Groups.SiteMessages;
	using Jalnotec.Core.SystemSetting.Groups.SiteMessages.StandardPipelines.GeoIpRedirect;
	using Jalnotec.Core.SystemSetting.Groups.StructuredData;
	using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
	using Jalnotec.Core.WebPages;
	using Jalnotec.Core.Widgets;
	using Jalnotec.Data.Entities.Dtos;
	using Jalnotec.Data.Entities.Dtos.Interfaces;
	using Jalnotec.Data.Extensions;
	using Jalnotec.Data.Providers.Databases;
	using Jalnotec.Data.Repositories.Interfaces;
	using Jalnotec.Plugins.Security;
	using Jalnotec.WebFramework.Api;
	using Jalnotec.WebFramework.Mvc.Routing.WebApi;
	using Jalnotec.WebFramework.Optimization;
	using Jalnotec.WebFramework;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/MobileCart/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_MobileCart_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<System.Object> {
        public _Themes_Responsive_Views_Widgets_MobileCart_Standard_cshtml() {
        }
        public override void Execute() {
WriteLiteral("\r\n<div>\r\n    <div>\r\n        <div");

WriteLiteral(" class=\"widget-mobileCart\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Subtotal\' %]</div>\r\n                <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(" >$140.00</div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Estimated Shipping & Handling\' %]</div>\r\n                <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(">$0.0</div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(" >\r\n                <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Tax\' %]</div>\r\n                <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(">[% translate \'TBD\' %]</div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Discounts\' %]</div>\r\n                <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(">$14.0</div>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                <strong>\r\n                <div");

WriteLiteral(" class=\"small-6 columns sub-label\"");

WriteLiteral(">[% translate \'Total\' %]</div>\r\n                <div");

WriteLiteral(" class=\"small-6 columns sub-amount\"");

WriteLiteral(">$126.0</div>\r\n                </strong>\r\n            </div>\r\n            <div" +
"");

WriteLiteral(" class=\"row action-btn\"");

WriteLiteral(">\r\n                [% if Model.AddDiscount %]\r\n                    <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn secondary btn-discount\"");

WriteLiteral(">[% translate \'Add Discount\' %]</a>\r\n                [% endif %]\r\n            </di" +
"v>\r\n            <div");

WriteLiteral(" class=\"delivery-method\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"ship-block\"");

WriteLiteral(">\r\n                    <h3");

WriteLiteral(" class=\"blockLabel\"");

WriteLiteral(">[% translate \'Shipping Method\' %]</h3>\r\n                    <div");

WriteLiteral(" class=\"delivery-method-options\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"delivery-method-option\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"shippingMethod\"");

WriteLiteral(" value=\"Ship\"");

WriteLiteral(" />\r\n                            <label");

WriteLiteral(" for=\"shipMethod\"");

WriteLiteral(">[% translate \'Ship\' %]</label>\r\n                        </div>\r\n                  " +
"      <div");

WriteLiteral(" class=\"delivery-method-option\"");

WriteLiteral(">\r\n                            <input");

WriteLiteral(" type=\"radio\"");

WriteLiteral(" name=\"shippingMethod\"");

WriteLiteral(" value=\"PickUp\"");

WriteLiteral(" />\r\n                            <label");

WriteLiteral(" for=\"pickUpMethod\"");

WriteLiteral(">[% translate \'Pick Up\' %]</label>\r\n                        </div>\r\n              " +
"      </div>\r\n                </div>\r\n            </div>\r\n            <div");

WriteLiteral(">\r\n                <h3");

WriteLiteral(" class=\"blockLabel\"");

WriteLiteral(">[% translate \'Cart Contents (1 Item)\' %]</h3>\r\n            </div>\r\n            <d" +
"iv");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"row item-block\"");

WriteLiteral(" >\r\n                    <div");

WriteLiteral(" class=\"small-2 columns item-thumb\"");

WriteLiteral(">\r\n                        <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(">\r\n                            <img");

WriteLiteral(" ng-src=\"noimage.png\"");

WriteLiteral(" />\r\n                        </a>\r\n                    </div>\r\n                  " +
"  <div");

WriteLiteral(" class=\"small-9 columns item-details\"");

WriteLiteral(">\r\n                        <div");

WriteLiteral(" class=\"item-name\"");

WriteLiteral(">\r\n                            <a>\r\n                                <span>[% transl" +
"ate \'Women\'s Super Cool Shoes\' %]</span>\r\n                            </a>\r\n               " +
"         </div>\r\n                        <div");

WriteLiteral(" class=\"availability\"");

WriteLiteral(">\r\n                            <span>[% translate \'Size 6.5, Color: White\' %]</span>" +
"\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"price\"");

WriteLiteral(">\r\n                            <span>$70.00</span>/&nbsp;<span>[% translate \'EA\' %]<" +
"/span>\r\n                        </div>\r\n                        <div");

WriteLiteral(" class=\"item-opt\"");

WriteLiteral(">\r\n                            <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(">\r\n                                <div><label>[% translate \'QTY\' %]</label></div>\r\n  " +
"                              <div><input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" class=\"numerictextbox qty txt\"");

WriteLiteral("/></div>\r\n                            </div>\r\n                            <div");

WriteLiteral(" class=\"item-qty\"");

WriteLiteral(">\r\n                                <div><label");

WriteLiteral(" class=\"subtotalLabel\"");

WriteLiteral(">[% translate \'Subtotal\' %]</label></div>\r\n                                <div><sp" +
"an>$140.00</span></div>\r\n                            </div>\r\n                        </div>\r\n    " +
"                </div>\r\n                </div>\r\n            </div>\r\n            [% if Model." +
"AddToList %]\r\n            <div");

WriteLiteral(" class=\"row action-btn\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(">[% translate \'Add to List\' %]</a>\r\n            </div>\r\n            [% endif %]\r\n" +
"            [% if Model.SaveOrder %]\r\n            <div");

WriteLiteral(" class=\"row action-btn\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(">[% translate \'Save Order\' %]</a>\r\n            </div>\r\n            [% endif %]\r" +
"\n            <div");

WriteLiteral(" class=\"row action-btn\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(">[% translate \'Continue Shopping\' %]</a>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"row action-btn\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn secondary\"");

WriteLiteral(" >[% translate \'Clear Cart\' %]</a>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"row\"");

WriteLiteral(">\r\n                [% zone \'Content\' label: \'Content\' %]\r\n            </div>\r\n " +
"           <div");

WriteLiteral(" class=\"row action-btn\"");

WriteLiteral(">\r\n                <a");

WriteLiteral(" href=\"javascript:void(0);\"");

WriteLiteral(" class=\"btn primary\"");

WriteLiteral(" >[% translate \'Checkout\' %]</a>\r\n            </div>\r\n        </div>\r\n   " +
" </div>\r\n</div>");

        }
    }
}
