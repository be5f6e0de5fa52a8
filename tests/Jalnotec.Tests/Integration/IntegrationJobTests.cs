/*
 * Runs integration jobs end to end on the shared test database. Each test builds a definition with
 * Define and queues it with Queue, whose first call also saves the definition. Most tests then
 * take the job through the container's IWebServiceHandler, read rows with a service-side processor
 * (ODBC on a temporary SQLite file, or the BAPI processor on a JSON data file) and hand the
 * DataSet to ProcessIntegrationJobResults, where the definition's postprocessor applies it. Two
 * pieces of state are shared across tests: the NonHttpSiteContextService mock, whose site context
 * the constructor and OnWebsite set, and TestDatabase.CacheManager, which DefaultContent sets up;
 * Dispose resets both after each test. Rows are named from new GUIDs so the assertions pick out
 * only the rows this test made.
 */
namespace Jalnotec.Tests.Integration
{
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using Jalnotec.Cart.Services.Pipelines;
    using Jalnotec.Cart.Services.Pipelines.Parameters;
    using Jalnotec.Core.Context;
    using Jalnotec.Core.Enums;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.SystemSetting;
    using Jalnotec.Core.Plugins.Integration;
    using Jalnotec.Data.Entities.Dtos;
    using Jalnotec.Data.Entities;
    using Jalnotec.Integration.Enums;
    using Jalnotec.Integration.WebService.Interfaces;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor;
    using Jalnotec.Integration.WebService.PlugIns.Postprocessor.FieldMap;
    using Jalnotec.Tests.Data;
    using Jalnotec.WIS.Broker;
    using Jalnotec.WIS.Broker.Plugins;
    using Jalnotec.WIS.Sap;
    using Moq;
    using Xunit;

    using Wis = Jalnotec.WIS.Broker.WebIntegrationService;

    /// <summary>
    /// Integration jobs on the test database, through the site's IWebServiceHandler and
    /// postprocessors as the container gives them, and the service's ODBC query processor.
    /// </summary>
    public class IntegrationJobTests : IDisposable
    {
        /// <summary>A site context without a website or user, as the service's calls have it.</summary>
        public IntegrationJobTests()
        {
            // xUnit builds a new instance for each test, so every test starts with this bare site
            // context; OnWebsite later swaps in one that carries a website.
            SiteContextService().Setup(o => o.GetSiteContext()).Returns(new Mock<ISiteContext>().Object);
        }

        // No site context, nor language or persona of these in the entity cache, stays for the later tests.
        public void Dispose()
        {
            // Reset drops every setup and recorded call on the shared mock, so the website that
            // OnWebsite put on the site context does not leak into the next test.
            SiteContextService().Reset();
            // Clears the language and persona list setups that DefaultContent places on the cache
            // manager mock.
            TestDatabase.CacheManager.Reset();
        }

        [Fact]
        public void ProductRefresh_QueuedJob_IsTakenReadOverOdbcAndAppliedByTheFieldMapPostprocessor()
        {
            // Eight hex characters of a new GUID give a number such as "P-3f2a9c1b". Queries
            // filtered on it find only this test's product, even when other rows share the table.
            var number = "P-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // RefreshOverOdbc creates "products" from the text before the first space, inserts the
            // one row, and aliases the columns to the names the field maps read. ERPNumber maps to
            // ErpNumber as the ERP key; ShortDescription is a plain field.
            var job = RefreshOverOdbc("Product", "products (erpnumber text, name text)", $"('{number}', 'Hex bolt M8')", "erpnumber AS ERPNumber, name AS ShortDescription", ("ERPNumber", "ErpNumber", true), ("ShortDescription", "ShortDescription", false));

            // The failure message joins the job's log messages, so a failed run shows the
            // processor's own account of what went wrong.
            Assert.True(TestDatabase.UnitOfWork().GetRepository<Product>().GetTable().Any(o => o.ErpNumber == number && o.ShortDescription == "Hex bolt M8"), string.Join("\n", job.IntegrationJobLogs.Select(o => o.Message)));
            // One row was read from the SQLite table and, since no product had this ERP number
            // before, it was added rather than updated.
            Assert.Equal(1, job.RecordCount);
            Assert.Equal(1, job.RecordsAdded);
            // The module name matches the step that RefreshOverOdbc builds: sequence 1 and name
            // objectName + "s", that is "Products".
            Assert.Contains(job.IntegrationJobLogs, o => o.Message == "Finished transcribing data." && o.ModuleName == "Step 1 Products");
            // The definition keeps the number of its last run as a string, so the job's numeric
            // JobNumber is compared through ToString.
            Assert.Equal(job.JobNumber.ToString(), TestDatabase.UnitOfWork().GetRepository<JobDefinition>().Get(job.JobDefinitionId).LastRunJobNumber);
        }

        [Fact]
        public void CustomerRefresh_QueuedJob_AppliesEachBillToAndShipToByNumberAndSequence()
        {
            // Both rows share one ERP number. One has an empty sequence and the other "001".
            // Because number and sequence are both ERP keys, the pair picks out a customer, so the
            // rows become two customers.
            var number = "C-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var job = RefreshOverOdbc("Customer", "customers (erpnumber text, erpsequence text, name text)", $"('{number}', '', 'Acme Supply'), ('{number}', '001', 'Acme Springfield')", "erpnumber AS CustomerNumber, erpsequence AS CustomerSequence, name AS CompanyName", ("CustomerNumber", "ErpNumber", true), ("CustomerSequence", "ErpSequence", true), ("CompanyName", "CompanyName", false));

            // Ordering by ErpSequence puts the empty sequence before "001", so the first customer
            // is the one with no sequence.
            var customers = TestDatabase.UnitOfWork().GetRepository<Customer>().GetTable().Where(o => o.ErpNumber == number).OrderBy(o => o.ErpSequence).ToList();
            // Each item is sequence, space, company name. The empty sequence therefore gives "
            // Acme Supply" with a leading space, and "001" gives "001 Acme Springfield".
            Assert.Equal(new[] { " Acme Supply", "001 Acme Springfield" }, customers.Select(o => o.ErpSequence + " " + o.CompanyName));
            Assert.Equal(2, job.RecordsAdded);
        }

        [Fact]
        public void UnitOfMeasureRefresh_RejectsTheRowOfAnUnknownProduct_AndAppliesTheRowsAfterIt()
        {
            var number = "U-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The product is saved before the job runs, so the Lookup field map below can resolve
            // the ERP number of the second row to it.
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<Product>().Insert(new Product { ErpNumber = number, Name = number, UrlSegment = number, ShortDescription = "Rivet" });
            unitOfWork.Save();
            var erpFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            // The first row names number + "-NONE", which no product has. The second names the
            // saved product, so the run meets one failed lookup and then one good row.
            Sqlite(erpFile, "create table uoms (erpnumber text, uom text)", $"insert into uoms values ('{number}-NONE', 'EA'), ('{number}', 'BX')");
            var definition = Define("OdbcQuery", "FieldMap", connection => connection.ConnectionString = "Driver=SQLite3;Database=" + erpFile);
            var step = new JobDefinitionStep { Sequence = 1, Name = "Units", ObjectName = "ProductUnitOfMeasure", SelectClause = "erpnumber AS ERPNumber, uom AS UOM", FromClause = "uoms", DeleteAction = "Ignore" };
            // A Lookup map turns the ERPNumber column into the Product reference. With
            // LookupErrorHandling "Error", a number that finds no product is logged as an error
            // for that row.
            step.JobDefinitionStepFieldMaps.Add(new JobDefinitionStepFieldMap { FieldType = "Lookup", FromProperty = "ERPNumber", ToProperty = "Product", LookupErrorHandling = "Error", Overwrite = true });
            step.JobDefinitionStepFieldMaps.Add(new JobDefinitionStepFieldMap { FieldType = "Field", FromProperty = "UOM", ToProperty = "UnitOfMeasure", Overwrite = true });
            definition.JobDefinitionSteps.Add(step);
            // Queue saves the definition together with its step, so step.Id holds the saved id
            // from here on.
            var queued = Queue(definition, null);
            // The service-side step is built by hand with the saved step's id. Its select and from
            // clauses are copied from the site's step so the ODBC processor runs the same query.
            var wisStep = new Wis.JobDefinitionStep { Id = step.Id, Sequence = 1, ObjectName = step.ObjectName, SelectClause = step.SelectClause, FromClause = step.FromClause };
            // The connection's password is passed AES-encrypted, as an empty string, because the
            // service-side connection carries it in that form. The job has no parameters.
            var wisJob = new Wis.IntegrationJob { Id = queued, IntegrationJobParameters = new Wis.IntegrationJobParameter[0], JobDefinition = new Wis.JobDefinition { IntegrationConnection = new Wis.IntegrationConnection { ConnectionString = "Driver=SQLite3;Database=" + erpFile, Password = global::Jalnotec.Common.Helpers.EncryptionHelper.EncryptAes(string.Empty) } } };

            // Unlike RefreshOverOdbc, the job is not taken with GetIntegrationJob first: the
            // processor's DataSet goes straight to the handler under the queued job's id as a
            // string.
            TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(queued.ToString(), new IntegrationProcessorOdbcQuery().Execute(new SiteConnection(), wisJob, wisStep));
            File.Delete(erpFile);

            var job = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().Get(queued);
            // CompletedWithErrors shows the run ended but logged at least one error, here the
            // failed lookup of the first row.
            Assert.Equal(IntegrationJobStatus.CompletedWithErrors.ToString(), job.Status);
            // The error for the unknown product names its ERP number, so the log says which row
            // was rejected.
            Assert.Contains(job.IntegrationJobLogs, o => o.Message.Contains(number + "-NONE"));
            // The "BX" unit comes from the row after the rejected one, so one bad row does not
            // stop the rest of the step.
            Assert.True(TestDatabase.UnitOfWork().GetRepository<ProductUnitOfMeasure>().GetTable().Any(o => o.Product.ErpNumber == number && o.UnitOfMeasure == "BX"), string.Join("\n", job.IntegrationJobLogs.Select(o => o.Message)));
        }

