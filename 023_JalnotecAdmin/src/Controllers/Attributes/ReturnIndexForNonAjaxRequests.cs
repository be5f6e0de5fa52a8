/*
 * Short-circuits top-level, non-Ajax GET actions by setting their result to the shared admin Index
 * view, so the action itself never runs; child actions, Ajax calls, other HTTP verbs and actions
 * marked ExcludeFromReturnIndexForNonAjaxRequests pass through untouched.
 */
using System.Linq;
using System.Web.Mvc;
using Jalnotec.Core.Context;

namespace Jalnotec.Admin.Controllers.Attributes
{
	public class ReturnIndexForNonAjaxRequests : ActionFilterAttribute
	{
		public override void OnActionExecuting(ActionExecutingContext filterContext)
		{
			base.OnActionExecuting(filterContext);
			
			if (filterContext.IsChildAction || filterContext.HttpContext.Request.IsAjaxRequest() ||
			    !filterContext.HttpContext.Request.HttpMethod.EqualsIgnoreCase("GET") ||
			    filterContext.ActionDescriptor.GetCustomAttributes(typeof(ExcludeFromReturnIndexForNonAjaxRequests), true).Any())
			{
				return;
			}

			filterContext.Result = new ViewResult { ViewName = "~/Areas/Admin/Views/Shared/Index.cshtml" };
		}
	}
}
