namespace Jalnotec.Core.WebApi
{
    /// <summary>
    /// WebApiCurrent is the id value that stands for the context's current entity.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Used when the actual Id is not known. Will skip the Id match and let the framework determine this based on other options like cookies (i.e. BillTo or CurrentShipTo)
        /// </summary>
        public const string WebApiCurrent = "current";

        public const string CacheCookieName = "JalnotecCacheId";
    }
}