        [Fact]
        public void ProductRefresh_OnTheSqlQueryPreprocessor_WithAStepParameter_ReadsOnlyTheRowsTheJobsValueSelects()
        {
            var number = "P-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var erpFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            // Two rows start with the number. Only the first equals it, so a where clause bound to
            // the job's value must read just that row.
            Sqlite(erpFile, "create table items (itemno text, descr text)", $"insert into items values ('{number}', 'Wanted'), ('{number}-X', 'Not asked for')");
            // The password is set on the saved connection here, because this job reaches the
            // service through the controller, which builds it from the database rather than by
            // hand.
            var definition = Define("OdbcQuery", "FieldMap", connection => { connection.ConnectionString = "Driver=SQLite3;Database=" + erpFile; connection.Password = global::Jalnotec.Common.Helpers.EncryptionHelper.EncryptAes(string.Empty); });
            // With the SqlQuery preprocessor, the site assembles the step's query from its select,
            // from and where clauses before the service gets the job.
            definition.PreProcessor = "SqlQuery";
            // @ItemNo in the where clause is the placeholder that the step parameter named
            // "ItemNo" fills.
            var step = new JobDefinitionStep { Sequence = 1, Name = "Products", ObjectName = "Product", SelectClause = "itemno AS ERPNumber, descr AS ShortDescription", FromClause = "items", WhereClause = "itemno = @ItemNo", DeleteAction = "Ignore" };
            step.JobDefinitionStepFieldMaps.Add(new JobDefinitionStepFieldMap { FieldType = "Field", FromProperty = "ERPNumber", ToProperty = "ErpNumber", IsErpKey = true, Overwrite = true });
            step.JobDefinitionStepFieldMaps.Add(new JobDefinitionStepFieldMap { FieldType = "Field", FromProperty = "ShortDescription", ToProperty = "ShortDescription", Overwrite = true });
            var parameter = new JobDefinitionStepParameter { Sequence = 1, Name = "ItemNo", ValueType = "String" };
            step.JobDefinitionStepParameters.Add(parameter);
            definition.JobDefinitionSteps.Add(step);
            var unitOfWork = TestDatabase.UnitOfWork();
            // The job is inserted directly rather than through Queue, because it must carry a
            // parameter value. Its status is set to "Queued" here.
            var queued = new IntegrationJob { JobDefinition = definition, Status = "Queued" };
            // The job parameter binds the unique number to the step parameter. This is the value
            // that @ItemNo takes in the query.
            queued.IntegrationJobParameters.Add(new IntegrationJobParameter { JobDefinitionStepParameter = parameter, Value = number });
            unitOfWork.GetRepository<IntegrationJob>().Insert(queued);
            unitOfWork.Save();

            // The service's side: the job as the site's REST endpoint hands it out (its query built by the
            // preprocessor, its parameters with their step parameters), and its step over ODBC.
            var authentication = new Mock<global::Jalnotec.Core.Interfaces.Plugins.Security.IAuthenticationService>();
            // The controller checks the credentials it is given through the authentication
            // service; this mock accepts only this user name and password.
            authentication.Setup(o => o.ValidateUser("admin_integration", "secret")).Returns(true);
            var handler = TestDatabase.Locator.GetInstance<IWebServiceHandler>();
            var controller = new global::Jalnotec.Integration.WebService.Controllers.IntegrationController(handler, authentication.Object, TestDatabase.Locator.GetInstance<global::Jalnotec.Core.Interfaces.Data.IUnitOfWorkFactory>());
            // GetPreProcessedIntegrationJob returns the job in the service's shape, with its query
            // already built by the preprocessor and each parameter attached to its step parameter.
            var wisJob = controller.GetPreProcessedIntegrationJob(new global::Jalnotec.WIS.Broker.Service_References.RestApiClient.GetPreProcessedIntegrationJobParams { UserName = "admin_integration", Password = "secret", IntegrationJobId = queued.Id });
            // The job has a single step; the ODBC processor runs that step's built query and the
            // handler applies the rows it returns.
            handler.ProcessIntegrationJobResults(queued.Id.ToString(), new IntegrationProcessorOdbcQuery().Execute(new SiteConnection(), wisJob, wisJob.JobDefinition.JobDefinitionSteps.Single()));
            File.Delete(erpFile);

            // StartsWith matches both the number and number + "-X". A result holding only the
            // number therefore proves the second row was never read.
            var products = TestDatabase.UnitOfWork().GetRepository<Product>().GetTable().Where(o => o.ErpNumber.StartsWith(number)).Select(o => o.ErpNumber).ToList();
            Assert.Equal(new[] { number }, products);
        }

        [Fact]
        public void OdbcQuery_WithAParameterUsedTwice_AndOneWhoseNameItBegins_BindsEachUseToItsValue()
        {
            var erpFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            // Four rows for the query below. A matches on itemno and C on altno, both "Wanted". D
            // matches on altno but is "Other", and B matches on neither, so the expected items are
            // A and C.
            Sqlite(erpFile, "create table items (itemno text, altno text, descr text)", "insert into items values ('A', 'X', 'Wanted'), ('C', 'A', 'Wanted'), ('D', 'A', 'Other'), ('B', 'Y', 'Wanted')");
            // @Item is used twice, and @ItemDescr begins with "@Item". Each use has to bind by its
            // whole name; replacing "@Item" inside "@ItemDescr" would leave "Descr" behind and
            // break the query.
            var wisStep = new Wis.JobDefinitionStep { Id = Guid.NewGuid(), Sequence = 1, ObjectName = "Items", IntegrationQuery = "SELECT itemno FROM items WHERE (itemno = @Item OR altno = @Item) AND descr = @ItemDescr ORDER BY itemno" };
            // Each parameter carries this step's id and the value its name binds, "A" for Item and
            // "Wanted" for ItemDescr.
            var parameters = new[] { ("Item", "A"), ("ItemDescr", "Wanted") }.Select(o => new Wis.IntegrationJobParameter { JobDefinitionStepParameter = new Wis.JobDefinitionStepParameter { JobDefinitionStepId = wisStep.Id, Name = o.Item1, ValueType = "String" }, Value = o.Item2 });
            var wisJob = new Wis.IntegrationJob { IntegrationJobParameters = parameters.ToArray(), JobDefinition = new Wis.JobDefinition { IntegrationConnection = new Wis.IntegrationConnection { ConnectionString = "Driver=SQLite3;Database=" + erpFile, Password = global::Jalnotec.Common.Helpers.EncryptionHelper.EncryptAes(string.Empty) } } };

            // The processor names its result table from the step's sequence followed by its object
            // name: sequence 1 and "Items" give "1Items", just as the SAP test's steps give
            // "2Customer" and "3Customer".
            var table = new IntegrationProcessorOdbcQuery().Execute(new SiteConnection(), wisJob, wisStep).Tables["1Items"];
            File.Delete(erpFile);

            // The ORDER BY in the query fixes the order, so the expected list is A then C.
            Assert.Equal(new[] { "A", "C" }, table.Rows.Cast<DataRow>().Select(o => (string)o["itemno"]));
        }

