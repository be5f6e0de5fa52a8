using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace Jalnotec.IdentityServer.Migrations.ClientConfiguration
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class Upgrade254 : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(Upgrade254));

        string IMigrationMetadata.Id
        {
            get { return "201612021909365_Upgrade254"; }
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
            AddColumn("identity.Clients", "AllowAccessTokensViaBrowser", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("identity.Clients", "LogoutUri", c => c.String());
            AddColumn("identity.Clients", "LogoutSessionRequired", c => c.Boolean(nullable: false, defaultValue: false));
            AddColumn("identity.Clients", "RequireSignOutPrompt", c => c.Boolean(nullable: false, defaultValue: false));
        }

        public override void Down()
        {
            DropColumn("identity.Clients", "RequireSignOutPrompt");
            DropColumn("identity.Clients", "LogoutSessionRequired");
            DropColumn("identity.Clients", "LogoutUri");
            DropColumn("identity.Clients", "AllowAccessTokensViaBrowser");
        }
    }
}
