/*
 * Runs the DataImporter and DataExporter postprocessors end to end: each test writes a spreadsheet
 * into system storage with Save, queues an integration job for it with Run, lets the Windows
 * integration broker process it on an internal site connection, then reads the finished job and
 * the rows it wrote back from the test database. Names carry a random eight-character key so rows
 * from other tests and earlier runs don't match. Three tests put a default language and persona
 * into the shared cache mock with WithDefaultContent and empty it again with NoDefaultContent in a
 * finally block, since that mock outlives each test.
 */
namespace Jalnotec.Tests.Integration
{
    using System;
    using System.IO;
    using System.Linq;
    using GemBox.Spreadsheet;
    using Jalnotec.Core.Plugins.StorageProvider;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Integration.WebService;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Tests.Data;
    using Jalnotec.WIS.Broker.Interfaces;
    using Jalnotec.WIS.Broker.Plugins;
    using Xunit;

    /// <summary>
    /// 044's DataImporter and DataExporter postprocessors run as queued jobs on the site's own connection: two
    /// categories are imported from a spreadsheet in the system storage and exported back, and a sheet with a
    /// column no category has fails the import.
    /// </summary>
    public class DataImportExportJobTests
    {
        [Fact]
        public void DataImporter_ImportsTwoCategories_TheExporterWritesThemBack_AndABadColumnFails()
        {
            // The first eight hex characters of a new Guid name this test's website, files and
            // categories.
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var website = WithDefaultContent(key);
            try
            {
                // The header row comes first; each data row names the website and gives the
                // category's name in both Category1.Name and Name.
                Save(key + ".xlsx", new[] { "Website", "Category1.Name", "Name", "Short Description" }, new[] { website.Name, "A" + key, "A" + key, "First" }, new[] { website.Name, "B" + key, "B" + key, "Second" });
                var imported = Run(new IntegrationJob { ExportObject = "Category", DatasetFileLocation = "DataSet/ImportExport/" + key + ".xlsx" }, "DataImporter");
                // The job's log messages go into the failure text, so a failed import shows why.
                Assert.True(imported.Status == "Success" && imported.RecordsAdded == 2, Logs(imported));
                // A no-tracking read through a new unit of work, sorted by name so the A row comes
                // before the B row.
                var categories = TestDatabase.UnitOfWork().GetRepository<Category>().GetTableAsNoTracking().Where(o => o.WebsiteId == website.Id).OrderBy(o => o.Name).ToList();
                Assert.Equal(new[] { "A" + key + " First", "B" + key + " Second" }, categories.Select(o => o.Name + " " + o.ShortDescription));

                // ExportColumnList picks two columns and ExportQuery keeps only names ending in
                // the key, so other tests' categories stay out of the file.
                var exported = Run(new IntegrationJob { ExportObject = "Category", ExportColumnList = "name,shortDescription", ExportQuery = $"endswith(name,'{key}')" }, "DataExporter");
                Assert.True(exported.Status == "Success", Logs(exported));
                // The exporter records where it wrote its file in DatasetFileLocation, and the
                // file is read back from the same storage.
                using (var stream = TestDatabase.Locator.GetInstance<ISystemStorageProvider>().GetFile(exported.DatasetFileLocation).OpenRead())
                {
                    // Skip(1) drops the header row; each remaining row's cell values are joined
                    // with spaces so the assertions can search one string.
                    var rows = ExcelFile.Load(stream).Worksheets[0].Rows.Skip(1).Select(o => string.Join(" ", o.Cells.Select(c => c.Value))).ToList();
                    Assert.Equal(2, rows.Count);
                    Assert.Contains(rows, o => o.Contains("B" + key) && o.Contains("Second"));
                }

                // Apart from the "Colour" column, which no category has, this sheet is shaped like
                // the first one.
                Save(key + "-bad.xlsx", new[] { "Website", "Category1.Name", "Name", "Colour" }, new[] { website.Name, "C" + key, "C" + key, "red" });
                var refused = Run(new IntegrationJob { ExportObject = "Category", DatasetFileLocation = "DataSet/ImportExport/" + key + "-bad.xlsx" }, "DataImporter");
                Assert.Equal("Failure", refused.Status);
                Assert.Contains(refused.IntegrationJobLogs, o => o.Message == "Property with label Colour not found.");
                // The failed import leaves no category named with the C key behind.
                Assert.False(TestDatabase.UnitOfWork().GetRepository<Category>().GetTable().Any(o => o.Name == "C" + key));
            }
            finally
            {
                // Runs even when an assertion fails, so later tests don't get this test's defaults
                // from the cache mock.
                NoDefaultContent();
            }
        }

