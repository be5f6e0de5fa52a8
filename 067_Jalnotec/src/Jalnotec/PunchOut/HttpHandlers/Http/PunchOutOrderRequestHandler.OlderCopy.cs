/*
 * Handles a PunchOut order request POST. Once the validator accepts it, the URL-decoded body,
 * client IP and host go to the order request service, and its cXML is written with "&amp;" turned
 * back into "&". Any exception instead triggers a best-effort save of the current unit of work,
 * followed by an error cXML reply.
 */
using System;
using System.Web;
using System.Web.SessionState;

using Jalnotec.Core.Interfaces.Data;
using JalnoTec.PunchOut.HttpHandlers.Interfaces;

using Jalnotec.WebFramework.Extensions;

using Microsoft.Practices.ServiceLocation;

namespace JalnoTec.PunchOut.HttpHandlers.Http
{
	/// <summary>
	/// Http handler for processing an OrderRequest request from a PunchOut catalog.
	/// </summary>
	public class PunchOutOrderRequestHandler : PunchOutHandlerBase, IHttpHandler, IRequiresSessionState
	{
		public virtual void ProcessRequest(HttpContext context)
		{
		    // Declared before the try so the catch can still build its message, with an empty host
		    // if reading the URL throws.
		    var host = string.Empty;
			try
			{
				host = context.Request.ActualUrl().DnsSafeHost;
				// A rejected request returns without writing any response body.
				if (!ServiceLocator.Current.GetInstance<IHttpContextValidator>().ContextIsValid(context))
					return;

				var data = UrlDecodeHttpRequest(context);

                var requestService = ServiceLocator.Current.GetInstance<IPunchOutOrderRequestService>();

                var stateCxml = requestService.HandlePunchOutOrderMessage(data, context.Request.ClientIp(), host);
                
				WriteXmlResponse(context, stateCxml.Replace("&amp;", "&"));
			}
			catch (Exception)
            {
			    try
			    {
				    try
				    {
					    // Tries to persist pending work and clears the unit of work if saving
					    // fails. Any failure here is swallowed so the error reply still goes out.
					    var unitOfWorkFactory = ServiceLocator.Current.GetInstance<IUnitOfWorkFactory>();
					    var unitOfWork = unitOfWorkFactory.GetUnitOfWork();

						try
						{
							unitOfWork.Save();
						}
	                    catch (Exception)
						{
							unitOfWork.Clear();
						}
				    }
				    catch (Exception)
				    {
				    }
				}
				finally
				{
					// Sits in finally so the error cXML is written whatever the cleanup above
					// does.
					WriteXmlResponse(context, CreateUnhandledExceptionCxmlMessage(host, "message").Replace("&amp;", "&"));
				}
			}
		}
	}
}
