namespace Jalnotec.Admin.Services
{
    using Jalnotec.Common.Extensions;
    using Jalnotec.Core.Plugins.Utilities;

    /// <summary>
    /// Master edit mode is the administrator's own switch, kept in the "MasterEditMode_IsEnabled"
    /// cookie (the name the integration's data service sends).
    /// </summary>
    public class MasterEditModeService : IMasterEditModeService
    {
        private const string CookieName = "MasterEditMode_IsEnabled";

        private readonly ICookieManager cookieManager;

        public MasterEditModeService(ICookieManager cookieManager)
        {
            this.cookieManager = cookieManager;
        }

        public void Enable()
        {
            this.cookieManager.Add(CookieName, "true");
        }

        public void Disable()
        {
            this.cookieManager.Remove(CookieName);
        }

        public bool IsEnabled()
        {
            return this.cookieManager.Get(CookieName).EqualsIgnoreCase("true");
        }
    }
}