        [Fact]
        public void DataImporter_WithABlankIdForNewRows_AddsEachCategoryUnderItsParent_AndLeavesASameNamedRootOne()
        {
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            // The website is saved directly here, without WithDefaultContent's cache defaults.
            var website = new Website { Name = "Import" + key, DomainName = key + ".example", Theme = new Theme { Name = "Import" + key } };
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<Website>().Insert(website);
            unitOfWork.Save();
            // A root category named like the child the sheet will add, saved before the import
            // runs.
            var root = new Category { WebsiteId = website.Id, Name = "B" + key, ShortDescription = "Root", UrlSegment = "b" + key };
            unitOfWork.GetRepository<Category>().Insert(root);
            unitOfWork.Save();

            // Both rows leave Id blank, marking them new; the second row's Category2.Name places B
            // under A.
            Save(key + ".xlsx", new[] { "Id", "Website", "Category1.Name", "Category2.Name", "Name", "Short Description" }, new[] { string.Empty, website.Name, "A" + key, string.Empty, "A" + key, "Parent" }, new[] { string.Empty, website.Name, "A" + key, "B" + key, "B" + key, "Child" });
            var imported = Run(new IntegrationJob { ExportObject = "Category", DatasetFileLocation = "DataSet/ImportExport/" + key + ".xlsx" }, "DataImporter");

            Assert.True(imported.Status == "Success" && imported.RecordsAdded == 2, Logs(imported));
            var categories = TestDatabase.UnitOfWork().GetRepository<Category>().GetTableAsNoTracking().Where(o => o.WebsiteId == website.Id).ToList();
            var parent = categories.Single(o => o.Name == "A" + key);
            // The new B under A carries the sheet's description.
            Assert.Equal("Child", categories.Single(o => o.ParentId == parent.Id).ShortDescription);
            // The older root B still has no parent and keeps "Root", so the import added a second
            // B rather than updating the first by its name.
            Assert.Equal("Root", categories.Single(o => o.Id == root.Id && o.ParentId == null).ShortDescription);
        }

        [Fact]
        public void DataImporter_WithAnUnassignColumnFirst_StillFailsOnAColumnNoCategoryHas()
        {
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var website = new Website { Name = "Import" + key, DomainName = key + ".example", Theme = new Theme { Name = "Import" + key } };
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<Website>().Insert(website);
            unitOfWork.Save();

            // The "Unassign" column comes first, and the import is still expected to reject the
            // Colour column after it.
            Save(key + ".xlsx", new[] { "Unassign", "Website", "Category1.Name", "Name", "Colour" }, new[] { string.Empty, website.Name, "C" + key, "C" + key, "red" });
            var refused = Run(new IntegrationJob { ExportObject = "Category", DatasetFileLocation = "DataSet/ImportExport/" + key + ".xlsx" }, "DataImporter");

            Assert.True(refused.Status == "Failure", Logs(refused));
            Assert.Contains(refused.IntegrationJobLogs, o => o.Message == "Property with label Colour not found.");
            // Nothing named with the C key is saved by the refused import.
            Assert.False(TestDatabase.UnitOfWork().GetRepository<Category>().GetTable().Any(o => o.Name == "C" + key));
        }

