/*
 * Shared Web API names; CacheCookieName is the cookie that Execute makes sure exists.
 */
namespace Jalnotec.Core.WebApi
{
    public class Constants
    {
        public const string WebApiCurrent = "current";
        public const string CacheCookieName = "JalnotecCacheId";
    }
}
