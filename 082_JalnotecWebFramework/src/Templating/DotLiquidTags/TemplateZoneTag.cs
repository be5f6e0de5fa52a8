/*
 * Renders the _Zone partial view for the current page, passing the zone name read from
 * Model.ZoneName in the Liquid context. An HtmlHelper needs a ViewContext, so one is built from
 * the current controller with a placeholder view that is never rendered and a null writer. Only
 * the string returned by Partial reaches the output.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System;
    using System.IO;
    using DotLiquid;
    using Jalnotec.WebFramework.Mvc;
    using Jalnotec.WebFramework.Content;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;

    public class TemplateZoneTag : Tag
    {
        public override void Render(Context context, TextWriter result)
        {
            var abstractPage = (AbstractPage)PageContext.Current.Page;
            var controller = ((PageContext)PageContext.Current).Controller;
            var viewContext = new ViewContext(controller.ControllerContext, new FakeView(), controller.ViewData, controller.TempData, TextWriter.Null);
            var helper = new HtmlHelper(viewContext, new ViewPage());
            result.Write(helper.Partial("~/SystemResources/Views/Shared/_Zone.cshtml", new ZoneViewModel { ContentItemModel = abstractPage, Zone = context["Model.ZoneName"].ToString() }));
        }

        internal class FakeView : IView
        {
            public void Render(ViewContext viewContext, TextWriter writer)
            {
                throw new NotImplementedException();
            }
        }
    }
}