        [Fact]
        public void DataImporter_ReadsTheParametersOfEachJob_NotThoseOfTheJobBeforeIt()
        {
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var website = WithDefaultContent(key);
            try
            {
                // Both sheets' dates are written 10:00; the first job's are in UTC+2, the second's in UTC.
                Save(key + "-a.xlsx", new[] { "Website", "Category1.Name", "Name", "Short Description", "Activate On" }, new[] { website.Name, "A" + key, "A" + key, "Dated", "2024-01-15 10:00:00" });
                Save(key + "-b.xlsx", new[] { "Website", "Category1.Name", "Name", "Short Description", "Activate On" }, new[] { website.Name, "B" + key, "B" + key, "Dated", "2024-01-15 10:00:00" });
                // The first job's result is not checked; it only leaves its parameters behind for
                // the second job to ignore.
                Run(new IntegrationJob { ExportObject = "Category", DatasetFileLocation = "DataSet/ImportExport/" + key + "-a.xlsx" }, "DataImporter", ("LocalTimeOffset", "2"));
                var imported = Run(new IntegrationJob { ExportObject = "Category", DatasetFileLocation = "DataSet/ImportExport/" + key + "-b.xlsx" }, "DataImporter", ("LocalTimeOffset", "0"));

                Assert.True(imported.Status == "Success" && imported.RecordsAdded == 1, Logs(imported));
                var category = TestDatabase.UnitOfWork().GetRepository<Category>().GetTableAsNoTracking().Single(o => o.WebsiteId == website.Id && o.Name == "B" + key);
                // 10:00 is stored unchanged, as an offset of 0 asks; had the second job read the
                // first job's offset of 2, it would be 08:00.
                Assert.Equal(new DateTime(2024, 1, 15, 10, 0, 0), category.ActivateOn.UtcDateTime);
            }
            finally
            {
                NoDefaultContent();
            }
        }

        [Fact]
        public void DataImporter_WithALocalTimeOffset_StoresTheSheetsLocalDateAsItsUtcTime()
        {
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var website = WithDefaultContent(key);
            try
            {
                // The sheet's dates are in UTC+2: 10:00 there is 08:00 UTC.
                Save(key + ".xlsx", new[] { "Website", "Category1.Name", "Name", "Short Description", "Activate On" }, new[] { website.Name, "A" + key, "A" + key, "Dated", "2024-01-15 10:00:00" });
                // The pair becomes a job definition parameter with this job's value "2", as Run
                // builds them.
                var imported = Run(new IntegrationJob { ExportObject = "Category", DatasetFileLocation = "DataSet/ImportExport/" + key + ".xlsx" }, "DataImporter", ("LocalTimeOffset", "2"));

                Assert.True(imported.Status == "Success" && imported.RecordsAdded == 1, Logs(imported));
                var category = TestDatabase.UnitOfWork().GetRepository<Category>().GetTableAsNoTracking().Single(o => o.WebsiteId == website.Id);
                Assert.Equal(new DateTime(2024, 1, 15, 8, 0, 0), category.ActivateOn.UtcDateTime);
            }
            finally
            {
                NoDefaultContent();
            }
        }

