/*
 * Hands the base class the name "odp_warehouses" and a SQL Server and a PostgreSQL query that list
 * every warehouse's Id and Name as warehouse_id and name. The class is tagged with the dependency
 * name WarehouseOdpExport.
 */
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.SystemSetting.Groups.Integration;

namespace Jalnotec.Integration.WebService.Plugins.Postprocessor.ODP
{
    [DependencyName("WarehouseOdpExport")]

    public class JobPostprocessorWarehouseOdpExport : JobPostprocessorBaseOdpExport
    {
        public JobPostprocessorWarehouseOdpExport(OdpIntegrationSettings odpIntegrationSettings, IConnectionStringProvider connectionStringProvider) : base(odpIntegrationSettings, connectionStringProvider)
        {
        }

        protected override string CsvFilePath => "odp_warehouses";

        protected override string GetQuery()
        {
            return @"
    SELECT [Id] as warehouse_id,
       [Name] as name
       FROM [dbo].[Warehouse]
";
        }

        /// <summary>
        /// The same rows on PostgreSQL.
        /// </summary>
        protected override string GetPostgreSqlQuery()
        {
            // Same columns and aliases as the SQL Server text, without bracketed identifiers.
            return @"
SELECT Id as warehouse_id, Name as name FROM dbo.Warehouse
";
        }
    }
}
