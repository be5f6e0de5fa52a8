namespace Jalnotec.Tests.WebFramework
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Web.Http.Controllers;
    using System.Web.Mvc;
    using Jalnotec.Common.Dependencies;
    using Jalnotec.Core.BootStrapper;
    using Jalnotec.WebFramework.Mvc;
    using Owin;
    using Xunit;

    public class SiteStartupTests
    {
        /// <summary>
        /// Boots as the site does (the application start loads the assemblies, then the OWIN host runs
        /// SiteStartup), against the test database, then resolves one MVC and one Web API controller of
        /// every namespace that has any through the container the boot filled.
        /// </summary>
        [Fact(Skip = "The boot runs in the site (build/run-site.sh); in the test process Mono's System.Web empties the connection strings once the boot touches its hosting.")]
        public void Run_BootsTheSite_AndTheContainerResolvesAControllerOfEachPart()
        {
            AssemblyLocator.LoadAssemblies();

            new SiteStartup().Run(new AppBuilder());

            Assert.True(BootStrapper.IsComplete);
            var controllers = typeof(SiteStartup).Assembly.GetTypes()
                .Where(o => o.IsClass && !o.IsAbstract && !o.ContainsGenericParameters && (typeof(IController).IsAssignableFrom(o) || typeof(IHttpController).IsAssignableFrom(o)))
                .GroupBy(o => string.Join(".", o.Namespace.Split('.').Take(2)) + (typeof(IController).IsAssignableFrom(o) ? " mvc" : " api"))
                .ToList();
            Assert.NotEmpty(controllers);
            var failures = new List<string>();
            foreach (var part in controllers)
            {
                var controller = part.First();
                try
                {
                    Assert.IsAssignableFrom(controller, DependencyLocator.Current.GetInstance(controller));
                }
                catch (Exception exception)
                {
                    failures.Add(part.Key + ": " + controller.FullName + ": " + exception.GetBaseException().Message);
                }
            }

            Assert.Empty(failures);
        }
    }
}