        /// <summary>
        /// A new website named by the key, and the default language and persona, which new categories take, in the
        /// entity cache (the tests' container stands in for it); NoDefaultContent empties the cache's lists again.
        /// </summary>
        private static Website WithDefaultContent(string key)
        {
            // The website comes with its own theme, and the key keeps its name and domain apart
            // from other tests'.
            var website = new Website { Name = "Import" + key, DomainName = key + ".example", Theme = new Theme { Name = "Import" + key } };
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<Website>().Insert(website);
            // An existing default language or persona is reused, so repeated runs don't add more
            // defaults.
            var language = unitOfWork.GetRepository<Language>().GetTable().FirstOrDefault(o => o.IsDefault) ?? new Language { LanguageCode = "en-us", Description = "English", CultureCode = "en-US", IsDefault = true };
            var persona = unitOfWork.GetRepository<Persona>().GetTable().FirstOrDefault(o => o.IsDefault) ?? new Persona { Name = "Default", IsDefault = true };
            // A Guid.Empty Id marks the object just built above and not yet saved; only those are
            // inserted.
            if (language.Id == Guid.Empty)
            {
                unitOfWork.GetRepository<Language>().Insert(language);
            }

            if (persona.Id == Guid.Empty)
            {
                unitOfWork.GetRepository<Persona>().Insert(persona);
            }

            // One Save writes the website and any new defaults together, giving the defaults their
            // Ids for the cache values below.
            unitOfWork.Save();
            // From here the cache mock hands out lists holding only these defaults.
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Language, LanguageDto>()).Returns(new[] { new LanguageDto(language) });
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Persona, PersonaDto>()).Returns(new[] { new PersonaDto { Id = persona.Id, Name = persona.Name, IsDefault = true } });
            return website;
        }

        private static void NoDefaultContent()
        {
            // Back to empty lists, so tests after this one don't find this test's defaults.
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Language, LanguageDto>()).Returns(Enumerable.Empty<LanguageDto>());
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Persona, PersonaDto>()).Returns(Enumerable.Empty<PersonaDto>());
        }

        /// <summary>
        /// The status on the first line, then each log message on a line of its own.
        /// </summary>
        private static string Logs(IntegrationJob job) => job.Status + "\n" + string.Join("\n", job.IntegrationJobLogs.Select(o => o.Message));

        private static void Save(string name, params string[][] rows)
        {
            // One worksheet named "Category"; rows[0] is the header and every value is written as
            // a string.
            var file = new ExcelFile();
            var worksheet = file.Worksheets.Add("Category");
            for (var row = 0; row < rows.Length; row++)
            {
                for (var column = 0; column < rows[row].Length; column++)
                {
                    worksheet.Cells[row, column].Value = rows[row][column];
                }
            }

            using (var stream = new MemoryStream())
            {
                file.Save(stream);
                // Rewound after saving, so SaveStream reads the workbook from its start.
                stream.Position = 0;
                // The same folder that each job's DatasetFileLocation points into.
                TestDatabase.Locator.GetInstance<ISystemStorageProvider>().SaveStream("DataSet/ImportExport/" + name, stream, true);
            }
        }

        private static IntegrationJob Run(IntegrationJob job, string postprocessor, params (string Name, string Value)[] parameters)
        {
            // A new name per run keeps this definition and connection apart from earlier ones.
            var connectionName = "Internal" + Guid.NewGuid().ToString("N");
            job.Status = "Queued";
            job.RunStandalone = true;
            // The definition, its connection and the SiteConnectionInternal built below all carry
            // the same name.
            job.JobDefinition = new JobDefinition { Name = connectionName, PostProcessor = postprocessor, IntegrationConnection = new IntegrationConnection { Name = connectionName, RunsOn = "Internal" } };
            foreach (var (name, value) in parameters)
            {
                // Sequence numbers run 1, 2, … in the order the pairs are passed; one
                // ("LocalTimeOffset", "2") pair gets Sequence 1 and value "2".
                var parameter = new JobDefinitionParameter { Name = name, Sequence = job.JobDefinition.JobDefinitionParameters.Count + 1 };
                job.JobDefinition.JobDefinitionParameters.Add(parameter);
                job.IntegrationJobParameters.Add(new IntegrationJobParameter { JobDefinitionParameter = parameter, Value = value });
            }

            // The job is saved as Queued before the broker runs, so the broker finds it in the
            // database.
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<IntegrationJob>().Insert(job);
            unitOfWork.Save();
            // The connection takes the web service handler from the test container and the name
            // given to the job's definition.
            var connection = new SiteConnectionInternal(TestDatabase.Locator.GetInstance<IWebServiceHandler>()) { IntegrationConnectionName = connectionName };
            ((WindowsIntegrationBroker)TestDatabase.Locator.GetInstance<IWindowsIntegrationBroker>()).ProcessNextIntegrationJob(connection, false);
            // Read again through a new unit of work to see the status, counts and file location
            // the broker wrote.
            var done = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().GetTableAsNoTracking().Single(o => o.Id == job.Id);
            // Loads the logs now, so Logs and the assertions can read them from the returned job.
            done.IntegrationJobLogs.ToList();
            return done;
        }
    }
}