        [Fact]
        public void SapCustomerRefresh_ReadsEachLevelByItsJobParameter_AndAppliesPayersAndShipTosRenumbered()
        {
            // A unique sold-to number such as "S3f2a9c1b" keeps the customers this test imports
            // apart from any others in the table.
            var soldTo = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The JSON data file is named after the sold-to number, so runs never share a file.
            var dataFile = Path.Combine(Path.GetTempPath(), soldTo + ".json");
            // The three fields of the NODES table, each typed CHAR.
            var fields = new[] { "PARENTCUSTOMERNUMBER", "CHILDCUSTOMERNUMBER", "NAME" }.Select(o => new { name = o, type = "CHAR" });
            // The file describes Z_CUSTOMER_HIERARCHY, which has an IMPORT parameter LEVEL and a
            // TABLES parameter NODES whose rows are read from "hierarchy". Level 2 links the
            // sold-to to its payer, soldTo + "P", and level 3 links that payer to ship-to "7".
            File.WriteAllText(dataFile, Newtonsoft.Json.JsonConvert.SerializeObject(new
            {
                functions = new { Z_CUSTOMER_HIERARCHY = new { parameters = new object[] { new { name = "LEVEL", direction = "IMPORT", type = "CHAR" }, new { name = "NODES", direction = "TABLES", type = "TABLE", fields } }, reads = new { NODES = "hierarchy" } } },
                data = new { hierarchy = new[] { new { LEVEL = "2", PARENTCUSTOMERNUMBER = soldTo, CHILDCUSTOMERNUMBER = soldTo + "P", NAME = "Payer" }, new { LEVEL = "3", PARENTCUSTOMERNUMBER = soldTo + "P", CHILDCUSTOMERNUMBER = "7", NAME = "Dock" } } }
            }));
            // The job uses the BapiQuery processor and the CustomerRefreshSap postprocessor. The
            // connection is left as Define makes it.
            var job = new IntegrationJob { JobDefinition = Define("BapiQuery", "CustomerRefreshSap", connection => { }) };
            using (var sap = new SapProcessorTests.SapStandIn(dataFile))
            {
                var definition = job.JobDefinition;
                // Each level gets its own step with its sequence equal to the level, so the
                // results arrive as tables "2Customer" and "3Customer", which the postprocessor
                // reads by level.
                foreach (var level in new[] { 2, 3 })
                {
                    var step = new JobDefinitionStep { Sequence = level, Name = "Level " + level, ObjectName = "Customer", FromClause = "Z_CUSTOMER_HIERARCHY", SelectClause = "NODES.PARENTCUSTOMERNUMBER, NODES.CHILDCUSTOMERNUMBER, NODES.NAME", DeleteAction = "Ignore" };
                    // The LEVEL step parameter is what the function's IMPORT parameter receives;
                    // its value comes from the job parameter added below.
                    step.JobDefinitionStepParameters.Add(new JobDefinitionStepParameter { Name = "LEVEL", Sequence = 1 });
                    step.JobDefinitionStepFieldMaps.Add(new JobDefinitionStepFieldMap { FieldType = "Field", FromProperty = "CHILDCUSTOMERNUMBER", ToProperty = "ErpNumber", IsErpKey = true, Overwrite = true });
                    // A StaticValue map with an empty FromProperty gives every customer an empty
                    // ErpSequence. Number and sequence together make the ERP key.
                    step.JobDefinitionStepFieldMaps.Add(new JobDefinitionStepFieldMap { FieldType = "StaticValue", FromProperty = string.Empty, ToProperty = "ErpSequence", IsErpKey = true, Overwrite = true });
                    step.JobDefinitionStepFieldMaps.Add(new JobDefinitionStepFieldMap { FieldType = "Field", FromProperty = "NAME", ToProperty = "CompanyName", Overwrite = true });
                    definition.JobDefinitionSteps.Add(step);
                    // The job parameter gives the step parameter its level, "2" or "3", so each
                    // step reads only its own level's rows.
                    job.IntegrationJobParameters.Add(new IntegrationJobParameter { JobDefinitionStepParameter = step.JobDefinitionStepParameters.Single(), Value = level.ToString() });
                }

                var unitOfWork = TestDatabase.UnitOfWork();
                unitOfWork.GetRepository<IntegrationJob>().Insert(job);
                unitOfWork.Save();
                var handler = TestDatabase.Locator.GetInstance<IWebServiceHandler>();

                // The job as the service gets it: each step with its parameters' values for this job.
                var taken = handler.PreprocessIntegrationJob(handler.GetIntegrationJob(false, definition.IntegrationConnection.Name));
                // The level values travel on the step parameters, not on the job's parameters. The
                // connection comes from the object built on the data file.
                var wisJob = new Wis.IntegrationJob { Id = taken.Id, IntegrationJobParameters = new[] { new Wis.IntegrationJobParameter() }, JobDefinition = new Wis.JobDefinition { IntegrationConnection = sap.Connection(definition.IntegrationConnection.Name) } };
                var results = new DataSet();
                foreach (var step in taken.JobDefinition.JobDefinitionSteps)
                {
                    // Each step parameter is copied with its name, value, type and sequence, so
                    // the BAPI call gets LEVEL set for that step.
                    var parameters = step.JobDefinitionStepParameters.Select(o => new Wis.JobDefinitionStepParameter { Name = o.Name, Value = o.Value, ValueType = o.ValueType, Sequence = o.Sequence }).ToArray();
                    // Each step's results are merged into one DataSet, so the postprocessor sees
                    // both levels' tables in a single call.
                    results.Merge(new IntegrationProcessorBapiQuery().Execute(new Mock<SiteConnection>().Object, wisJob, new Wis.JobDefinitionStep { Sequence = step.Sequence, ObjectName = step.ObjectName, FromClause = step.FromClause, SelectClause = step.SelectClause, JobDefinitionStepParameters = parameters }));
                }

                handler.ProcessIntegrationJobResults(taken.Id.ToString(), results);
            }

            File.Delete(dataFile);
            // Contains matches the renumbered customers, since both the payer's and the ship-to's
            // numbers include the sold-to number.
            var customers = TestDatabase.UnitOfWork().GetRepository<Customer>().GetTable().Where(o => o.ErpNumber.Contains(soldTo)).OrderBy(o => o.ErpNumber).ToList();
            var logs = TestDatabase.UnitOfWork().GetRepository<IntegrationJobLog>().GetTable().Where(o => o.IntegrationJobId == job.Id).Select(o => o.Message).ToList();
            Assert.True(customers.Count == 2, string.Join("\n", logs));
            // The payer becomes "PY-" + soldTo + "P". The ship-to becomes "SH-" + its payer + "-"
            // + its own number, for example "SH-S3f2a9c1bP-7". The sold-to itself is no level's
            // child, so only two customers are imported.
            Assert.Equal(new[] { "PY-" + soldTo + "P Payer", "SH-" + soldTo + "P-7 Dock" }, customers.Select(o => o.ErpNumber + " " + o.CompanyName));
        }

        /// <summary>A ship-to whose payer is not among the level 2 rows keeps its payer's number as its parent; the others still take their payer's parent, and the field map runs.</summary>
        [Fact]
        public void SapCustomerRefresh_WithAShipToOfAPayerNotInTheJob_KeepsItsParent_AndImports()
        {
            var dataSet = new DataSet();
            // Table names follow the processor's sequence-then-object naming: level 2 holds payer
            // rows and level 3 holds ship-to rows.
            var levelTwo = dataSet.Tables.Add("2Customer");
            var levelThree = dataSet.Tables.Add("3Customer");
            foreach (var table in new[] { levelTwo, levelThree })
            {
                table.Columns.Add("ParentCustomerNumber");
                table.Columns.Add("ChildCustomerNumber");
            }

            // Payer P1 belongs to sold-to S1.
            levelTwo.Rows.Add("S1", "P1");
            levelThree.Rows.Add("P1", "7");
            // Payer P9 has no level 2 row, so there is no parent to take for this ship-to.
            levelThree.Rows.Add("P9", "8");
            // A class mock of the field map, built with a mocked unit of work factory and nulls.
            // Being loose and without CallBase, its Execute only records the call and writes
            // nothing.
            var fieldMap = new Mock<JobPostprocessorFieldMap>(Mock.Of<IUnitOfWorkFactory>(), null, null, null);

            new JobPostprocessorCustomerRefreshSap(fieldMap.Object).Execute(dataSet, CancellationToken.None);

            // Ship-to 7 of P1 takes P1's parent, S1, and becomes "SH-P1-7". Ship-to 8 keeps P9 as
            // its parent and becomes "SH-P9-8".
            Assert.Equal(new[] { "S1 SH-P1-7", "P9 SH-P9-8" }, levelThree.Rows.Cast<DataRow>().Select(o => o["ParentCustomerNumber"] + " " + o["ChildCustomerNumber"]));
            // The renumbered DataSet, with the same cancellation token, is passed on to the field
            // map.
            fieldMap.Verify(o => o.Execute(dataSet, CancellationToken.None));
        }

