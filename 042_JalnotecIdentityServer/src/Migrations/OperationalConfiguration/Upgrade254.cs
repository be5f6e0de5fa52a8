namespace Jalnotec.IdentityServer.Migrations.OperationalConfiguration
{
	using System.CodeDom.Compiler;
	using System.Data.Entity.Migrations;
	using System.Data.Entity.Migrations.Infrastructure;
	
	[GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
	public sealed class Upgrade254 : DbMigration, IMigrationMetadata
	{
		public override void Up()
		{
		}
		
		public override void Down()
		{
		}
		
		string IMigrationMetadata.Id
		{
			get { return "201612021915362_Upgrade254"; }
		}
		
		string IMigrationMetadata.Source
		{
			get { return null; }
		}
		
		string IMigrationMetadata.Target
		{
			get { return Resources.GetString("Target"); }
		}
		
		private readonly System.Resources.ResourceManager Resources = new System.Resources.ResourceManager(typeof(Upgrade254));
	}
}
