/*
 * Exports user profiles, treating roles and customers as columns that are filled after the query.
 * Both are stripped from a copy of the column list, and the key each one needs (userName for
 * roles, id for customers) is added when absent. UserProfileExporterHelper then fills the values
 * into the materialized rows. GetRecordCount strips the same two names before counting.
 */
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
    [DependencyName("UserProfile")]
    public class UserProfileExporter : DefaultExporter
    {
        protected readonly IAuthenticationService AuthenticationService;

        public UserProfileExporter(IAuthenticationService authenticationService, IUnitOfWorkFactory unitOfWorkFactory, IEntityDefinitionHelper entityDefinitionHelper)
            : base(unitOfWorkFactory, entityDefinitionHelper)
        {
            this.AuthenticationService = authenticationService;
        }

        public override int GetRecordCount(string exportObject, string exportQuery, List<string> columns)
        {
            // Copying keeps the caller's list intact; Contains and Remove here are case-sensitive,
            // so "Roles" would be counted as an ordinary column.
            var columnsToUse = columns.ToList();

            if (columnsToUse.Contains("roles"))
            {
                columnsToUse.Remove("roles");
            }

            if (columnsToUse.Contains("customers"))
            {
                columnsToUse.Remove("customers");
            }

            return this.DataService.GetRecordCount(exportObject, exportQuery, columnsToUse);
        }

        public override IEnumerable<List<List<KeyValuePair<string, string>>>> GetData(string exportObject, string exportQuery, List<string> columns)
        {
            var shouldAddRoles = false;
            var shouldAddCustomers = false;

            // Unlike the other exporters, GetData here never edits the caller's column list.
            var columnsToUse = columns.ToList();

            if (columnsToUse.Contains("roles"))
            {
                shouldAddRoles = true;

                columnsToUse.Remove("roles");
            }

            // Example: columns ["email", "roles"] are queried as ["email", "userName"]; a caller
            // column "UserName" already passes the case-insensitive check, so none is added.
            if (shouldAddRoles && !columnsToUse.Contains("userName", System.StringComparer.OrdinalIgnoreCase))
            {
                columnsToUse.Add("userName");
            }

            if (columnsToUse.Contains("customers"))
            {
                shouldAddCustomers = true;

                columnsToUse.Remove("customers");
            }

            if (shouldAddCustomers && !columnsToUse.Contains("id", System.StringComparer.OrdinalIgnoreCase))
            {
                columnsToUse.Add("id");
            }

            // ToArray materializes the batches so both helpers edit the row lists that are
            // returned; customers are added before roles.
            var data = this.DataService.GetData(exportObject, exportQuery, columnsToUse).Batch(BatchSize).Select(o => o.ToList()).ToArray();

            if (shouldAddCustomers)
            {
                UserProfileExporterHelper.AddCustomersToData(this.UnitOfWork, data);
            }

            if (shouldAddRoles)
            {
                UserProfileExporterHelper.AddRolesToData(this.AuthenticationService, data, false);
            }

            return data;
        }
    }
}