        [Fact]
        public void OrderSubmit_QueuesTheOrderSubmitJob_WhichTheServiceTakes()
        {
            // Neither a processor nor a postprocessor is needed, since the test checks only that
            // the job is queued and taken.
            var definition = Define(string.Empty, string.Empty, connection => { });
            var unitOfWork = TestDatabase.UnitOfWork();
            // Every other definition marked as OrderSubmit is unmarked, so the pipeline finds only
            // this test's definition. OnWebsite's Save stores these changes along with the insert.
            foreach (var other in unitOfWork.GetRepository<JobDefinition>().GetTable().Where(o => o.StandardJobName == "OrderSubmit"))
            {
                other.StandardJobName = string.Empty;
            }

            definition.StandardJobName = JobDefinitionStandardJobName.OrderSubmit.ToString();
            unitOfWork.GetRepository<JobDefinition>().Insert(definition);
            var website = OnWebsite(unitOfWork);

            // SubmitOrderToErp queues a job of the OrderSubmit definition for order "W1001".
            var result = TestDatabase.Locator.GetInstance<ICartPipeline>().SubmitOrderToErp(new SubmitOrderToErpParameter { OrderNumber = "W1001" });

            Assert.Equal(Jalnotec.Core.Services.ResultCode.Success, result.ResultCode);
            var taken = TestDatabase.Locator.GetInstance<IWebServiceHandler>().GetIntegrationJob(false, definition.IntegrationConnection.Name);
            // The queued job records the definition, the site context's website set by OnWebsite,
            // and "system" as its creator.
            Assert.Equal((definition.Id, website.Id, "system"), (taken.JobDefinitionId, taken.WebsiteId.Value, taken.CreatedBy));
        }

        [Fact]
        public void RealTimeJob_ReturnsOnceTheServiceHasRunIt()
        {
            var definition = Define(string.Empty, string.Empty, connection => { });
            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<JobDefinition>().Insert(definition);
            OnWebsite(unitOfWork);
            var handler = TestDatabase.Locator.GetInstance<IWebServiceHandler>();
            // The service's real-time thread: it takes the job and sends its results.
            var service = Task.Run(() =>
            {
                IntegrationJob taken;
                // The first argument, true, asks for real-time jobs; the loop polls every 50 ms
                // until the scheduler has queued one for this connection.
                while ((taken = handler.GetIntegrationJob(true, definition.IntegrationConnection.Name)) == null)
                {
                    Thread.Sleep(50);
                }

                // Empty results are enough to end the job; there is no postprocessor to run.
                handler.ProcessIntegrationJobResults(taken.Id.ToString(), new DataSet());
                return taken.Id;
            });

            // RunRealTimeIntegrationJob queues the job and returns it once the service has sent
            // its results.
            var job = TestDatabase.Locator.GetInstance<IIntegrationJobSchedulingService>().RunRealTimeIntegrationJob(definition.Name);

            // service.Result waits for the task, then checks that the job the service took is the
            // one the scheduler returned.
            Assert.Equal(service.Result, job.Id);
            Assert.Equal(IntegrationJobStatus.Success.ToString(), job.Status);
        }

        [Fact]
        public void RecurringJob_WaitsForItsTime_AndItsEndQueuesTheNextRunOnTheSchedule()
        {
            var definition = Define(string.Empty, string.Empty, connection => { });
            definition.RecurringJob = true;
            // Runs every 15 minutes, counted from the start time, which falls at minute 5 of an
            // hour in UTC.
            definition.RecurringType = IntegrationRecurringType.Minutes.ToString();
            definition.RecurringInterval = 15;
            definition.RecurringStartDateTime = new DateTimeOffset(2020, 1, 1, 0, 5, 0, TimeSpan.Zero);
            // This first Queue saves the definition. Its job is due only in an hour.
            var later = Queue(definition, DateTimeOffset.Now.AddHours(1));
            var handler = TestDatabase.Locator.GetInstance<IWebServiceHandler>();

            // A job whose schedule time is still ahead is not handed out, and this is the
            // definition's only job so far.
            Assert.Null(handler.GetIntegrationJob(false, definition.IntegrationConnection.Name));
            // A job scheduled a second ago is due, so the next call takes it.
            var due = Queue(definition, DateTimeOffset.Now.AddSeconds(-1));
            Assert.Equal(due, handler.GetIntegrationJob(false, definition.IntegrationConnection.Name).Id);
            var unitOfWork = TestDatabase.UnitOfWork();
            // The later job is deleted so the only queued job left after FinishIntegrationJob is
            // the one it adds; otherwise Single would find two.
            unitOfWork.GetRepository<IntegrationJob>().Delete(unitOfWork.GetRepository<IntegrationJob>().Get(later));
            unitOfWork.Save();
            // Finishing a recurring job queues the next run of its definition.
            handler.FinishIntegrationJob(due);

            var next = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().GetTable()
                .Single(o => o.JobDefinitionId == definition.Id && o.Status == "Queued").ScheduleDateTime.Value;
            // The next run falls within one interval of now.
            Assert.InRange(next, DateTimeOffset.Now, DateTimeOffset.Now.AddMinutes(15));
            // Runs fall on the 15-minute steps from minute 5: :05, :20, :35 and :50. For example,
            // finishing at 10:22 gives 10:35, and 35 % 15 is 5.
            Assert.Equal(5, next.UtcDateTime.Minute % 15);
        }

        [Fact]
        public void NightlyMaintenance_DeletesTheJobsAndLogsPastTheirRetention_AndEndsWithoutErrors()
        {
            // Only the NightlyMaintenance postprocessor runs; the results it gets are empty.
            var definition = Define(string.Empty, "NightlyMaintenance", connection => { });
            var old = Queue(definition, null);
            var recent = Queue(definition, null);
            var unitOfWork = TestDatabase.UnitOfWork();
            foreach (var id in new[] { old, recent })
            {
                var job = unitOfWork.GetRepository<IntegrationJob>().Get(id);
                // The old job started 30 days ago, past the retention the test expects, while the
                // recent one started now. Both changes are stored by the Save below.
                job.StartDateTime = id == old ? DateTimeOffset.Now.AddDays(-30) : DateTimeOffset.Now;
                job.IntegrationJobLogs.Add(new IntegrationJobLog { Sequence = 1, Message = "kept for the retention days" });
            }

            // Custom properties: one of the definition (kept), one whose parent no longer exists (deleted by the embedded script).
            var orphan = new CustomProperty { ParentId = Guid.NewGuid(), ParentTable = "JobDefinition", Name = "Orphan" };
            var kept = new CustomProperty { ParentId = definition.Id, ParentTable = "JobDefinition", Name = "Kept" };
            unitOfWork.GetRepository<CustomProperty>().Insert(orphan);
            unitOfWork.GetRepository<CustomProperty>().Insert(kept);
            unitOfWork.Save();
            // The definition is already saved, so this Queue only links the maintenance job to it
            // by id.
            var maintenance = Queue(definition, null);
            // The top sellers read each website's settings: the settings cache holds the websites of its last load only.
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();

            // An empty DataSet is enough, since the maintenance steps work on the database itself.
            TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(maintenance.ToString(), new DataSet());

            unitOfWork = TestDatabase.UnitOfWork();
            // The old job is gone, and with it its log, as the next assertion checks.
            Assert.Null(unitOfWork.GetRepository<IntegrationJob>().GetTable().FirstOrDefault(o => o.Id == old));
            Assert.False(unitOfWork.GetRepository<IntegrationJobLog>().GetTable().Any(o => o.IntegrationJobId == old));
            // The recent job keeps its log, which shows the deletion goes by start time rather
            // than clearing every log.
            Assert.True(unitOfWork.GetRepository<IntegrationJobLog>().GetTable().Any(o => o.IntegrationJobId == recent));
            // Of the two custom properties, only the one whose parent definition exists is left.
            Assert.Equal(new[] { kept.Id }, unitOfWork.GetRepository<CustomProperty>().GetTable().Where(o => o.Id == orphan.Id || o.Id == kept.Id).Select(o => o.Id).ToList());
            var logs = unitOfWork.GetRepository<IntegrationJobLog>().GetTable().Where(o => o.IntegrationJobId == maintenance).Select(o => o.Message).ToList();
            Assert.Contains(logs, o => o == "Orphaned custom property cleanup completed successfully.");
            // Each step runs its statement on the test database's provider: none logs an error or a warning.
            Assert.True(unitOfWork.GetRepository<IntegrationJob>().Get(maintenance).Status == IntegrationJobStatus.Success.ToString(), string.Join("\n", logs));
        }

