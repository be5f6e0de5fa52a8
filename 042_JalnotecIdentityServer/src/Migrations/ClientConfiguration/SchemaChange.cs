using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace Jalnotec.IdentityServer.Migrations.ClientConfiguration
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class SchemaChange : DbMigration, IMigrationMetadata
    {
        const string OldSchema = "dbo";
        const string NewSchema = "identity";

        private readonly ResourceManager Resources = new ResourceManager(typeof(SchemaChange));

        string IMigrationMetadata.Id
        {
            get { return "201509302219134_SchemaChange"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {
            // Create new schema if it does not exist
            Sql("IF (NOT EXISTS (SELECT * FROM sys.schemas WHERE name = 'identity')) BEGIN EXEC ('CREATE SCHEMA [identity] AUTHORIZATION [dbo]') END");

            MoveTable(string.Concat(OldSchema, ".ClientScopes"), NewSchema);
            MoveTable(string.Concat(OldSchema, ".ClientRedirectUris"), NewSchema);
            MoveTable(string.Concat(OldSchema, ".ClientPostLogoutRedirectUris"), NewSchema);
            MoveTable(string.Concat(OldSchema, ".ClientIdPRestrictions"), NewSchema);
            MoveTable(string.Concat(OldSchema, ".ClientCustomGrantTypes"), NewSchema);
            MoveTable(string.Concat(OldSchema, ".ClientSecrets"), NewSchema);
            MoveTable(string.Concat(OldSchema, ".ClientClaims"), NewSchema);
            MoveTable(string.Concat(OldSchema, ".ClientCorsOrigins"), NewSchema);
            MoveTable(string.Concat(OldSchema, ".Clients"), NewSchema);
        }

        public override void Down()
        {
            MoveTable(string.Concat(NewSchema, ".ClientScopes"), OldSchema);
            MoveTable(string.Concat(NewSchema, ".ClientRedirectUris"), OldSchema);
            MoveTable(string.Concat(NewSchema, ".ClientPostLogoutRedirectUris"), OldSchema);
            MoveTable(string.Concat(NewSchema, ".ClientIdPRestrictions"), OldSchema);
            MoveTable(string.Concat(NewSchema, ".ClientCustomGrantTypes"), OldSchema);
            MoveTable(string.Concat(NewSchema, ".ClientSecrets"), OldSchema);
            MoveTable(string.Concat(NewSchema, ".ClientClaims"), OldSchema);
            MoveTable(string.Concat(NewSchema, ".ClientCorsOrigins"), OldSchema);
            MoveTable(string.Concat(NewSchema, ".Clients"), OldSchema);
        }
    }
}
