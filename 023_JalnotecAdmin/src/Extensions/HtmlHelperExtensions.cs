namespace Jalnotec.Admin.Extensions
{
    using System;
    using System.Web.Mvc;
    using System.Web.WebPages;

    /// <summary>
    /// The admin views' form row (Sso/Client.cshtml, ...): the label in the row's narrow column and the
    /// control in the wide one, laid out as the views' own input rows are.
    /// </summary>
    public static class HtmlHelperExtensions
    {
        public static MvcHtmlString FormControl(this HtmlHelper htmlHelper, Func<object, HelperResult> item, Func<object, HelperResult> control)
        {
            return new MvcHtmlString("<div class=\"grid-block form-control\"><div class=\"medium-3 grid-block\">" + item(null)
                + "</div><div class=\"medium-9 grid-block vertical form-control__control-padding\">" + control(null) + "</div></div>");
        }
    }
}