        [Fact]
        public void NightlyMaintenance_WithTokenEx_BlanksTheCardTokensOlderThanAYear_AndKeepsTheRecentOnes()
        {
            // TokenEx is the payment settings' card frame (Payment_UsePaymentSettingsIFrame) unless set otherwise: the token step runs.
            Assert.True(TestDatabase.Locator.GetInstance<global::Jalnotec.Core.Plugins.PaymentGateway.ITokenExUtilities>().UseTokenExGateway);
            // The key makes the tokens, user name and card mask unique to this run.
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            // The old token is a saved card's, so the step sends no token to TokenEx's host to delete.
            var user = new UserProfile { UserName = "tokens" + key, FirstName = "Sam", LastName = "Shopper", Email = "tokens" + key + "@example.com" };
            // The card identifier equals the old transaction's token, which ties that token to a
            // saved card.
            unitOfWork.GetRepository<UserPaymentProfile>().Insert(new UserPaymentProfile { UserProfile = user, CardIdentifier = "old" + key, MaskedCardNumber = key });
            var old = new CreditCardTransaction { Token1 = "old" + key };
            var recent = new CreditCardTransaction { Token1 = "new" + key };
            unitOfWork.GetRepository<CreditCardTransaction>().Insert(old);
            unitOfWork.GetRepository<CreditCardTransaction>().Insert(recent);
            unitOfWork.Save();
            // One year and one day back puts the old transaction just past the year in the test's
            // name. The recent one keeps the time of its save.
            old.CreatedOn = DateTimeOffset.Now.AddYears(-1).AddDays(-1);
            unitOfWork.Save();
            var maintenance = Queue(Define(string.Empty, "NightlyMaintenance", connection => { }), null);
            TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();

            TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(maintenance.ToString(), new DataSet());

            var tokens = TestDatabase.UnitOfWork().GetRepository<CreditCardTransaction>().GetTable().Where(o => o.Id == old.Id || o.Id == recent.Id).ToDictionary(o => o.Id, o => o.Token1);
            // The old token is blanked to an empty string rather than deleted with its row, while
            // the recent token stays as it was.
            Assert.Equal(new[] { string.Empty, "new" + key }, new[] { tokens[old.Id], tokens[recent.Id] });
        }

        [Fact]
        public void NightlyMaintenance_WhenTheTokenServiceFails_LogsItAndStillRunsTheStepsAfterIt()
        {
            // Replaces the token utilities so the step believes the token service is in use and
            // then meets a failing call.
            var tokenEx = new Mock<global::Jalnotec.Core.Plugins.PaymentGateway.ITokenExUtilities>();
            tokenEx.Setup(o => o.UseTokenExGateway).Returns(true);
            // The token ids are read, then TokenEx cannot be reached.
            tokenEx.Setup(o => o.DeleteTokens(It.IsAny<System.Collections.Generic.IEnumerable<string>>())).Callback<System.Collections.Generic.IEnumerable<string>>(o => o.ToList()).Throws(new System.Net.Http.HttpRequestException("TokenEx is unreachable"));
            // Replace returns an action that puts the previous registration back. The finally
            // block runs it so later tests get the real utilities.
            var restore = TestDatabase.Replace(tokenEx.Object);
            try
            {
                var definition = Define(string.Empty, "NightlyMaintenance", connection => { });
                // An orphan custom property lets the test see that a later step still ran after
                // the token step failed.
                var orphan = new CustomProperty { ParentId = Guid.NewGuid(), ParentTable = "JobDefinition", Name = "Orphan" };
                var unitOfWork = TestDatabase.UnitOfWork();
                unitOfWork.GetRepository<CustomProperty>().Insert(orphan);
                unitOfWork.Save();
                var maintenance = Queue(definition, null);
                TestDatabase.Locator.GetInstance<ISystemSettingProvider>().ClearCache();

                TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(maintenance.ToString(), new DataSet());

                unitOfWork = TestDatabase.UnitOfWork();
                var logs = unitOfWork.GetRepository<IntegrationJobLog>().GetTable().Where(o => o.IntegrationJobId == maintenance).Select(o => o.Message).ToList();
                // The log message joins a fixed prefix with the exception's message.
                Assert.Contains(logs, o => o == "Purging tokens failed with: TokenEx is unreachable");
                // The orphaned custom property clean-up comes after the token step.
                Assert.False(unitOfWork.GetRepository<CustomProperty>().GetTable().Any(o => o.Id == orphan.Id), string.Join("\n", logs));
            }
            finally
            {
                restore();
            }
        }

        [Fact]
        public void JobStatusReport_MailsTheJobsSinceItsLookBack_AndFailsOnALookBackThatIsNoNumber()
        {
            // A unique client name keeps the mail lookup by subject to this run's report.
            var client = "Acme" + Guid.NewGuid().ToString("N").Substring(0, 8);

            // "24" is read as hours of look-back.
            var report = Report(client, "24");
            // "a day" does not parse as a double, so this run must fail.
            var failed = Report(client, "a day");

            Assert.True(report.Status == IntegrationJobStatus.Success.ToString(), string.Join("\n", report.Logs));
            // The subject begins with the client name and "Integration Status Report - ". Single
            // fails if this run produced anything other than exactly one such mail.
            var mail = TestDatabase.UnitOfWork().GetRepository<EmailMessage>().GetTable().Single(o => o.Subject.StartsWith(client + " Integration Status Report - "));
            // The body names the client and the Environment parameter, "Test", before the
            // look-back text.
            Assert.Contains(client + " Test: integration status since", mail.Body);
            Assert.Equal(IntegrationJobStatus.Failure.ToString(), failed.Status);
            // The failed run logs why the LookBackHours value was rejected.
            Assert.Contains("The LookBackHours attribute must be a double.", failed.Logs);
        }

