/*
 * Moves the Scopes and ScopeClaims tables from the dbo schema into the identity schema, creating
 * that schema first if absent; Down moves both back to dbo but leaves the identity schema in
 * place.
 */
namespace Jalnotec.IdentityServer.Migrations.ScopeConfiguration
{
    using System.Data.Entity.Migrations;
    
    public partial class SchemaChange : DbMigration
    {
        private const string OldSchema = "dbo";
        private const string NewSchema = "identity";

        public override void Up()
        {
            // Create schema
            Sql("IF (NOT EXISTS (SELECT * FROM sys.schemas WHERE name = 'identity')) BEGIN EXEC ('CREATE SCHEMA [identity] AUTHORIZATION [dbo]') END");

            // The schema must already exist here, so the SQL above has to run first.
            MoveTable("dbo.Scopes", NewSchema);
            MoveTable("dbo.ScopeClaims", NewSchema);
        }

        public override void Down()
        {
            MoveTable("identity.Scopes", OldSchema);
            MoveTable("identity.ScopeClaims", OldSchema);
        }
    }
}
