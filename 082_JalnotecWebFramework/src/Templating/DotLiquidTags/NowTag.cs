/*
 * Writes the current local date and time, short date then long time separated by a space. It does
 * so only when the request URL contains one of three host substrings, compared case-insensitively;
 * on any other URL it writes nothing.
 */
namespace Jalnotec.WebFramework.Templating.DotLiquidTags
{
    using System;
    using System.IO;
    using DotLiquid;
    using Jalnotec.Common;
    using Jalnotec.Common.Extensions;
    using Jalnotec.Common.HttpUtilities;

    public class NowTag : Tag
    {
        public override void Render(Context context, TextWriter result)
        {
            string url = HttpContextProvider.Current.HttpContext.Request.Url().ToString();
            if (url.ContainsCaseInsensitive("commerce.dev.example") || url.ContainsCaseInsensitive("qa.dev.example") || url.ContainsCaseInsensitive("localhost"))
            {
                result.Write(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToLongTimeString());
            }
        }
    }
}