        [Fact]
        public void SendAbandonedCartEmails_MailsTheOwnerOfACartLeftLongerThanTheSetting_Once()
        {
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            // OnWebsite saves a new website and makes it the site context's, and the cart below
            // belongs to that website.
            var website = OnWebsite(unitOfWork);
            var authentication = new global::Jalnotec.IdentityServer.AspNetIdentity.IdentityAuthenticationService(null);
            // An identity account with the profile's user name is created for the job's run and
            // deleted after the runs below.
            authentication.CreateUser("cart" + key, "cart" + key + "@example.com", "Secret#42");
            var user = new UserProfile { UserName = "cart" + key, FirstName = "Sam", LastName = "Shopper", Email = "cart" + key + "@example.com" };
            // One customer serves as both bill-to and ship-to, and the cart uses its id for both.
            var billTo = new Customer { CustomerNumber = "A" + key, CompanyName = "Acme", IsBillTo = true, IsShipTo = true, IsActive = true };
            var line = new OrderLine { Line = 1, QtyOrdered = 3, UnitOfMeasure = "EA", UnitNetPrice = 2.5m, WebsiteId = website.Id, Product = new Product { ErpNumber = "A" + key, Name = "Hex bolt", ShortDescription = "Hex bolt M8", UrlSegment = "a" + key, UnitOfMeasure = "EA" } };
            unitOfWork.GetRepository<UserProfile>().Insert(user);
            unitOfWork.GetRepository<Customer>().Insert(billTo);
            // This save gives the profile and the customer the ids that the cart refers to.
            unitOfWork.Save();
            // The currency code takes the key's first three characters so it is unique. The order
            // stays in "Cart" status with one line.
            var cart = new CustomerOrder { OrderNumber = "A" + key, Status = "Cart", Type = "Order", CustomerId = billTo.Id, ShipToId = billTo.Id, WebsiteId = website.Id, InitiatedByUserProfileId = user.Id, OrderDate = DateTimeOffset.Now, Currency = new Currency { CurrencyCode = key.Substring(0, 3), Description = "Cart dollars", CurrencySymbol = "$" }, OrderLines = { line } };
            unitOfWork.GetRepository<CustomerOrder>().Insert(cart);
            // The website-level setting turns the reminders on for this website only.
            unitOfWork.GetRepository<SystemSetting>().Insert(new SystemSetting { Name = "AbandonedCarts_EnableAbandonedCartEmailReminders", Value = "true", WebsiteId = website.Id });
            DefaultContent(unitOfWork);
            // The list the job mails through, from its own address.
            unitOfWork.GetTypedRepository<global::Jalnotec.Data.Repositories.Interfaces.IEmailListRepository>().GetOrCreateByName("AbandonedCart", string.Empty).FromAddress = "shop@example.com";
            unitOfWork.Save();
            // The settings cache is cleared so the job reads the new website setting.
            TestDatabase.Locator.GetInstance<global::Jalnotec.Core.Interfaces.Plugins.SystemSetting.ISystemSettingProvider>().ClearCache();
            // The job's labels are translated in the site context's language.
            Mock.Get(SiteContextService().Object.GetSiteContext()).Setup(o => o.LanguageDto).Returns(TestDatabase.CacheManager.Object.GetEntityListCacheValue<Language, LanguageDto>().First());
            // Left two days ago (a save stamps ModifiedOn now).
            using (var connection = global::Jalnotec.Core.EntityFramework.DbConnectionFactory.Create(global::Jalnotec.Core.Interfaces.Providers.ConnectionStringProvider.Current.ConnectionString))
            using (var command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = "UPDATE CustomerOrder SET ModifiedOn = @ModifiedOn WHERE Id = @Id";
                // Two days, 48 hours, is past the 24 hours that
                // AbandonedCarts_HoursBeforeSendingReminder gives in the CsdApiRefresh test.
                global::Jalnotec.Core.EntityFramework.DbConnectionFactory.AddParameter(command, "@ModifiedOn", DateTimeOffset.Now.AddDays(-2));
                global::Jalnotec.Core.EntityFramework.DbConnectionFactory.AddParameter(command, "@Id", cart.Id);
                command.ExecuteNonQuery();
            }

            var definition = Define(string.Empty, "SendAbandonedCartEmails", connection => { });
            // The first run sends the reminder and marks the cart.
            var first = Queue(definition, null);
            TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(first.ToString(), new DataSet());
            // A second run over the same cart must not send again.
            TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(Queue(definition, null).ToString(), new DataSet());

            authentication.DeleteUser("cart" + key);
            unitOfWork = TestDatabase.UnitOfWork();
            var logs = unitOfWork.GetRepository<IntegrationJobLog>().GetTable().Where(o => o.IntegrationJobId == first).OrderBy(o => o.Sequence).Select(o => o.Message).ToList();
            var mails = unitOfWork.GetRepository<EmailMessage>().GetTable().Where(o => o.EmailMessageAddresses.Any(a => a.EmailAddress == user.Email)).ToList();
            // Exactly one mail to the user shows that the second run skipped the cart already
            // marked.
            Assert.True(mails.Count == 1, string.Join("\n", logs));
            // The subject names the product's short description and the website's name.
            Assert.Equal("Still interested in Hex bolt M8 on " + website.Name + "?", mails[0].Subject);
            // The body lists the product as short description followed by its ERP number in
            // brackets.
            Assert.Contains("Hex bolt M8 (A" + key + ")", mails[0].Body);
            // ReminderSent is the mark that keeps the cart out of later runs.
            Assert.True(unitOfWork.GetRepository<CustomerOrder>().Get(cart.Id).ReminderSent);
        }

