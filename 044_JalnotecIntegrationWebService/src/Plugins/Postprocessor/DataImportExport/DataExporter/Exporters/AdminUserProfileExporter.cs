/*
 * Exports admin user profiles and, when the caller asks for the "roles" column, adds a
 * comma-separated Roles value to each row from the authentication service. The data service does
 * not fetch roles, so both the count path and the data path strip "roles" from a copy of the
 * column list before querying. GetData then passes the materialized batches to
 * UserProfileExporterHelper.AddRolesToData with the admin flag set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Security;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataExporter.Helpers;
using Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.Shared.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor.DataImportExport.DataExporter.Exporters
{
    [DependencyName("AdminUserProfile")]
    public class AdminUserProfileExporter : DefaultExporter
    {
        protected readonly IAuthenticationService AuthenticationService;

        public AdminUserProfileExporter(IAuthenticationService authenticationService, IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionHelper entityDefinitionHelper): base(unitOfWorkFactory, entityDefinitionHelper)
        {
            AuthenticationService = authenticationService;
        }

        public override int GetRecordCount(string exportObject, string exportQuery, List<string> columns)
        {
            // The copy leaves the caller's column list unchanged, and only the exact lowercase
            // name "roles" is matched.
            var newColumns = columns.ToList();

            if (newColumns.Contains("roles"))
            {
                newColumns.Remove("roles");
            }

            return DataService.GetRecordCount(exportObject, exportQuery, newColumns);
        }

        public override IEnumerable<List<List<KeyValuePair<string, string>>>> GetData(string exportObject, string exportQuery, List<string> columns)
        {
            var rolesFoundInColumns = false;
            var newColumns = columns.ToList();

            if (newColumns.Contains("roles"))
            {
                rolesFoundInColumns = true;
                newColumns.Remove("roles");
            }

            //Username is needed for mapping roles. If user doesn't explicitly request it, don't return it in CSV.
            if (rolesFoundInColumns && !newColumns.Contains("userName", StringComparer.OrdinalIgnoreCase))
            {
                newColumns.Add("userName");
            }

            // Rows stream from the data service and are grouped into lists of BatchSize rows each.
            var rawData = DataService.GetData(exportObject, exportQuery, newColumns).Batch(BatchSize).Select(o => o.ToList());

            if (!rolesFoundInColumns)
            {
                return rawData;
            }

            // The batches are materialized once because the helper adds to these row lists in
            // place; enumerating the lazy query again would build new rows without roles.
            var completeData = rawData as List<List<KeyValuePair<string, string>>>[] ?? rawData.ToArray();
            UserProfileExporterHelper.AddRolesToData(AuthenticationService, completeData, true);

            return completeData;
        }
    }
}
