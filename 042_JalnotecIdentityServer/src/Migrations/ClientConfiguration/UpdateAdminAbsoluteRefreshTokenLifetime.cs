using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace Jalnotec.IdentityServer.Migrations.ClientConfiguration
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed class UpdateAdminAbsoluteRefreshTokenLifetime : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(UpdateAdminAbsoluteRefreshTokenLifetime));

        string IMigrationMetadata.Id
        {
            get { return "201602241625293_UpdateAdminAbsoluteRefreshTokenLifetime"; }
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
            Sql("UPDATE [identity].[Clients] SET AbsoluteRefreshTokenLifetime = 86400 WHERE ClientId = 'braretia_admin'");
        }

        public override void Down()
        {
        }
    }
}