        [Fact]
        public void FlatFileDelete_DeletesTheStepsPatternsUnderTheConnectionsFolder_AndRefusesAPathOutsideIt()
        {
            // A new folder under the temp path, so the patterns match only this test's files.
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            foreach (var file in new[] { "orders1.csv", "orders2.csv", "items.csv" })
            {
                File.WriteAllText(Path.Combine(folder, file), "a,b");
            }

            var site = new Mock<SiteConnection>();
            // AddLogMessage returns true so the processor continues after logging.
            site.Setup(o => o.AddLogMessage(It.IsAny<string>(), It.IsAny<IntegrationJobLogType>(), It.IsAny<string>())).Returns(true);
            // A FlatFile connection's Url is the folder that the step's patterns are resolved in.
            var job = new Wis.IntegrationJob { Id = Guid.NewGuid(), JobDefinition = new Wis.JobDefinition { IntegrationConnection = new Wis.IntegrationConnection { TypeName = "FlatFile", Url = folder } } };
            // A file placed next to the folder, in its parent, is what the "../" entry points at.
            var above = Path.GetFileName(folder) + ".csv";
            File.WriteAllText(Path.Combine(folder, "..", above), "a,b");
            // Three comma-separated entries: "orders*.csv" matches orders1 and orders2,
            // "/etc/passwd" carries directory information, and "../" + above leads outside the
            // folder.
            var step = new Wis.JobDefinitionStep { FromClause = "orders*.csv, /etc/passwd, ../" + above };

            new IntegrationProcessorFlatFileDelete(new FileFinder()).Execute(site.Object, job, step);

            // Only items.csv is left, so the pattern deleted just the two order files.
            Assert.Equal(new[] { "items.csv" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            // The count in the info log is 2, the files matched inside the folder.
            site.Verify(o => o.AddLogMessage(job.Id.ToString(), IntegrationJobLogType.Info, It.Is<string>(m => m.EndsWith("Deleted 2 files."))));
            // The entry with a directory part is refused with an error log instead of being
            // deleted.
            site.Verify(o => o.AddLogMessage(job.Id.ToString(), IntegrationJobLogType.Error, It.Is<string>(m => m.Contains("/etc/passwd contains directory information"))));
            // The file reached by "../" is still there, so no entry deleted outside the
            // connection's folder.
            Assert.True(File.Exists(Path.Combine(folder, "..", above)));
            File.Delete(Path.Combine(folder, "..", above));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CsdApiRefresh_MakesTheStepsWhereClauseWithItsSettingsTheWholeQuery()
        {
            var definition = Define("DisplayDataset", string.Empty, connection => { });
            // The CSDApiRefresh preprocessor turns each step's where clause into the step's whole
            // query.
            definition.PreProcessor = "CSDApiRefresh";
            // The {AbandonedCarts_HoursBeforeSendingReminder} placeholder is a setting name to be
            // replaced with its value. The from clause "customers" is not part of the result.
            definition.JobDefinitionSteps.Add(new JobDefinitionStep { Sequence = 1, Name = "Customers", ObjectName = "Customer", FromClause = "customers", WhereClause = "/sxapi/customers?days={AbandonedCarts_HoursBeforeSendingReminder}" });
            var queued = Queue(definition, null);
            var handler = TestDatabase.Locator.GetInstance<IWebServiceHandler>();

            var job = handler.PreprocessIntegrationJob(handler.GetIntegrationJob(false, definition.IntegrationConnection.Name));

            Assert.Equal(queued, job.Id);
            // The placeholder gave way to the setting's value, 24, so the query becomes
            // "/sxapi/customers?days=24".
            Assert.Equal("/sxapi/customers?days=24", job.JobDefinition.JobDefinitionSteps.Single().IntegrationQuery);
        }

        [Fact]
        public void ConfigurationRefreshEpicor9_GivesAProductWithoutAConfiguration_OneFilledFromItsRowsAndPages()
        {
            var number = "C-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            // The product has no configuration yet; the job has to create one.
            unitOfWork.GetRepository<Product>().Insert(new Product { ErpNumber = number, Name = number, UrlSegment = number, ShortDescription = "Gate" });
            unitOfWork.Save();
            var dataSet = new DataSet();
            var configuration = dataSet.Tables.Add("Configuration");
            configuration.Columns.Add("ProductName");
            configuration.Columns.Add("Revision");
            // The configuration row names the product and its revision, "A".
            configuration.Rows.Add(number, "A");
            var page = dataSet.Tables.Add("ConfigurationPage");
            new[] { "ProductName", "Revision", "PageNumber", "PageTitle" }.ToList().ForEach(o => page.Columns.Add(o));
            // The page row uses the same product and revision, so it lands in that configuration
            // as page 1, titled "Size".
            page.Rows.Add(number, "A", "1", "Size");
            // This Queue also saves the inline definition, whose postprocessor is
            // ConfigurationRefreshEpicor9.
            var queued = Queue(Define(string.Empty, "ConfigurationRefreshEpicor9", connection => { }), null);

            TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(queued.ToString(), dataSet);

            var job = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().Get(queued);
            Assert.True(job.Status == IntegrationJobStatus.Success.ToString(), string.Join("\n", job.IntegrationJobLogs.Select(o => o.Message)));
            // ConfigurationObject is the product's configuration as read back from the database.
            var saved = TestDatabase.UnitOfWork().GetRepository<Product>().GetTable().Single(o => o.ErpNumber == number).ConfigurationObject;
            Assert.Equal("Size", saved.ConfigurationPages.Single().PageTitle);
        }

        [Fact]
        public void ConfigurationRefreshEpicor9_StoresTheDisplayFieldsOfAQueryThatGaveNoRows()
        {
            var name = "Q-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var dataSet = new DataSet();
            var results = dataSet.Tables.Add("ConfigurationQueryResult");
            results.Columns.Add("QueryName");
            results.Columns.Add("ResultDataSet");
            // The result XML has display fields and no rows, the case this test covers.
            results.Rows.Add(name, "<ResultDataSet><DisplayFields><FieldLabel>Part</FieldLabel><FieldName>PartNum</FieldName></DisplayFields></ResultDataSet>");
            var queued = Queue(Define(string.Empty, "ConfigurationRefreshEpicor9", connection => { }), null);

            TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(queued.ToString(), dataSet);

            var job = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().Get(queued);
            Assert.True(job.Status == IntegrationJobStatus.Success.ToString(), string.Join("\n", job.IntegrationJobLogs.Select(o => o.Message)));
            var saved = TestDatabase.UnitOfWork().GetRepository<ConfigurationQueryResult>().GetTable().Single(o => o.QueryName == name);
            Assert.Equal(("Part", "PartNum"), (saved.ConfigurationQueryResultFields.Single().FieldLabel, saved.ConfigurationQueryResultFields.Single().DisplayField));
            // With no result rows, only the field is stored and no values.
            Assert.Empty(saved.ConfigurationQueryResultValues);
        }

        [Fact]
        public void ProductFiltersRefreshSap_LinksTheProductToTheValueOfItsRowsAttribute_WhenAnotherAttributeHasTheSameText()
        {
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            // "Black" + key already exists as a value of the Color type.
            unitOfWork.GetRepository<AttributeValue>().Insert(new AttributeValue { Value = "Black" + key, AttributeType = new AttributeType { Name = "Color" + key, Label = "Color" } });
            // The Finish type has no values yet, so the job has to create "Black" under it.
            unitOfWork.GetRepository<AttributeType>().Insert(new AttributeType { Name = "Finish" + key, Label = "Finish" });
            unitOfWork.GetRepository<Product>().Insert(new Product { ErpNumber = "F-" + key, Name = "F-" + key, UrlSegment = "f-" + key, ShortDescription = "Hinge" });
            unitOfWork.Save();
            var dataSet = new DataSet();
            var values = dataSet.Tables.Add("2ProductValues");
            new[] { "Attribute", "Attribute Value", "ERP Part Number", "Is Active" }.ToList().ForEach(o => values.Columns.Add(o));
            // The row names attribute Finish and value Black for the product, and "T" marks it
            // active.
            values.Rows.Add("Finish" + key, "Black" + key, "F-" + key, "T");
            var queued = Queue(Define(string.Empty, "ProductFiltersRefreshSap", connection => { }), null);

            TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(queued.ToString(), dataSet);

            var job = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().Get(queued);
            Assert.True(job.Status == IntegrationJobStatus.Success.ToString(), string.Join("\n", job.IntegrationJobLogs.Select(o => o.Message)));
            var linked = TestDatabase.UnitOfWork().GetRepository<Product>().GetTable().Single(o => o.ErpNumber == "F-" + key).AttributeValues.Single();
            // The linked value sits under Finish. A lookup by value text alone would have found
            // the existing Black under Color instead.
            Assert.Equal(("Finish" + key, "Black" + key), (linked.AttributeType.Name, linked.Value));
        }

        [Fact]
        public void ProcessIntegrationJobResults_WhenThePostprocessorFails_FailsTheJobWithAFatalLog()
        {
            // No postprocessor has this name, so post processing fails.
            var definition = Define(string.Empty, "NoSuchPostprocessor", connection => { });
            var queued = Queue(definition, null);

            TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(queued.ToString(), new DataSet());

            var job = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().Get(queued);
            Assert.Equal(IntegrationJobStatus.Failure.ToString(), job.Status);
            // Even a failed job gets an end time.
            Assert.NotNull(job.EndDateTime);
            // The failure is logged as Fatal, and the message starts with "Post processing failed:
            // ".
            Assert.Contains(job.IntegrationJobLogs, o => o.TypeName == "Fatal" && o.Message.StartsWith("Post processing failed: "));
        }

        [Fact]
        public void JobLogger_CountsErrorsAndWarnings_AndReachesTheDefinitionsThreshold()
        {
            var definition = Define(string.Empty, string.Empty, connection => { });
            // Two errors are the most the definition allows before the job should fail.
            definition.MaxErrorsBeforeFail = 2;
            var queued = Queue(definition, null);
            var handler = TestDatabase.Locator.GetInstance<IWebServiceHandler>();

            // The NUL character splits the text: "Processor" becomes the module name and the rest
            // the message.
            Assert.True(handler.AddLogMessage(queued.ToString(), IntegrationJobLogType.Warn, "Processor\0a warning"));
            Assert.True(handler.AddLogMessage(queued.ToString(), IntegrationJobLogType.Error, "one error"));
            // One error is below the threshold of two.
            Assert.False(handler.ShouldFailJob(queued.ToString()));
            Assert.True(handler.AddLogMessage(queued.ToString(), IntegrationJobLogType.Error, "two errors"));
            // The second error reaches the threshold, so the job should now fail.
            Assert.True(handler.ShouldFailJob(queued.ToString()));
            // Debug lines are kept only when the definition asks for them.
            Assert.True(handler.AddLogMessage(queued.ToString(), IntegrationJobLogType.Debug, "not kept"));

            var job = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().Get(queued);
            // Two errors and one warning are counted; the debug line counts toward neither.
            Assert.Equal((2, 1), (job.ErrorCount, job.WarningCount));
            // Only three lines were kept. The warning's module name came from the text before the
            // NUL, and the two errors had none.
            Assert.Equal(new[] { "Processor", string.Empty, string.Empty }, job.IntegrationJobLogs.OrderBy(o => o.Sequence).Select(o => o.ModuleName));
        }

        /// <summary>A job status report job with its four parameters, run by the site's handler as the service's results come.</summary>
        private static (string Status, System.Collections.Generic.List<string> Logs) Report(string client, string lookBackHours)
        {
            // The definition's postprocessor is JobStatusReport, with NotifyEmail as the report's
            // recipient.
            var definition = Define(string.Empty, "JobStatusReport", connection => { });
            definition.NotifyEmail = "ops@example.com";
            var job = new IntegrationJob { JobDefinition = definition };
            foreach (var (name, value) in new[] { ("LookBackHours", lookBackHours), ("IgnoreJobs", string.Empty), ("ClientName", client), ("Environment", "Test") })
            {
                // Each parameter's sequence is the count before it is added, plus one, so the four
                // parameters get sequences 1 to 4 in list order.
                var parameter = new JobDefinitionParameter { Name = name, Sequence = definition.JobDefinitionParameters.Count + 1 };
                definition.JobDefinitionParameters.Add(parameter);
                // The job gives each definition parameter its value: the look-back passed in, no
                // ignored jobs, the client name and the "Test" environment.
                job.IntegrationJobParameters.Add(new IntegrationJobParameter { JobDefinitionParameter = parameter, Value = value });
            }

            var unitOfWork = TestDatabase.UnitOfWork();
            unitOfWork.GetRepository<IntegrationJob>().Insert(job);
            // The report is sent from the application setting DefaultEmailAddress.
            var from = unitOfWork.GetRepository<SystemSetting>().GetTable().FirstOrDefault(o => o.Name == "DefaultEmailAddress" && o.WebsiteId == null);
            if (from == null)
            {
                unitOfWork.GetRepository<SystemSetting>().Insert(from = new SystemSetting { Name = "DefaultEmailAddress" });
            }

            // An existing sender address is kept; an empty one gets the example address.
            from.Value = string.IsNullOrEmpty(from.Value) ? "integration@example.com" : from.Value;
            DefaultContent(unitOfWork);
            unitOfWork.Save();
            // Empty results are enough, since the report reads jobs from the database, not from
            // the DataSet.
            TestDatabase.Locator.GetInstance<IWebServiceHandler>().ProcessIntegrationJobResults(job.Id.ToString(), new DataSet());
            // The job is read again through a new unit of work, so its status and logs are the
            // ones the handler saved.
            var run = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().Get(job.Id);
            return (run.Status, run.IntegrationJobLogs.Select(o => o.Message).ToList());
        }

        /// <summary>
        /// The default language and persona, as the entity cache lists them: a default email template is made as
        /// their content.
        /// </summary>
        private static void DefaultContent(global::Jalnotec.Core.Interfaces.Data.IUnitOfWork unitOfWork)
        {
            // The default language is reused when one exists; otherwise an unsaved one is made.
            var language = unitOfWork.GetRepository<Language>().GetTable().FirstOrDefault(o => o.IsDefault) ?? new Language { LanguageCode = "en-us", Description = "English", CultureCode = "en-US", IsDefault = true };
            var persona = unitOfWork.GetRepository<Persona>().GetTable().FirstOrDefault(o => o.IsDefault) ?? new Persona { Name = "Default", IsDefault = true };
            // An empty id marks a language that was just made and is not yet saved. Only such a
            // language is inserted, and the caller's Save stores it.
            if (language.Id == Guid.Empty)
            {
                unitOfWork.GetRepository<Language>().Insert(language);
            }

            if (persona.Id == Guid.Empty)
            {
                unitOfWork.GetRepository<Persona>().Insert(persona);
            }

            // The lambda builds the DTO when the cache is asked, after the caller's Save has given
            // the new language its id; a DTO built now would carry the empty id.
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Language, LanguageDto>()).Returns(() => new[] { new LanguageDto { Id = language.Id, LanguageCode = language.LanguageCode, IsDefault = true } });
            // The persona list gets the same deferred setup for the same reason.
            TestDatabase.CacheManager.Setup(o => o.GetEntityListCacheValue<Persona, PersonaDto>()).Returns(() => new[] { new PersonaDto { Id = persona.Id, Name = persona.Name, IsDefault = true } });
        }

        /// <summary>
        /// The container's non-HTTP site context service is a mock, and Mock.Get returns it so
        /// tests can set it up and reset it.
        /// </summary>
        private static Mock<ISiteContextService> SiteContextService() => Mock.Get(TestDatabase.Locator.GetInstance<ISiteContextService>("NonHttpSiteContextService"));

        private static JobDefinition Define(string processor, string postprocessor, Action<IntegrationConnection> setConnection)
        {
            // The connection's name holds all 32 hex characters of a new GUID. Jobs are taken by
            // connection name, so each test's GetIntegrationJob sees only its own definition's
            // jobs.
            var connection = new IntegrationConnection { Name = "Test" + Guid.NewGuid().ToString("N"), TypeName = "Odbc" };
            // The caller's action adjusts the connection before it is attached, for example to
            // point its connection string at a SQLite file.
            setConnection(connection);
            return new JobDefinition { Name = "Job " + connection.Name, IntegrationConnection = connection, IntegrationProcessor = processor, PostProcessor = postprocessor };
        }

        /// <summary>Saves the unit of work's rows with a new website, the site context's, which a job of the site records.</summary>
        private static Website OnWebsite(global::Jalnotec.Core.Interfaces.Data.IUnitOfWork unitOfWork)
        {
            // A unique name also gives the domain and the theme their names.
            var name = "I" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var website = new Website { Name = name, DomainName = name + ".example", Theme = new Theme { Name = name } };
            unitOfWork.GetRepository<Website>().Insert(website);
            // The save also stores any rows the caller added to this unit of work before calling.
            unitOfWork.Save();
            var siteContext = new Mock<ISiteContext>();
            siteContext.Setup(o => o.WebsiteDto).Returns(new WebsiteDto(website));
            // This setup replaces the constructor's site context, so jobs queued from here on
            // record this website.
            SiteContextService().Setup(o => o.GetSiteContext()).Returns(siteContext.Object);
            return website;
        }

        /// <summary>Saves the definition (the first time) and queues a job of it, as the admin does.</summary>
        private static Guid Queue(JobDefinition definition, DateTimeOffset? scheduleDateTime)
        {
            var unitOfWork = TestDatabase.UnitOfWork();
            // Every job refers to its definition by id.
            var job = new IntegrationJob { JobDefinitionId = definition.Id, ScheduleDateTime = scheduleDateTime };
            // An empty id means the definition is not yet saved. The job then carries the
            // definition itself, so inserting the job saves the definition with its steps and
            // connection. Later calls pass only the id, so changes to the definition after its
            // first Queue are not saved here.
            if (definition.Id == Guid.Empty)
            {
                job.JobDefinition = definition;
            }

            unitOfWork.GetRepository<IntegrationJob>().Insert(job);
            unitOfWork.Save();
            return job.Id;
        }

        /// <summary>
        /// A refresh job of one step on an ERP table of a SQLite file: queued, taken by the site's
        /// handler, read by the service's ODBC processor, and its results applied by the FieldMap postprocessor.
        /// </summary>
        private static IntegrationJob RefreshOverOdbc(string objectName, string table, string rows, string select, params (string From, string To, bool IsErpKey)[] maps)
        {
            var erpFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            // The text before the first space of the table spec is the table name, so "products
            // (erpnumber text, name text)" gives "insert into products values …".
            Sqlite(erpFile, "create table " + table, "insert into " + table.Split(' ')[0] + " values " + rows);
            var definition = Define("OdbcQuery", "FieldMap", connection => connection.ConnectionString = "Driver=SQLite3;Database=" + erpFile);
            // The step reads the whole table named by the spec, and its name is objectName + "s",
            // for example "Products".
            var step = new JobDefinitionStep { Sequence = 1, Name = objectName + "s", ObjectName = objectName, SelectClause = select, FromClause = table.Split(' ')[0], DeleteAction = "Ignore" };
            foreach (var map in maps)
            {
                // Each map copies one aliased column into a property. The ERP key flags decide
                // which properties identify an existing row.
                step.JobDefinitionStepFieldMaps.Add(new JobDefinitionStepFieldMap { FieldType = "Field", FromProperty = map.From, ToProperty = map.To, IsErpKey = map.IsErpKey, Overwrite = true });
            }

            definition.JobDefinitionSteps.Add(step);
            var queued = Queue(definition, null);
            var handler = TestDatabase.Locator.GetInstance<IWebServiceHandler>();

            // The handler hands out this job first, since its connection is new and belongs to
            // this test alone.
            Assert.Equal(queued, handler.GetIntegrationJob(false, definition.IntegrationConnection.Name).Id);
            // The service's side: the step's query over ODBC (the connection's password travels encrypted).
            var wisStep = new Wis.JobDefinitionStep { Id = step.Id, Sequence = 1, ObjectName = objectName, SelectClause = step.SelectClause, FromClause = step.FromClause };
            // Same shape as the hand-built job of the unit-of-measure test: no parameters, and an
            // encrypted empty password.
            var wisJob = new Wis.IntegrationJob { Id = queued, IntegrationJobParameters = new Wis.IntegrationJobParameter[0], JobDefinition = new Wis.JobDefinition { IntegrationConnection = new Wis.IntegrationConnection { ConnectionString = "Driver=SQLite3;Database=" + erpFile, Password = global::Jalnotec.Common.Helpers.EncryptionHelper.EncryptAes(string.Empty) } } };
            handler.ProcessIntegrationJobResults(queued.ToString(), new IntegrationProcessorOdbcQuery().Execute(new SiteConnection(), wisJob, wisStep));
            File.Delete(erpFile);

            var job = TestDatabase.UnitOfWork().GetRepository<IntegrationJob>().Get(queued);
            // Every caller expects a clean run, so any failure shows the job's log.
            Assert.True(job.Status == IntegrationJobStatus.Success.ToString(), string.Join("\n", job.IntegrationJobLogs.Select(o => o.Message)));
            return job;
        }

        private static void Sqlite(string file, params string[] statements)
        {
            // An ODBC connection through the SQLite3 driver to the given file, the same connection
            // string the jobs use.
            using (var connection = new System.Data.Odbc.OdbcConnection("Driver=SQLite3;Database=" + file))
            {
                connection.Open();
                // The statements run in the given order, so the create statement comes before the
                // insert that fills the table.
                foreach (var statement in statements)
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = statement;
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
