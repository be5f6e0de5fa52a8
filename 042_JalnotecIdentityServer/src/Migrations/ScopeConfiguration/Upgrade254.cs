namespace Jalnotec.IdentityServer.Migrations.ScopeConfiguration
{
  using System.CodeDom.Compiler;
  using System.Data.Entity.Migrations;
  using System.Data.Entity.Migrations.Infrastructure;
  using System.Resources;

  [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
  public sealed class Upgrade254 : DbMigration, IMigrationMetadata
  {
    private readonly ResourceManager Resources = new ResourceManager(typeof (Upgrade254));

    public override void Up()
    {
      this.CreateTable("identity.ScopeSecrets", c => new
      {
        Id = c.Int(nullable: false, identity: true),
        Description = c.String(maxLength: 1000),
        Expiration = c.DateTimeOffset(precision: 7),
        Type = c.String(maxLength: 250),
        Value = c.String(nullable: false, maxLength: 250),
        Scope_Id = c.Int(nullable: false)
      }).PrimaryKey(t => t.Id).Index(t => t.Scope_Id);
      this.AddForeignKey("identity.ScopeSecrets", "Scope_Id", "identity.Scopes", "Id", true);
      this.AddColumn("identity.Scopes", "AllowUnrestrictedIntrospection", c => c.Boolean(nullable: false));
    }

    public override void Down()
    {
      this.DropForeignKey("identity.ScopeSecrets", "Scope_Id", "identity.Scopes");
      this.DropIndex("identity.ScopeSecrets", new string[1]
      {
        "Scope_Id"
      });
      this.DropColumn("identity.Scopes", "AllowUnrestrictedIntrospection");
      this.DropTable("identity.ScopeSecrets");
    }

    string IMigrationMetadata.Id => "201612021917069_Upgrade254";

    string IMigrationMetadata.Source => null;

    string IMigrationMetadata.Target => this.Resources.GetString("Target");
  }
}
