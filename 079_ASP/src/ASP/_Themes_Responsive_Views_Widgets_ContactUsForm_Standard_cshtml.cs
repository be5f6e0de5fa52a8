namespace ASP
{
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Optimization;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Jalnotec.WebFramework.Mvc;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Themes/Responsive/Views/Widgets/ContactUsForm/Standard.cshtml")]
    public class _Themes_Responsive_Views_Widgets_ContactUsForm_Standard_cshtml : Jalnotec.WebFramework.Mvc.WebViewPage<object>
    {
        public _Themes_Responsive_Views_Widgets_ContactUsForm_Standard_cshtml()
        {
        }
        public override void Execute()
        {
            
            #line 1 "..\..\Themes\Responsive\Views\Widgets\ContactUsForm\Standard.cshtml"
WriteLiteral("<div");

WriteLiteral(" ng-controller=\"ContactUsController as vm\"");

WriteLiteral(" class=\"widget-contactform\"");

WriteLiteral(" ng-cloak>\r\n    <div");

WriteLiteral(" class=\"cf-form [[Model.CssClass]]\"");

WriteLiteral(">\r\n        <form");

WriteLiteral(" id=\"contactUsForm[[Model.ContentKey]]\"");

WriteLiteral(" action=\"[% urlFor \'/ContactUs/Submit?EmailTo=\'%][[Model.EmailToValue]]\"");

WriteLiteral(" method=\"post\"");

WriteLiteral(">\r\n            <div");

WriteLiteral(" class=\"required-msg\"");

WriteLiteral("><span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span> [% translate \'Required\' %]</div>\r\n            <div");

WriteLiteral(" class=\"cf-form-firstname\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" for=\"firstName[[Model.ContentKey]]\"");

WriteLiteral(">[% translate \'First Name\' %]</label>\r\n                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"FirstName\"");

WriteLiteral(" id=\"firstName[[Model.ContentKey]]\"");

WriteLiteral("/>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"cf-form-lastname\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" for=\"lastName[[Model.ContentKey]]\"");

WriteLiteral(">[% translate \'Last Name\' %]</label>\r\n                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"LastName\"");

WriteLiteral(" id=\"lastName[[Model.ContentKey]]\"");

WriteLiteral("/>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"cf-form-email\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" for=\"emailAddress[[Model.ContentKey]]\"");

WriteLiteral(">[% translate \'Email Address\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                <input");

WriteLiteral(" type=\"text\"");

WriteLiteral(" name=\"EmailAddress\"");

WriteLiteral(" id=\"emailAddress[[Model.ContentKey]]\"");

WriteLiteral(" data-val-required=\"[[Model.EmailIsRequiredErrorMessage]]\"");

WriteLiteral(" data-val=\"true\"");

WriteLiteral("\r\n                       data-val-regex-pattern=\"[[Model.EmailAddressRegexPattern]]\"");

WriteLiteral("\r\n                       data-val-regex=\"[[Model.EmailIsInvalidErrorMessage]]\"");

WriteLiteral("/>\r\n                <span");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral(" data-valmsg-for=\"EmailAddress\"");

WriteLiteral("></span>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"cf-form-topic\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" for=\"topic[[Model.ContentKey]]\"");

WriteLiteral(">[% translate \'Topic\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                <select");

WriteLiteral(" id=\"topic[[Model.ContentKey]]\"");

WriteLiteral(" name=\"Topic\"");

WriteLiteral(" data-val-required=\"[[Model.TopicIsRequiredErrorMessage]]\"");

WriteLiteral(" data-val=\"true\"");

WriteLiteral(">\r\n                    <option");

WriteLiteral(" value=\"\"");

WriteLiteral(">[% translate \'Select Topic\' %]</option>\r\n                    ");

#line 37 "..\..\Themes\Responsive\Views\Widgets\ContactUsForm\Standard.cshtml"
Write(Html.Raw("[% for topic in Model.Topics -%]"));

WriteLiteral("\r\n                        <option>[[topic]]</option>\r\n                    ");

#line 39 "..\..\Themes\Responsive\Views\Widgets\ContactUsForm\Standard.cshtml"
Write(Html.Raw("[% endfor -%]"));

WriteLiteral("\r\n                </select>\r\n                <span");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral(" data-valmsg-for=\"Topic\"");

WriteLiteral("></span>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"cf-form-msg\"");

WriteLiteral(">\r\n                <label>[% translate \'Message\' %] <span");

WriteLiteral(" class=\"redTxt\"");

WriteLiteral(">*</span></label>\r\n                <textarea");

WriteLiteral(" id=\"message[[Model.ContentKey]]\"");

WriteLiteral(" name=\"Message\"");

WriteLiteral(" rows=\"5\"");

WriteLiteral(" cols=\"48\"");

WriteLiteral(" data-val-required=\"[[Model.MessageIsRequiredErrorMessage]]\"");

WriteLiteral(" data-val=\"true\"");

WriteLiteral("></textarea>\r\n                <span");

WriteLiteral(" data-valmsg-replace=\"true\"");

WriteLiteral(" data-valmsg-for=\"Message\"");

WriteLiteral("></span>\r\n            </div>\r\n            <div");

WriteLiteral(" class=\"cf-form-captcha\"");

WriteLiteral(">\r\n                ");

#line 48 "..\..\Themes\Responsive\Views\Widgets\ContactUsForm\Standard.cshtml"
           Write(Html.Raw("[% reCaptcha \'ContactUs\' %]"));

WriteLiteral("\r\n            </div>\r\n            <div");

WriteLiteral(" ng-show=\"!vm.submitted\"");

WriteLiteral(" class=\"btns\"");

WriteLiteral(">\r\n                <button");

WriteLiteral(" id=\"tst_contactUsPage_send\"");

WriteLiteral(" type=\"submit\"");

WriteLiteral(" ng-click=\"vm.submit($event)\"");

WriteLiteral(" class=\"btn primary btn-send\"");

WriteLiteral(">[% translate \'Send\' %]</button>\r\n            </div>\r\n            <div");

WriteLiteral(" ng-show=\"vm.submitted\"");

WriteLiteral(" id=\"tst_contactUsPage_successMessage\"");

WriteLiteral(" class=\"successMessage\"");

WriteLiteral(">\r\n                [[Model.SuccessMessage]]\r\n            </div>\r\n        </form>\r\n    </div>\r\n</div>");

        }
    }
}
#pragma warning restore 1591
