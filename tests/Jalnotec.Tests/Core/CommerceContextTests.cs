namespace Jalnotec.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Serialization;
    using CommonServiceLocator;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.Core.EntityFramework;
    using Jalnotec.Data.Entities;
    using Xunit;

    public class CommerceContextTests
    {
        /// <summary>Stands for the container: hands the context the program's assembly.</summary>
        private class AssemblyServiceLocator : ServiceLocatorImplBase
        {
            protected override object DoGetInstance(Type serviceType, string key) => new AssemblyProvider
            {
                Assemblies = new ReadOnlyCollection<Assembly>(new[] { typeof(CommerceContext).Assembly }),
                PotentialDependencyAssemblies = new ReadOnlyCollection<Assembly>(new[] { typeof(CommerceContext).Assembly })
            };

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType) => Enumerable.Empty<object>();
        }

        [Fact]
        public void OnModelCreating_AddsTheProgramsMappings_AndTheModelBuilds()
        {
            ServiceLocator.SetLocatorProvider(() => new AssemblyServiceLocator());
            // The constructor opens a connection, which SQL Server alone can answer; the model is
            // built without one.
            var context = (CommerceContext)FormatterServices.GetUninitializedObject(typeof(CommerceContext));
            var modelBuilder = new DbModelBuilder();
            typeof(CommerceContext).GetMethod("OnModelCreating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(context, new object[] { modelBuilder });

            var model = modelBuilder.Build(new DbProviderInfo("System.Data.SqlClient", "2008"));

            // Each table once: the audit log's, and the visibility join table that ProductMapping maps.
            var tables = model.StoreModel.Container.EntitySets.Select(o => o.Table).ToList();
            Assert.Single(tables, nameof(Audit));
            Assert.Single(tables, "CustomerProductVisibilityAddition");
        }
    }
}
