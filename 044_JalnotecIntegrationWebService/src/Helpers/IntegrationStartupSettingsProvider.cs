/*
 * Decides whether the current machine may run integration work. Either a StartInternalWis app
 * setting of "true" or a development host environment allows it outright. Otherwise the machine
 * name or the DNS host name must appear in the comma-separated allowed-machines setting. Entries
 * are trimmed and compared case-insensitively.
 */
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Providers;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Integration.WebService.SystemSettings;
using Microsoft.Extensions.Hosting;
using System;
using System.Linq;
using System.Net;

namespace Jalnotec.Integration.WebService.Helpers
{
    public static class IntegrationStartupSettingsProvider
    {
        public static bool CurrentMachineAllowedForIntegration()
        {
            if ((AppSettingProvider.Current["StartInternalWis"] ?? string.Empty).EqualsIgnoreCase("true"))
                return true;

            var environment = DependencyLocator.Current.GetInstance<IHostEnvironment>();
            if (environment.IsDevelopment()) return true;

            var integrationSettings = SettingsGroupProvider.Current.Get<IntegrationGeneralSettings>();
            var allowedMachines = integrationSettings.ErpIntegrationServiceAllowedMachines
                .Split(',')
                .Select(o => o.Trim())
                .ToHashSet(System.StringComparer.OrdinalIgnoreCase);

            var machineName = System.Environment.MachineName;
            if (allowedMachines.Contains(machineName)) return true;

            // If reading the host name fails, the machine is denied rather than an exception being
            // thrown.
            try
            {
                return allowedMachines.Contains(Dns.GetHostName());
            }
            catch
            {
                return false;
            }
        }
    }
}
