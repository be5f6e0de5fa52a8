namespace Jalnotec.IdentityServer.Migrations.OperationalConfiguration
{
	using System.CodeDom.Compiler;
	using System.Data.Entity.Migrations;
	using System.Data.Entity.Migrations.Infrastructure;
	
	[GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
	public sealed class SchemaChange : DbMigration, IMigrationMetadata
	{
		private const string OldSchema = "dbo";
		private const string NewSchema = "identity";

		public override void Up()
		{
			Sql("IF (NOT EXISTS (SELECT * FROM sys.schemas WHERE name = 'identity')) BEGIN EXEC ('CREATE SCHEMA [identity] AUTHORIZATION [dbo]') END");

			MoveTable("dbo.Consents", NewSchema);
			MoveTable("dbo.Tokens", NewSchema);
		}
		
		public override void Down()
		{
			MoveTable("identity.Consents", OldSchema);
			MoveTable("identity.Tokens", OldSchema);
		}
		
		string IMigrationMetadata.Id
		{
			get { return "201509302221446_SchemaChange"; }
		}
		
		string IMigrationMetadata.Source
		{
			get { return null; }
		}
		
		string IMigrationMetadata.Target
		{
			get { return Resources.GetString("Target"); }
		}
		
		private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(SchemaChange));
	}
}
