/*
 * Runs a fixed sequence of nightly database maintenance steps when it is invoked as a job
 * postprocessor. The steps rebuild the recommendation tables (top sellers and products bought
 * together), convert and purge stale carts, and purge quotes, punchout, log, email, job, token and
 * temporary records. They also sync search boost rows with product attribute types, revalidate
 * foreign keys and clear cache state. Execute calls each private step in order, and each step
 * catches and logs its own exceptions, so one failing step does not stop the rest. Entity changes
 * go through one shared unit of work, written by the single Save at the end, while raw SQL runs on
 * its data provider or on separate connections. Most SQL comes in a SQL Server and a PostgreSQL
 * form, chosen at run time by DbConnectionFactory.IsSqlServer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Jalnotec.Common.Dependencies;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.EntityFramework;
using Jalnotec.Core.Interfaces.Providers;
using Jalnotec.Core.Plugins.PaymentGateway;
using Jalnotec.Core.Providers;
using Jalnotec.Core.SystemSetting;
using Jalnotec.Core.SystemSetting.Groups.OrderManagement;
using Jalnotec.Core.SystemSetting.Groups.SiteConfigurations;
using Jalnotec.Core.SystemSetting.Groups.SystemSettings;
using Jalnotec.Data.Entities;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Integration.WebService.Interfaces;
using Jalnotec.Integration.WebService.SystemSettings;
using Jalnotec.WebFramework.Content.Services.Interfaces;

namespace Jalnotec.Integration.WebService.PlugIns.Postprocessor
{
  [DependencyName("NightlyMaintenance")]
  public class JobPostprocessorNightlyMaintenance : IJobPostprocessor, ITransientLifetime
  {
    /// <summary>
    /// 300 seconds (five minutes), passed as the timeout to the shorter purges.
    /// </summary>
    private readonly int batchDeleteTimeoutSeconds;
    /// <summary>
    /// 3600 seconds (one hour), used for purges over large tables and for the raw SQL batches.
    /// </summary>
    private readonly int longBatchDeleteTimeoutSeconds;

    /// <summary>
    /// One unit of work, taken from the factory at construction, is shared by every step; its
    /// tracked changes are written only by the Save at the end of Execute.
    /// </summary>
    protected readonly IUnitOfWork UnitOfWork;
    /// <summary>
    /// Settings groups supplied by the container; each provides the retention days or switches read
    /// by one or more steps.
    /// </summary>
    protected readonly CartSettings CartSettings;
    protected readonly PunchoutSettings PunchoutSettings;
    protected readonly EmailsSettings EmailsSettings;
    protected readonly TroubleshootingSettings TroubleshootingSettings;
    protected readonly IntegrationGeneralSettings IntegrationGeneralSettings;
    protected readonly RfqSettings RfqSettings;
    /// <summary>
    /// Cleared near the end of Execute, after every data step has run.
    /// </summary>
    protected readonly ICacheManager CacheManager;
    protected readonly WidgetsSettings WidgetsSettings;
    /// <summary>
    /// Decides whether PurgeTokens runs at all, and deletes the selected tokens at the gateway.
    /// </summary>
    protected readonly ITokenExUtilities TokenExUtilities;
    /// <summary>
    /// Supplies the application connection string to the steps that open their own connections.
    /// </summary>
    protected readonly IConnectionStringProvider ConnectionStringProvider;

    /// <summary>
    /// Must be set before Execute, because Execute's first line logs through it outside any try
    /// block; a null logger throws before any step runs.
    /// </summary>
    public IJobLogger JobLogger { get; set; }
    public IntegrationJob IntegrationJob { get; set; }

    /// <summary>
    /// Only stores its dependencies and fixes the two timeouts; no database work happens until
    /// Execute.
    /// </summary>
    public JobPostprocessorNightlyMaintenance(
      IUnitOfWorkFactory unitOfWorkFactory,
      CartSettings cartSettings,
      PunchoutSettings punchoutSettings,
      EmailsSettings emailSettings,
      TroubleshootingSettings troubleshootingSettings,
      IntegrationGeneralSettings integrationGeneralSettings,
      RfqSettings rfqSettings,
      ICacheManager cacheManager,
      WidgetsSettings widgetSettings,
      ITokenExUtilities tokenExUtilities,
      IConnectionStringProvider connectionStringProvider)
    {
      batchDeleteTimeoutSeconds = Convert.ToInt32(TimeSpan.FromMinutes(5).TotalSeconds);
      longBatchDeleteTimeoutSeconds = Convert.ToInt32(TimeSpan.FromHours(1).TotalSeconds);
      UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
      CartSettings = cartSettings;
      PunchoutSettings = punchoutSettings;
      EmailsSettings = emailSettings;
      TroubleshootingSettings = troubleshootingSettings;
      IntegrationGeneralSettings = integrationGeneralSettings;
      RfqSettings = rfqSettings;
      CacheManager = cacheManager;
      WidgetsSettings = widgetSettings;
      TokenExUtilities = tokenExUtilities;
      ConnectionStringProvider = connectionStringProvider;
    }

    /// <summary>
    /// Order matters where steps touch the same rows: the cart steps run from empty carts, to
    /// conversion, to abandoned-cart purge. Search boost rows are added before unused ones are
    /// removed, and cache state is truncated and the cache cleared after all data changes.
    /// </summary>
    public void Execute(
      DataSet dataSet,
      CancellationToken cancellationToken)
    {
      JobLogger.Info("Nightly Maintenance Starting");
      // The two recommendation rebuilds run first, and each does nothing when dynamic
      // recommendations are disabled.
      PopulateProductTopSellers();
      PopulateProductAlsoPurchasedWiths();
      PurgeCartOrdersWithNoLines();
      // Carts are converted after empty ones are purged, and before abandoned carts are purged.
      // Their status change is tracked and persisted only by the Save at the end.
      ConvertCartsToAbandonedCarts();
      PurgeAbandonedCarts();
      PurgeEmailMessages();
      PurgeLogs();
      PurgeTranslationDictionary();
      PurgeIntegrationJobs();
      PurgeQuotes();
      PurgePunchOut();
      PurgeExperiments();
      PurgeOneTimeShipToAddresses();
      PurgeTokens();
      PurgeTemporaryPages();
      // Missing boost rows are inserted before the removal step, so rows for attributes still in
      // use survive it.
      PopulateMissingSearchBoostProductAttributes();
      RemoveNotUsedSearchBoostProductAttributes();
      // Runs on its own connection opened with the admin connection string.
      FixUntrustedForeignKeys();
      CustomPropertyOrphanedRecordsCleanUp();
      TruncateCacheState();
      // Clears the in-memory cache after the database steps and before the final Save.
      CacheManager.Clear();
      // Persists tracked entity changes such as the cart status changes; an exception here is not
      // caught by this method.
      UnitOfWork.Save();
      JobLogger.Info("Nightly Maintenance Finished");
    }

    /// <summary>
    /// Deletes experiments that completed more than two years before now, one at a time through the
    /// experiment service rather than a bulk delete; experiments with no completion date are kept.
    /// </summary>
    private void PurgeExperiments()
    {
      try
      {
        // If the locator yields no IExperimentService, the as-cast gives null and the first delete
        // throws, which the catch below logs.
        var service = DependencyLocator.Current.GetInstance(typeof(IExperimentService)) as IExperimentService;
        var twoYearAgo = DateTimeProvider.Current.Now.AddYears(-2);
        // ToList loads every match before the loop, so no deletion runs while the query is still
        // being read.
        foreach (var experiment in UnitOfWork.GetTypedRepository<IExperimentRepository>().GetTable().Where(o => o.CompletedOn.HasValue && o.CompletedOn.Value < twoYearAgo).ToList())
          service.DeleteExperiment(experiment);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Deleting experements failed with: " + exception.Message);
        this.For().Error("Deleting experements failed", exception, null, null);
      }
    }

    /// <summary>
    /// Removes carts dated more than one day ago that have no order lines; empty carts from the
    /// last day are kept.
    /// </summary>
    private void PurgeCartOrdersWithNoLines()
    {
      try
      {
        var dateTimeOffset = DateTimeProvider.Current.Now.AddDays(-1.0);
        // Carts that have lines are left for the abandoned-cart conversion that runs next.
        UnitOfWork.GetRepository<CustomerOrder>().BatchDelete(o => o.Status == "Cart" && o.OrderDate < dateTimeOffset && !o.OrderLines.Any(), 100, batchDeleteTimeoutSeconds);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Deleting empty cart orders failed with: " + exception.Message);
        this.For().Error("Deleting empty cart orders failed", exception, null, null);
      }
    }

    /// <summary>
    /// Marks carts that have lines and are older than the retention period as abandoned, by setting
    /// Status on tracked entities. A RetentionDays value of zero or less is treated as 1 day. With
    /// RetentionDays 7, a cart dated eight days ago is converted and one dated six days ago is not.
    /// </summary>
    private void ConvertCartsToAbandonedCarts()
    {
      try
      {
        // Read from the settings provider at run time rather than injected like the other settings
        // groups.
        var abandonedCartsSettings = SettingsGroupProvider.Current.Get<AbandonedCartsSettings>();
        var abandonedCartRetentionDays = abandonedCartsSettings.RetentionDays;
        var retentionDays = abandonedCartRetentionDays <= 0 ? 1 : abandonedCartRetentionDays;
        var dateForConversion = DateTimeProvider.Current.Now.Subtract(TimeSpan.FromDays(retentionDays));
        foreach (var customerOrder in UnitOfWork.GetRepository<CustomerOrder>().GetTable().Where(o => o.Status == "Cart" && o.OrderLines.Any() && o.OrderDate < dateForConversion))
          customerOrder.Status = "AbandonedCart";
      }
      catch (Exception exception)
      {
        JobLogger.Error("Converting cart orders to abandoned carts failed with: " + exception.Message);
        this.For().Error("Converting cart orders to abandoned carts failed", exception, null, null);
      }
    }

    /// <summary>
    /// Deletes abandoned carts, and any order of type AlternateCart whatever its status, dated
    /// before the cutoff. Unlike the other purges, a negative AbandonedCartRetentionDays is raised
    /// to 0 rather than 1, and 0 is kept. The cutoff is then the current time, and every such order
    /// dated before now is deleted.
    /// </summary>
    private void PurgeAbandonedCarts()
    {
      try
      {
        var abandonedCartsSettings = SettingsGroupProvider.Current.Get<AbandonedCartsSettings>();
        var cartRetentionDays = abandonedCartsSettings.AbandonedCartRetentionDays;
        var retentionDays = cartRetentionDays < 0 ? 0 : cartRetentionDays;
        var dateForConversion = DateTimeProvider.Current.Now.Subtract(TimeSpan.FromDays(retentionDays));
        UnitOfWork.GetRepository<CustomerOrder>().BatchDelete(o => (o.Status == "AbandonedCart" || o.Type == "AlternateCart") && o.OrderDate < dateForConversion, 100, batchDeleteTimeoutSeconds);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Deleting abandoned carts failed with: " + exception.Message);
        this.For().Error("Deleting abandoned carts failed", exception, null, null);
      }
    }

    /// <summary>
    /// Deletes email messages sent before now minus EmailMessageRetentionDays; values of zero or
    /// less are treated as 1 day.
    /// </summary>
    private void PurgeEmailMessages()
    {
      try
      {
        var retentionDays = EmailsSettings.EmailMessageRetentionDays <= 0 ? 1 : EmailsSettings.EmailMessageRetentionDays;
        var dateForConversion = DateTimeProvider.Current.Now.Subtract(TimeSpan.FromDays(retentionDays));
        UnitOfWork.GetRepository<EmailMessage>().BatchDelete(o => o.SentDate < dateForConversion, 100, batchDeleteTimeoutSeconds);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Deleting email messages failed with: " + exception.Message);
        this.For().Error("Deleting email messages failed", exception, null, null);
      }
    }

    /// <summary>
    /// Purges application logs and, on SQL Server, ELMAH error rows older than LogRetentionDays. A
    /// value of zero or less becomes 1 day; a value of 30 keeps the last 30 days.
    /// </summary>
    private void PurgeLogs()
    {
      try
      {
        var retentionDays = TroubleshootingSettings.LogRetentionDays <= 0 ? 1 : TroubleshootingSettings.LogRetentionDays;
        var dateForConversion = DateTimeProvider.Current.Now.Subtract(TimeSpan.FromDays(retentionDays));
        // The application log uses the larger 1000 argument and the one-hour timeout.
        UnitOfWork.GetRepository<ApplicationLog>().BatchDelete(o => o.LogDate < dateForConversion, 1000, longBatchDeleteTimeoutSeconds);
        // The cutoff travels as a parameter, so the ELMAH batch compares against the same instant
        // the application log purge used.
        var collection = new Collection<IDbDataParameter>
        {
          new SqlParameter("dateForConversion", dateForConversion)
        };
        // Deletes ELMAH rows in chunks of 10,000 until a pass removes nothing. Only rows for the
        // 'BRARETIA' application are affected.
        var sqlStatement = "\r\nDECLARE @Continue INT\r\nSET @Continue = 1\r\nWHILE (@Continue > 0)\r\nBEGIN\r\n    DELETE TOP (10000) FROM ELMAH_Error WHERE TimeUtc < @dateForConversion AND Application = 'BRARETIA'\r\n    SET @Continue = @@ROWCOUNT\r\nEND";
        // ELMAH keeps its table on SQL Server only; elsewhere it stores no errors, so there is nothing to delete.
        if (DbConnectionFactory.IsSqlServer)
          UnitOfWork.DataProvider.SqlExecuteNonQuery(sqlStatement, collection, longBatchDeleteTimeoutSeconds);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Deleting logs failed with: " + exception.Message);
        this.For().Error("Deleting logs failed", exception, null, null);
      }
    }

    /// <summary>
    /// Removes translation entries whose Translation equals the empty string.
    /// </summary>
    private void PurgeTranslationDictionary()
    {
      try
      {
        UnitOfWork.GetRepository<TranslationDictionary>().BatchDelete(o => o.Translation == string.Empty, 1000, longBatchDeleteTimeoutSeconds);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Deleting translation dictionary failed with: " + exception.Message);
        this.For().Error("Deleting dictionary properties failed", exception, null, null);
      }
    }

    /// <summary>
    /// Deletes integration jobs that started before now minus IntegrationJobRetentionDays (minimum
    /// 1), deleting their logs first. Because the cutoff is at least a day back, the job running
    /// this postprocessor, which started moments ago, is not among them.
    /// </summary>
    private void PurgeIntegrationJobs()
    {
      try
      {
        var retentionDays = IntegrationGeneralSettings.IntegrationJobRetentionDays <= 0 ? 1 : IntegrationGeneralSettings.IntegrationJobRetentionDays;
        var dateForConversion = DateTimeProvider.Current.Now.Subtract(TimeSpan.FromDays(retentionDays));
        // Job ids are read without tracking and split into groups by Batch(100), so each log
        // delete carries a bounded list of ids in its Contains filter.
        foreach (var jobIdsBatch in (from o in UnitOfWork.GetRepository<IntegrationJob>().GetTableAsNoTracking()
                                    where o.StartDateTime < dateForConversion
                                    select o.Id).ToList().Batch(100))
          UnitOfWork.GetRepository<IntegrationJobLog>().BatchDelete(o => jobIdsBatch.Contains(o.IntegrationJobId), 1000, longBatchDeleteTimeoutSeconds);
        // Jobs are removed only after their logs, with the same cutoff, so no remaining log refers
        // to a deleted job.
        UnitOfWork.GetRepository<IntegrationJob>().BatchDelete(o => o.StartDateTime < dateForConversion, 100, longBatchDeleteTimeoutSeconds);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Deleting integration jobs failed with: " + exception.Message);
        this.For().Error("Deleting integration jobs failed", exception, null, null);
      }
    }

    /// <summary>
    /// Deletes quotes past the cutoff given by OrderRetentionDays (minimum 1). A quote with an
    /// expiration date goes when that date is before the cutoff and its status is one of the four
    /// listed. A quote without an expiration date goes when its order date is before the cutoff.
    /// </summary>
    private void PurgeQuotes()
    {
      try
      {
        var retentionDays = RfqSettings.OrderRetentionDays <= 0 ? 1 : RfqSettings.OrderRetentionDays;
        var dateForConversion = DateTimeProvider.Current.Now.Subtract(TimeSpan.FromDays(retentionDays));
        var quoteStatuses = new[] {
          "QuoteCreated",
          "QuoteProposed",
          "QuoteRejected",
          "QuoteRequested"
        };
        // C# && binds tighter than ||, so the filter reads: Type is Quote and (expired with a
        // listed status, or no expiry with an old order date).
        UnitOfWork.GetRepository<CustomerOrder>().BatchDelete(o => o.Type == "Quote" && (o.QuoteExpirationDate < dateForConversion && quoteStatuses.Contains(o.Status) || o.QuoteExpirationDate == null && o.OrderDate < dateForConversion), 100, batchDeleteTimeoutSeconds);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Deleting quotes failed with: " + exception.Message);
        this.For().Error("Deleting quotes failed", exception, null, null);
      }
    }

    /// <summary>
    /// Purges punchout order request messages, order requests and sessions last modified before the
    /// cutoff (OrderRetentionDays, minimum 1), in that order and with the same cutoff.
    /// </summary>
    private void PurgePunchOut()
    {
      try
      {
        var retentionDays = PunchoutSettings.OrderRetentionDays <= 0 ? 1 : PunchoutSettings.OrderRetentionDays;
        var dateForConversion = DateTimeProvider.Current.Now.Subtract(TimeSpan.FromDays(retentionDays));
        UnitOfWork.GetRepository<PunchOutOrderRequestMessage>().BatchDelete(o => o.ModifiedOn < dateForConversion, 100, batchDeleteTimeoutSeconds);
        UnitOfWork.GetRepository<PunchOutOrderRequest>().BatchDelete(o => o.ModifiedOn < dateForConversion, 100, batchDeleteTimeoutSeconds);
        UnitOfWork.GetRepository<PunchOutSession>().BatchDelete(o => o.ModifiedOn < dateForConversion, 100, batchDeleteTimeoutSeconds);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Deleting punchout data failed with: " + exception.Message);
        this.For().Error("Deleting punchout data failed", exception, null, null);
      }
    }

    /// <summary>
    /// Retires one-time drop-ship ship-to customers in two statements, using the general settings'
    /// SavedOrderRetentionDays (minimum 1). First, old orders that point at a drop-ship customer
    /// are repointed to their own CustomerId. Then drop-ship customers created before the cutoff
    /// that no order references are deleted.
    /// </summary>
    private void PurgeOneTimeShipToAddresses()
    {
      try
      {
        var retentionDays = IntegrationGeneralSettings.SavedOrderRetentionDays <= 0 ? 1 : IntegrationGeneralSettings.SavedOrderRetentionDays;
        var dateForConversion = DateTimeProvider.Current.Now.Subtract(TimeSpan.FromDays(retentionDays));
        var updateParameters = new Collection<IDbDataParameter>
        {
          new SqlParameter("dateForConversion", dateForConversion)
        };
        // Must run before the delete, since repointing old orders is what leaves their drop-ship
        // customers unreferenced. Orders newer than the cutoff keep their ship-to, which shields
        // that customer from the delete.
        UnitOfWork.DataProvider.SqlExecuteNonQuery(!DbConnectionFactory.IsSqlServer ? "UPDATE CustomerOrder co SET ShipToId = co.CustomerId FROM Customer c WHERE co.ShipToId = c.Id AND c.IsDropShip = true AND co.OrderDate < @dateForConversion" : "\r\n                    UPDATE CustomerOrder\r\n                    SET ShipToId = CustomerId\r\n                    FROM CustomerOrder AS co\r\n                    INNER JOIN Customer AS c\r\n                    ON co.ShipToId = c.Id\r\n                    WHERE c.IsDropShip = 1 AND co.OrderDate < @dateForConversion", updateParameters, longBatchDeleteTimeoutSeconds);
        // A separate parameter object is built rather than reusing the first, since SqlClient
        // rejects a parameter that another command's collection already holds.
        var deleteParameters = new Collection<IDbDataParameter>
        {
          new SqlParameter("dateForConversion", dateForConversion)
        };
        // SQL Server finds unreferenced customers with a left join and co.Id IS NULL, PostgreSQL
        // with NOT EXISTS; both remove only drop-ship rows created before the cutoff.
        UnitOfWork.DataProvider.SqlExecuteNonQuery(!DbConnectionFactory.IsSqlServer ? "DELETE FROM Customer c WHERE c.IsDropShip = true AND c.CreatedOn < @dateForConversion AND NOT EXISTS (SELECT 1 FROM CustomerOrder co WHERE co.ShipToId = c.Id)" : "\r\n                    DELETE c FROM Customer c\r\n                    LEFT OUTER JOIN CustomerOrder co ON co.ShipToId = c.Id\r\n                    WHERE c.IsDropShip = 1 AND\tc.CreatedOn < @dateForConversion AND co.Id IS NULL", deleteParameters, longBatchDeleteTimeoutSeconds);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Deleting one time shipTo addresses failed with: " + exception.Message);
        this.For().Error("Deleting one time shipTo addresses failed", exception, null, null);
      }
    }

    /// <summary>
    /// Runs only when the TokenEx gateway is in use. Tokens on transactions older than one year
    /// that match no saved payment profile's CardIdentifier are deleted at the gateway. After that,
    /// Token1 is blanked on every transaction older than a year. If the gateway delete throws, the
    /// blanking is skipped and the same tokens are selected again on the next run.
    /// </summary>
    private void PurgeTokens()
    {
      try
      {
        if (!TokenExUtilities.UseTokenExGateway)
          return;
        // The cutoff is one calendar year before now, shared by the select and the update.
        var date = DateTimeProvider.Current.Now.AddYears(-1);
        var selectStatement = "SELECT cct.Token1\r\n                              FROM CreditCardTransaction cct\r\n                              LEFT OUTER JOIN UserPaymentProfile upp ON upp.CardIdentifier = cct.Token1\r\n                              WHERE cct.CreatedOn < @date AND cct.Token1 <> '' AND cct.Token1 IS NOT NULL AND upp.Id IS NULL";
        var selectParameters = new Collection<IDbDataParameter>
        {
          new SqlParameter("date", date)
        };
        var tokens = UnitOfWork.DataProvider.SqlQuery<string>(selectStatement, selectParameters);
        TokenExUtilities.DeleteTokens(tokens);
        // This blanks every token older than a year, including those still matched to a payment
        // profile; only the unmatched ones were sent to the gateway above.
        var updateStatement = "UPDATE CreditCardTransaction\r\n                              SET Token1 = ''\r\n                              FROM CreditCardTransaction cct\r\n                              WHERE cct.CreatedOn < @date AND cct.Token1 <> '' AND cct.Token1 IS NOT NULL";
        // PostgreSQL's UPDATE ... FROM joins the table to itself, which would blank every row: the WHERE alone picks them.
        if (!DbConnectionFactory.IsSqlServer)
          updateStatement = "UPDATE CreditCardTransaction SET Token1 = '' WHERE CreatedOn < @date AND Token1 <> '' AND Token1 IS NOT NULL";
        var updateParameters = new Collection<IDbDataParameter>
        {
          new SqlParameter("date", date)
        };
        // A fixed 90-second timeout, shorter than either of the class's timeouts.
        UnitOfWork.DataProvider.SqlExecuteNonQuery(updateStatement, updateParameters, 90);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Purging tokens failed with: " + exception.Message);
        this.For().Error("Purging tokens failed", exception, null, null);
      }
    }

    /// <summary>
    /// Deletes temporary pages created more than one day ago.
    /// </summary>
    private void PurgeTemporaryPages()
    {
      try
      {
        var yesterday = DateTimeProvider.Current.Now.AddDays(-1.0);
        UnitOfWork.GetRepository<PageTemporary>().BatchDelete(o => o.CreatedOn < yesterday, 100, batchDeleteTimeoutSeconds);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Deleting temporary pages failed with: " + exception.Message);
        this.For().Error("Deleting temporary pages failed", exception, null, null);
      }
    }

    /// <summary>
    /// Empties CacheState but passes over rows that other sessions hold locked: READPAST on SQL
    /// Server, and FOR UPDATE SKIP LOCKED on PostgreSQL, with the row id ctid tying the unlocked
    /// selection to the delete. Skipped rows remain until a later run.
    /// </summary>
    private void TruncateCacheState()
    {
      try
      {
        UnitOfWork.DataProvider.SqlExecuteNonQuery(!DbConnectionFactory.IsSqlServer ? "DELETE FROM CacheState WHERE ctid IN (SELECT ctid FROM CacheState FOR UPDATE SKIP LOCKED)" : "DELETE FROM CacheState WITH ( READPAST )", null, longBatchDeleteTimeoutSeconds);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Truncating table CacheState failed with: " + exception.Message);
        this.For().Error("Truncating table CacheState failed", exception, null, null);
      }
    }

    /// <summary>
    /// Rebuilds ProductTopSeller for each website when dynamic recommendations are on. For each
    /// site it overrides the widget settings to read that site's look-back months, then runs one
    /// SQL batch that replaces the site's rows. An exception for one site ends the loop, so later
    /// sites are not processed this run.
    /// </summary>
    private void PopulateProductTopSellers()
    {
      try
      {
        if (!WidgetsSettings.EnableDynamicRecommendations)
          return;
        // Only website ids are loaded, without tracking.
        var list = UnitOfWork.GetRepository<Website>().GetTableAsNoTracking().Select(_ => new { Id = _.Id }).ToList();
        foreach (var item in list)
        {
          // Makes WidgetsSettings answer for this website, so the next line reads its own
          // TopSellersLookbackMonths.
          WidgetsSettings.OverrideCurrentWebsite(item.Id);
          var lookBackMonths = WidgetsSettings.TopSellersLookbackMonths;
          // websiteId is sent as a string; the PostgreSQL text casts it with ::uuid.
          var collection = new Collection<IDbDataParameter> {
            new SqlParameter("lookBackMonths", lookBackMonths),
            new SqlParameter("websiteId", item.Id.ToString())
          };
          // The batch counts order lines per customer, product (style parent if set) and category
          // over the look-back months, for active, non-discontinued products. Seasonal products
          // get a Multiplier of look-back months over in-season months (12 months with 3 season
          // months gives 4.0); others get 1.0. Seasonal products flagged to be excluded when out
          // of season are dropped unless in season. Each scored row is then copied to its category
          // and up to ten ancestors, kept when OrderCount is at least 3 and CustomerCount above 1,
          // and the website's rows are replaced.
          var sqlStatement = "\r\n/** Get product counts with categories **/\r\nSELECT\r\n\t oh.CustomerNumber AS CustomerNumber\r\n\t,c.WebsiteId AS WebsiteId\r\n\t,ISNULL(p.StyleParentId, p.Id) AS ProductId\r\n\t,cp.CategoryId AS CategoryId\r\n\t,p.IsSeasonal AS IsSeasonal\r\n\t,COUNT(ohl.Id) AS OrderLineCount\r\n\t,CASE\r\n\t\tWHEN COUNT(ohl.Id) > 1 THEN 1\r\n\t\tELSE 0\r\n\t END AS MultiPurchase\r\n\t,@lookBackMonths AS MonthsBack\r\nINTO\r\n\t#TOPPRODUCTS\r\nFROM\r\n\tdbo.OrderHistoryLine ohl\r\n\tJOIN dbo.OrderHistory oh ON ohl.OrderHistoryId = oh.id\r\n\tJOIN dbo.Product p ON ohl.ProductERPNumber = p.ERPNumber AND (p.DeactivateOn >= GETDATE() OR p.DeactivateOn IS NULL)\r\n\tJOIN dbo.CategoryProduct cp ON p.Id = cp.ProductId\r\n\tJOIN dbo.Category c ON cp.CategoryId = c.Id\r\nWHERE\r\n\toh.OrderDate >= DATEADD(MONTH, -@lookBackMonths, GETDATE())\r\n\tAND p.IsDiscontinued = 0\r\n\tAND p.ExcludeFromRecommendations = 0\r\n\tAND c.WebsiteId = @websiteId\r\nGROUP BY\r\n\toh.CustomerNumber, c.WebsiteId, p.StyleParentId, p.Id, cp.CategoryId, p.IsSeasonal\r\n\r\n/** Get seasonal products **/\r\nSELECT\r\n\t Id AS ProductId\r\n\t,IsSeasonal AS IsSeasonal\r\n\t,ExcludeWhenOutOfSeason AS ExcludeWhenOutOfSeason\r\n\t,CASE\r\n\t\tWHEN MONTH(GETDATE()) = 1 AND SeasonalJanuary = 1 THEN 1\r\n\t\tWHEN MONTH(GETDATE()) = 2 AND SeasonalFebruary = 1 THEN 1\r\n\t\tWHEN MONTH(GETDATE()) = 3 AND SeasonalMarch = 1 THEN 1\r\n\t\tWHEN MONTH(GETDATE()) = 4 AND SeasonalApril = 1 THEN 1\r\n\t\tWHEN MONTH(GETDATE()) = 5 AND SeasonalMay = 1 THEN 1\r\n\t\tWHEN MONTH(GETDATE()) = 6 AND SeasonalJune = 1 THEN 1\r\n\t\tWHEN MONTH(GETDATE()) = 7 AND SeasonalJuly = 1 THEN 1\r\n\t\tWHEN MONTH(GETDATE()) = 8 AND SeasonalAugust = 1 THEN 1\r\n\t\tWHEN MONTH(GETDATE()) = 9 AND SeasonalSeptember = 1 THEN 1\r\n\t\tWHEN MONTH(GETDATE()) = 10 AND SeasonalOctober = 1 THEN 1\r\n\t\tWHEN MONTH(GETDATE()) = 11 AND SeasonalNovember = 1 THEN 1\r\n\t\tWHEN MONTH(GETDATE()) = 12 AND SeasonalDecember = 1 THEN 1\r\n\t\tELSE 0\r\n\t END AS InSeason\r\n\t,SUM(CAST(SeasonalJanuary AS int) + CAST(SeasonalFebruary AS int)\r\n\t\t+ CAST(SeasonalMarch AS int) + CAST(SeasonalApril AS int)\r\n\t\t+ CAST(SeasonalMay AS int) + CAST(SeasonalJune AS int)\r\n\t\t+ CAST(SeasonalJuly AS int) + CAST(SeasonalAugust AS int)\r\n\t\t+ CAST(SeasonalSeptember AS int) + CAST(SeasonalOctober AS int)\r\n\t\t+ CAST(SeasonalNovember AS int) + CAST(SeasonalDecember AS int)) AS SeasonCount\r\n\t,@lookBackMonths AS MonthsBack\r\nINTO\r\n\t#SEASONALPRODUCTS\r\nFROM\r\n\tdbo.Product\r\nWHERE\r\n\tIsSeasonal = 1\r\n\tAND ExcludeFromRecommendations = 0\r\nGROUP BY\r\n\tId, IsSeasonal, SeasonalJanuary, SeasonalFebruary, SeasonalMarch, SeasonalApril, SeasonalMay, SeasonalJune, SeasonalJuly,\r\n\tSeasonalAugust, SeasonalSeptember, SeasonalOctober, SeasonalNovember, SeasonalDecember, ExcludeWhenOutOfSeason\r\n\r\n/** Merge seasonal products with #TOPPRODUCTS table **/\r\nSELECT\r\n\t tp.WebsiteId AS WebsiteId\r\n\t,tp.ProductId AS ProductId\r\n\t,tp.CategoryId AS CategoryId\r\n\t,tp.CustomerNumber AS CustomerNumber\r\n\t,tp.OrderLineCount AS OrderLineCount\r\n\t,tp.MultiPurchase AS MultiPurchase\r\n\t,tp.IsSeasonal AS IsSeasonal\r\n\t,tp.MonthsBack AS MonthsBack\r\n\t,sp.InSeason AS InSeason\r\n\t,sp.ExcludeWhenOutOfSeason AS ExcludeWhenOutOfSeason\r\n\t,sp.SeasonCount AS SeasonCount\r\n\t,CASE\r\n\t\tWHEN sp.InSeason IS NULL THEN 1.0\r\n\t\tELSE CAST((CAST(sp.MonthsBack AS float))/(CAST(sp.SeasonCount AS float)) AS float)\r\n\t END AS Multiplier\r\nINTO\r\n\t#TOPPRODUCTSSEASONS\r\nFROM\r\n\t#TOPPRODUCTS tp\r\n\tLEFT JOIN #SEASONALPRODUCTS sp ON tp.ProductId = sp.ProductId\r\nWHERE\r\n    tp.IsSeasonal = 0 OR (sp.ExcludeWhenOutOfSeason = 0 OR sp.InSeason = 1)\r\n\r\nDROP TABLE #TOPPRODUCTS\r\nDROP TABLE #SEASONALPRODUCTS\r\n\r\n/** Calculate popularity of products **/\r\nSELECT\r\n\t tp.WebsiteId AS WebsiteId\r\n\t,tp.ProductId AS ProductId\r\n\t,tp.CategoryId AS CategoryId\r\n\t,(COUNT(DISTINCT tp.CustomerNumber)*tp.Multiplier) AS CustomerCount\r\n\t,(SUM(tp.OrderLineCount)* tp.Multiplier) AS OrderCount\r\n\t,CASE\r\n\t\tWHEN SUM(tp.MultiPurchase) > 0 THEN CAST((CAST((COUNT(DISTINCT tp.CustomerNumber)*tp.Multiplier) AS float)/CAST((tp.MonthsBack*30.5) AS float)) AS float)\r\n\t\tELSE 1\r\n\t END AS RepeatPurchaseRate\r\n\t,CAST((CAST((SUM(tp.OrderLineCount)*tp.Multiplier) AS float)/CAST((COUNT(DISTINCT tp.CustomerNumber)*tp.Multiplier) AS float)) AS float) AS PurchaseFrequency\r\n\t,CAST((CAST((tp.MonthsBack*30.5) AS float)/CAST((SUM(tp.OrderLineCount) * tp.Multiplier)as float)/CAST((COUNT(DISTINCT tp.CustomerNumber)*tp.Multiplier) AS float)) AS float) AS TimeBetweenPurchases\r\n\t,(CASE\r\n\t\tWHEN SUM(tp.MultiPurchase) > 0 THEN CAST((CAST((COUNT(DISTINCT tp.CustomerNumber)*tp.Multiplier) AS float)/CAST((tp.MonthsBack*30.5) AS float)) AS float)\r\n\t\tELSE 1\r\n\t END)/(CAST((CAST((tp.MonthsBack*30.5) AS float)/CAST((SUM(tp.OrderLineCount)*tp.Multiplier) AS float)/CAST((COUNT(DISTINCT tp.CustomerNumber)*tp.Multiplier) AS float)) AS float)) AS WeightedScore\r\n\t,tp.IsSeasonal AS IsSeasonal\r\nINTO\r\n\t#FINALTOPPRODUCTS\r\nFROM\r\n\t#TOPPRODUCTSSEASONS tp\r\nGROUP BY\r\n\ttp.WebsiteId, tp.ProductId, tp.CategoryId, tp.IsSeasonal, tp.Multiplier, tp.MonthsBack\r\nORDER BY\r\n\tWeightedScore DESC, CustomerCount DESC, OrderCount DESC\r\n\r\nDROP TABLE #TOPPRODUCTSSEASONS;\r\n\r\n/** Get all categories traversed up the tree **/\r\nWITH CategoryTree AS\r\n(\r\n\tSELECT\r\n\t\tc.UrlSegment, c.Id AS CategoryId, c.ParentId, 0 AS InverseDepth, c.Id AS LeafId\r\n\tFROM\r\n\t\tdbo.Category c\r\n\tUNION ALL\r\n\tSELECT\r\n\t\tc.UrlSegment, c.Id AS CategoryId, c.ParentId, CategoryTree.InverseDepth + 1 AS InverseDepth, CategoryTree.LeafId\r\n\tFROM\r\n\t\tdbo.Category c\r\n\t\tINNER JOIN CategoryTree ON c.Id = CategoryTree.ParentId AND CategoryTree.InverseDepth < 10\r\n)\r\nSELECT\r\n\t*\r\nINTO\r\n\t#CATEGORIESTRAVERSE\r\nFROM\r\n\tCategoryTree\r\n\r\n/** Merging traversed categories with #FINALTOPPRODUCTS **/\r\nSELECT\r\n\t fp.WebsiteId AS WebsiteId\r\n\t,fp.ProductId AS ProductId\r\n\t,ct.CategoryId AS CategoryId\r\n\t,fp.CustomerCount AS CustomerCount\r\n\t,fp.OrderCount AS OrderCount\r\n\t,fp.RepeatPurchaseRate AS RepeatPurchaseRate\r\n\t,fp.PurchaseFrequency AS PurchaseFrequency\r\n\t,fp.TimeBetweenPurchases AS TimeBetweenPurchases\r\n\t,fp.WeightedScore AS WeightedScore\r\n\t,fp.IsSeasonal AS IsSeasonal\r\n\t,GETDATE() AS CreatedOn\r\n\t,'proc' AS CreatedBy\r\n\t,GETDATE() AS ModifiedOn\r\n\t,'proc' AS ModifiedBy\r\nINTO\r\n\t#TEMPTOPPRODUCTS\r\nFROM\r\n\t#FINALTOPPRODUCTS fp\r\n\tJOIN #CATEGORIESTRAVERSE ct ON fp.CategoryId = ct.LeafId\r\nWHERE\r\n\tfp.OrderCount >= 3\r\n\tAND fp.CustomerCount > 1 /* should these be future admin console variables? */\r\n\r\nDROP TABLE #CATEGORIESTRAVERSE\r\nDROP TABLE #FINALTOPPRODUCTS\r\n\r\n/** Final insert **/\r\n--Not possible to use a MERGE here because ProductTopSeller doesn't have a useful primary or natural key.\r\nDELETE FROM dbo.ProductTopSeller WHERE WebsiteId = @websiteId;\r\n\r\nINSERT INTO dbo.ProductTopSeller (WebsiteId, ProductId, CategoryId, CustomerCount, OrderCount, RepeatPurchaseRate, PurchaseFrequency, TimeBetweenPurchases, WeightedScore, IsSeasonal, CreatedOn, CreatedBy, ModifiedOn, ModifiedBy)\r\nSELECT\r\n\t*\r\nFROM\r\n\t#TEMPTOPPRODUCTS\r\n\r\nDROP TABLE #TEMPTOPPRODUCTS\r\n";
          // A worked score with multiplier 1, six months (183 days), 4 customers and 10 lines
          // including a multi-purchase: RepeatPurchaseRate is 4/183 ≈ 0.0219, PurchaseFrequency is
          // 10/4 = 2.5, TimeBetweenPurchases is 183/10/4 = 4.575, and WeightedScore is
          // 0.0219/4.575 ≈ 0.0048. Without any multi-purchase, RepeatPurchaseRate is 1.
          UnitOfWork.DataProvider.SqlExecuteNonQuery(DbConnectionFactory.IsSqlServer ? sqlStatement : TopSellersPostgreSql, collection, longBatchDeleteTimeoutSeconds);
        }
      }
      catch (Exception exception)
      {
        JobLogger.Error("Populating ProductTopSellers failed with: " + exception.Message);
        this.For().Error("Populating ProductTopSellers failed", exception, null, null);
      }
      finally
      {
        // Runs on every exit, including the early return when recommendations are off, so no
        // website override outlives this step.
        WidgetsSettings.OverrideCurrentWebsite(null);
      }
    }

    /// <summary>
    /// SQL Server's top sellers batch in one PostgreSQL statement, its temporary tables as common table expressions. This
    /// program's Product has no seasonal or ExcludeFromRecommendations columns: every product counts once (Multiplier
    /// 1.0) and none is excluded.
    /// </summary>
    private const string TopSellersPostgreSql = """
      DELETE FROM ProductTopSeller WHERE WebsiteId = @websiteId::uuid;
      WITH RECURSIVE TopProducts AS (
          SELECT oh.CustomerNumber, c.WebsiteId, COALESCE(p.StyleParentId, p.Id) AS ProductId, cp.CategoryId, COUNT(ohl.Id) AS OrderLineCount,
              CASE WHEN COUNT(ohl.Id) > 1 THEN 1 ELSE 0 END AS MultiPurchase
          FROM OrderHistoryLine ohl
          JOIN OrderHistory oh ON ohl.OrderHistoryId = oh.Id
          JOIN Product p ON ohl.ProductERPNumber = p.ERPNumber AND (p.DeactivateOn >= now() OR p.DeactivateOn IS NULL)
          JOIN CategoryProduct cp ON p.Id = cp.ProductId
          JOIN Category c ON cp.CategoryId = c.Id
          WHERE oh.OrderDate >= LOCALTIMESTAMP - make_interval(months => @lookBackMonths) AND p.IsDiscontinued = false AND c.WebsiteId = @websiteId::uuid
          GROUP BY oh.CustomerNumber, c.WebsiteId, p.StyleParentId, p.Id, cp.CategoryId),
      Counts AS (
          SELECT WebsiteId, ProductId, CategoryId, COUNT(DISTINCT CustomerNumber) AS CustomerCount, SUM(OrderLineCount) AS OrderCount,
              SUM(MultiPurchase) AS MultiPurchases, @lookBackMonths * 30.5 AS Days
          FROM TopProducts
          GROUP BY WebsiteId, ProductId, CategoryId),
      FinalTopProducts AS (
          SELECT WebsiteId, ProductId, CategoryId, CustomerCount, OrderCount,
              CASE WHEN MultiPurchases > 0 THEN CustomerCount::float8 / Days ELSE 1 END AS RepeatPurchaseRate,
              OrderCount::float8 / CustomerCount AS PurchaseFrequency,
              Days::float8 / OrderCount / CustomerCount AS TimeBetweenPurchases
          FROM Counts),
      CategoryTree AS (
          SELECT c.Id AS CategoryId, c.ParentId, 0 AS InverseDepth, c.Id AS LeafId FROM Category c
          UNION ALL
          SELECT c.Id, c.ParentId, CategoryTree.InverseDepth + 1, CategoryTree.LeafId
          FROM Category c JOIN CategoryTree ON c.Id = CategoryTree.ParentId AND CategoryTree.InverseDepth < 10)
      INSERT INTO ProductTopSeller (WebsiteId, ProductId, CategoryId, CustomerCount, OrderCount, RepeatPurchaseRate, PurchaseFrequency, TimeBetweenPurchases, WeightedScore, IsSeasonal, CreatedOn, CreatedBy, ModifiedOn, ModifiedBy)
      SELECT fp.WebsiteId, fp.ProductId, ct.CategoryId, fp.CustomerCount, fp.OrderCount, fp.RepeatPurchaseRate, fp.PurchaseFrequency, fp.TimeBetweenPurchases,
          fp.RepeatPurchaseRate / fp.TimeBetweenPurchases, false, now(), 'proc', now(), 'proc'
      FROM FinalTopProducts fp
      JOIN CategoryTree ct ON fp.CategoryId = ct.LeafId
      WHERE fp.OrderCount >= 3 AND fp.CustomerCount > 1
      """;

    /// <summary>
    /// Rebuilds ProductAlsoPurchasedWith in memory. For every active product it finds the other
    /// products bought in the same recent orders, counting distinct customers and shared orders for
    /// each. It keeps the top matchLimit recommendable peers and bulk-uploads them to a temporary
    /// table. Then it deletes, updates and inserts rows until the real table matches the upload.
    /// </summary>
    private void PopulateProductAlsoPurchasedWiths()
    {
      try
      {
        if (!WidgetsSettings.EnableDynamicRecommendations)
          return;

        var lookBackMonths = WidgetsSettings.CustomersAlsoPurchasedLookbackMonths;

        var stopwatch = Stopwatch.StartNew();
        JobLogger.Info("Querying database for data to populate ProductAlsoPurchasedWith.");

        // This step uses a connection of its own: the temporary table created below belongs to
        // this session, so every later command reuses this connection and command.
        using var connection = DbConnectionFactory.Create(ConnectionStringProvider.ConnectionString);
        using var command = connection.CreateCommand();
        // One hour for each command run on this connection.
        command.CommandTimeout = 3600;
        connection.Open();

        // Four result sets, read below in this order. Product ids are folded to StyleParentId when
        // set, so variants count as their parent; the fourth query's order filter repeats the
        // third's.
        command.CommandText = """
          select ISNULL(StyleParentId, Id)
          from Product
          where (DeactivateOn >= GETDATE() OR DeactivateOn IS NULL) AND IsDiscontinued = 0;

          select ISNULL(StyleParentId, Id)
          from Product
          where (DeactivateOn >= GETDATE() OR DeactivateOn IS NULL) AND ExcludeFromRecommendations = 0

          select
              Id,
              CustomerNumber
          from dbo.OrderHistory
          where OrderDate >= DATEADD(month, -@lookBackMonths, GETDATE());

          select
              ohl.OrderHistoryId,
              ISNULL(p.StyleParentId, p.Id)
          from dbo.OrderHistoryLine ohl
          join dbo.Product p on ohl.ProductERPNumber = p.ERPNumber
          where ohl.OrderHistoryId in ( select Id from dbo.OrderHistory where OrderDate >= DATEADD(month, -@lookBackMonths, GETDATE()));
          """;
        // PostgreSQL: the same four reads; this program's Product has no ExcludeFromRecommendations, so every active
        // product is recommendable.
        if (!DbConnectionFactory.IsSqlServer)
          command.CommandText = """
            select coalesce(StyleParentId, Id) from Product where (DeactivateOn >= now() or DeactivateOn is null) and IsDiscontinued = false;
            select coalesce(StyleParentId, Id) from Product where (DeactivateOn >= now() or DeactivateOn is null);
            select Id, CustomerNumber from OrderHistory where OrderDate >= localtimestamp - make_interval(months => @lookBackMonths);
            select ohl.OrderHistoryId, coalesce(p.StyleParentId, p.Id)
            from OrderHistoryLine ohl
            join Product p on ohl.ProductERPNumber = p.ERPNumber
            where ohl.OrderHistoryId in (select Id from OrderHistory where OrderDate >= localtimestamp - make_interval(months => @lookBackMonths));
            """;
        // Added after the text is chosen and cleared once the reader is done; it is added again
        // before the set-based steps that use it.
        DbConnectionFactory.AddParameter(command, "lookBackMonths", lookBackMonths);

        HashSet<Guid> activeProductIds, recommendableProductsIds;

        Dictionary<Guid, Customer> customerNumberByOrderId;
        Dictionary<Guid, Guid[]> productsByOrderId;

        using (var reader = command.ExecuteReader())
        {
          // Pools customer numbers: each trimmed, lower-cased number is stored once, and each
          // Customer is built from the value GetOrAdd returns for it.
          var customerNumbers = new Dictionary<string, string>();

          // Parents of active, non-discontinued products; only these receive recommendations.
          activeProductIds = reader.EnumerateResults().Select(o => o.GetGuid(0)).ToHashSet();
          reader.NextResult();

          // Parents of active products allowed as recommendations; only these may appear as
          // matches.
          recommendableProductsIds = reader.EnumerateResults().Select(o => o.GetGuid(0)).ToHashSet();
          reader.NextResult();

          // Maps order id to customer. Numbers are trimmed and lower-cased, so ' ABC1 ' and 'abc1'
          // count as one customer.
          customerNumberByOrderId = reader.EnumerateResults().ToDictionary(
              o => o.GetGuid(0),
              o => new Customer(customerNumbers.GetOrAdd(o.GetString(1).Trim().ToLowerInvariant())));
          reader.NextResult();

          // Maps order id to its distinct product ids; Distinct stops an order with two lines of
          // one product from counting a pair twice.
          productsByOrderId = reader.EnumerateResults().Select(o => (o.GetGuid(0), o.GetGuid(1))).ToArray().GroupBy(o => o.Item1, o => o.Item2).ToDictionary(o => o.Key, o => o.ToArray().Distinct().ToArray());
          command.Parameters.Clear();
        }

        GC.Collect();
        JobLogger.Info($"Queries finished after {stopwatch.Elapsed.TotalSeconds:0.000} seconds.");
        stopwatch.Restart();

        // One dictionary is reused for each product in turn: it is cleared when the product starts
        // and filled with that product's peers.
        var peerProductDataByProductId = new Dictionary<Guid, PeerProductData>();
        // The pool is sized to the number of distinct products across all orders. A product has at
        // most that many peers minus itself, so index Count stays inside the array, and slots are
        // reused across products.
        var peerProductDataPool = new PeerProductData[productsByOrderId.SelectMany(o => o.Value).Distinct().Count()];
        var matchLimit = WidgetsSettings.CustomersAlsoPurchasedMatchLimit;

        // Lazy: nothing here runs until BulkUpload enumerates rows, so the pairing time falls
        // inside the upload's logged time. It inverts productsByOrderId into product-to-orders and
        // keeps only active products.
        var rows = productsByOrderId
          .SelectMany(kv => kv.Value.Select(o => (o, kv.Key)))
          .GroupBy(o => o.Item1, o => o.Item2)
          .Where(o => activeProductIds.Contains(o.Key))
          .SelectMany(kv =>
          {
            var productId = kv.Key;
            peerProductDataByProductId.Clear();

            // Each order containing the product contributes every other product in that order as a
            // peer.
            foreach (var orderId in kv)
            {
              foreach (var peerProductId in productsByOrderId[orderId])
              {
                if (peerProductId == productId)
                  continue;

                if (!peerProductDataByProductId.TryGetValue(peerProductId, out var peerProductData))
                {
                  // New peers take pool slots 0, 1, 2 and so on in the order first seen; a slot
                  // left over from an earlier product is cleared, otherwise a new one is
                  // allocated.
                  var i = peerProductDataByProductId.Count;
                  peerProductData = peerProductDataPool[i];

                  if (peerProductData is not null)
                    peerProductData.Clear();
                  else
                    peerProductData = peerProductDataPool[i] = new();

                  peerProductDataByProductId[peerProductId] = peerProductData;
                }

                // The set keeps customers distinct, so Count is distinct customers, while
                // OrderCount counts each shared order once.
                peerProductData.Add(customerNumberByOrderId[orderId]);
                peerProductData.OrderCount++;
              }
            }

            // Ranks peers by (distinct customers / look-back months) × 30.5 × shared orders: 4
            // customers, 6 months and 10 orders give 4/6 × 30.5 × 10 ≈ 203.3. Rows are projected
            // while the dictionary still holds this product's peers, because SelectMany drains
            // each inner sequence before calling the selector for the next product.
            return peerProductDataByProductId
              .Where(o => recommendableProductsIds.Contains(o.Key))
              .OrderByDescending(o => ((double)o.Value.Count / lookBackMonths) * 30.5 * o.Value.OrderCount)
              .Take(matchLimit)
              .Select(o => new object[] { productId, o.Key, o.Value.Count, o.Value.OrderCount });
          });

        stopwatch.Restart();
        JobLogger.Info("Building and streaming data to SQL Server.");

        // Staging table for the upload; SQL Server's # table is private to this session.
        command.CommandText = """
          create table #ProductAlsoPurchasedWith (
              ProductId uniqueidentifier not null,
              MatchProductId uniqueidentifier not null,
              CustomerCount int not null,
              ProductCombinationCount int not null,
          );
          """;
        // PostgreSQL's temporary table takes another name, so that it hides no table of the schema.
        var uploadTable = DbConnectionFactory.IsSqlServer ? "#ProductAlsoPurchasedWith" : "ProductAlsoPurchasedWithSource";
        if (!DbConnectionFactory.IsSqlServer)
          command.CommandText = "create temporary table ProductAlsoPurchasedWithSource (ProductId uuid not null, MatchProductId uuid not null, CustomerCount int not null, ProductCombinationCount int not null)";
        command.ExecuteNonQuery();

        // Column names follow the object[] order built above: product, peer, distinct customers,
        // shared orders. Returns the number of rows sent.
        var count = connection.BulkUpload(uploadTable, rows, [
              "ProductId",
            "MatchProductId",
            "CustomerCount",
            "ProductCombinationCount"
            ]);

        JobLogger.Info($"Data delivery complete. {count} records sent in {stopwatch.Elapsed.TotalSeconds:0.000} seconds.");
        stopwatch.Restart();

        JobLogger.Info("Indexing uploaded data.");
        // Unique on the pair, since each product's dictionary holds one entry per peer, so no pair
        // repeats; the ordering serves the merge joins below.
        command.CommandText = """
          create unique clustered index [ProductId, MatchProductId]
          on #ProductAlsoPurchasedWith ( ProductId, MatchProductId )
          """;
        if (!DbConnectionFactory.IsSqlServer)
          command.CommandText = "create unique index on ProductAlsoPurchasedWithSource (ProductId, MatchProductId)";
        command.ExecuteNonQuery();

        JobLogger.Info($"Uploaded data indexed after {stopwatch.Elapsed.TotalSeconds:0.000} seconds.");

        // The parameter is restored for the three steps that compute rates from look-back months.
        DbConnectionFactory.AddParameter(command, "lookBackMonths", lookBackMonths);

        stopwatch.Restart();
        // Deletes target pairs missing from the upload, a million rows per pass with a one-second
        // pause between passes. The loop stops after the first pass that deletes nothing, and the
        // batch returns the total. Read uncommitted keeps the scans from taking shared locks.
        command.CommandText = """
          set nocount on;
          set transaction isolation level read uncommitted;
          declare @continue bit = 1, @affected bigint = 0;

          while @continue = 1
          begin
              delete top (1000000)
              from dbo.ProductAlsoPurchasedWith
              from dbo.ProductAlsoPurchasedWith destination
              left merge join #ProductAlsoPurchasedWith source on source.ProductId = destination.ProductId
                  and source.MatchProductId = destination.MatchProductId
              where source.ProductId is null

              select @affected = @affected + @@ROWCOUNT, @continue = case @@ROWCOUNT when 0 then 0 else 1 end;

              waitfor delay '00:00:01'; -- Give the server a moment to catch up with other tasks between batches.
          end

          select @affected;
          """;
        // PostgreSQL: each of the three steps in one statement, its count of rows the answer.
        if (!DbConnectionFactory.IsSqlServer)
          command.CommandText = """
            with deleted as (
                delete from dbo.ProductAlsoPurchasedWith destination
                where not exists (select 1 from ProductAlsoPurchasedWithSource source
                    where source.ProductId = destination.ProductId and source.MatchProductId = destination.MatchProductId)
                returning 1)
            select count(*) from deleted
            """;

        JobLogger.Info("Deleting excess data.");
        // On SQL Server the batch selects a bigint, and PostgreSQL's count(*) is a bigint, so both
        // unbox to long.
        var rowCount = (long)command.ExecuteScalar()!;

        JobLogger.Info($"Data removal complete. {rowCount} records deleted in {stopwatch.Elapsed.TotalSeconds:0.000} seconds.");
        stopwatch.Restart();

        // Updates pairs whose counts differ or whose rates move by more than 0.01. An updated row
        // then matches its source, so the next pass skips it and the loop ends. RepeatPurchaseRate
        // is customers / (months × 30.5): 3 customers over 6 months gives 3/183 ≈ 0.0164, and with
        // 5 shared orders WeightedScore ≈ 0.082.
        command.CommandText = """
          set nocount on;
          set transaction isolation level read uncommitted;
          declare @continue bit = 1, @affected bigint = 0;

          while @continue = 1
          begin
              update top (1000000) dbo.ProductAlsoPurchasedWith
              set CustomerCount = source.CustomerCount
                  ,ProductCombinationCount = source.ProductCombinationCount
                  ,RepeatPurchaseRate = source.RepeatPurchaseRate
                  ,WeightedScore = source.WeightedScore
                  ,ModifiedOn = GETDATE()
                  ,ModifiedBy = 'proc'
              from dbo.ProductAlsoPurchasedWith destination
              inner merge join (
                  select
                      *
                      ,(CAST(CustomerCount AS float)/(@lookBackMonths*30.5)) AS RepeatPurchaseRate
                      ,(CAST(CustomerCount AS float)/(@lookBackMonths*30.5))*ProductCombinationCount AS WeightedScore
                  from #ProductAlsoPurchasedWith) source on source.ProductId = destination.ProductId
                      and source.MatchProductId = destination.MatchProductId
                      and (
                          source.CustomerCount <> destination.CustomerCount
                          or source.ProductCombinationCount <> destination.ProductCombinationCount
                          -- Save writes by not updating for tiny RepeatPurchaseRate/WeightedScore changes.
                          or ABS(source.RepeatPurchaseRate-destination.RepeatPurchaseRate) > 0.01
                          or ABS(source.WeightedScore-destination.WeightedScore) > 0.01)

              select @affected = @affected + @@ROWCOUNT, @continue = case @@ROWCOUNT when 0 then 0 else 1 end;

              waitfor delay '00:00:01'; -- Give the server a moment to catch up with other tasks between batches.
          end

          select @affected;
          """;
        if (!DbConnectionFactory.IsSqlServer)
          command.CommandText = """
            with source as (
                select *, CustomerCount::float8 / (@lookBackMonths * 30.5) as RepeatPurchaseRate,
                    CustomerCount::float8 / (@lookBackMonths * 30.5) * ProductCombinationCount as WeightedScore
                from ProductAlsoPurchasedWithSource),
            updated as (
                update dbo.ProductAlsoPurchasedWith destination
                set CustomerCount = source.CustomerCount, ProductCombinationCount = source.ProductCombinationCount,
                    RepeatPurchaseRate = source.RepeatPurchaseRate, WeightedScore = source.WeightedScore, ModifiedOn = now(), ModifiedBy = 'proc'
                from source
                where source.ProductId = destination.ProductId and source.MatchProductId = destination.MatchProductId
                    and (source.CustomerCount <> destination.CustomerCount
                        or source.ProductCombinationCount <> destination.ProductCombinationCount
                        or abs(source.RepeatPurchaseRate - destination.RepeatPurchaseRate) > 0.01
                        or abs(source.WeightedScore - destination.WeightedScore) > 0.01)
                returning 1)
            select count(*) from updated
            """;

        JobLogger.Info("Updating existing data.");
        rowCount = (long)command.ExecuteScalar()!;

        JobLogger.Info($"Data update complete. {rowCount} records updated in {stopwatch.Elapsed.TotalSeconds:0.000} seconds.");
        stopwatch.Restart();

        // Inserts pairs not yet in the target, using the same rate formulas. Rows inserted in one
        // pass exist in the next, so the loop ends; running last means the delete and update steps
        // never see these new rows.
        command.CommandText = """
          set nocount on;
          set transaction isolation level read uncommitted;
          declare @continue bit = 1, @affected bigint = 0;

          while @continue = 1
          begin
              insert dbo.ProductAlsoPurchasedWith
              (ProductId, MatchProductId, CustomerCount, ProductCombinationCount, RepeatPurchaseRate, WeightedScore, CreatedBy, ModifiedBy)
              select top 1000000
                  source.*,
                  (CAST(source.CustomerCount AS float)/(@lookBackMonths*30.5)),
                  (CAST(source.CustomerCount AS float)/(@lookBackMonths*30.5))*source.ProductCombinationCount,
                  'proc',
                  'proc'
              from #ProductAlsoPurchasedWith source
              left merge join dbo.ProductAlsoPurchasedWith destination on destination.ProductId = source.ProductId
                  and destination.MatchProductId = source.MatchProductId
              where destination.ProductId is null;

              select @affected = @affected + @@ROWCOUNT, @continue = case @@ROWCOUNT when 0 then 0 else 1 end;

              waitfor delay '00:00:01'; -- Give the server a moment to catch up with other tasks between batches.
          end

          select @affected;
          """;
        if (!DbConnectionFactory.IsSqlServer)
          command.CommandText = """
            with inserted as (
                insert into dbo.ProductAlsoPurchasedWith
                (ProductId, MatchProductId, CustomerCount, ProductCombinationCount, RepeatPurchaseRate, WeightedScore, CreatedBy, ModifiedBy)
                select source.*,
                    source.CustomerCount::float8 / (@lookBackMonths * 30.5),
                    source.CustomerCount::float8 / (@lookBackMonths * 30.5) * source.ProductCombinationCount,
                    'proc',
                    'proc'
                from ProductAlsoPurchasedWithSource source
                where not exists (select 1 from dbo.ProductAlsoPurchasedWith destination
                    where destination.ProductId = source.ProductId and destination.MatchProductId = source.MatchProductId)
                returning 1)
            select count(*) from inserted
            """;

        JobLogger.Info("Adding new data.");
        rowCount = (long)command.ExecuteScalar()!;

        JobLogger.Info($"Data addition complete. {rowCount} records added in {stopwatch.Elapsed.TotalSeconds:0.000} seconds.");
      }
      catch (Exception exception)
      {
        // Logs the whole exception, stack included, where the other steps log only the message.
        JobLogger.Error("Populating ProductAlsoPurchasedWiths failed with: " + exception);
        this.For().Error("Populating ProductAlsoPurchasedWiths failed", exception, null, null);
      }
    }

    /// <summary>
    /// Wraps a customer number as a set element. Equals compares string references rather than
    /// contents, so two values are equal only when they hold the same string instance, as values
    /// built from one customerNumbers entry do.
    /// </summary>
    private readonly struct Customer(string number) : IEquatable<Customer>
    {
      public readonly string Number = number;
      public override string ToString() => Number;
      public bool Equals(Customer other) => (object)this.Number == other.Number;
      public override int GetHashCode() => this.Number.GetHashCode();
      /// <summary>
      /// Casts without a type check, so comparing with an object of another type throws.
      /// </summary>
      public override bool Equals(object obj) => Equals((Customer)obj);
    }

    /// <summary>
    /// Holds the distinct customers for one peer product, plus OrderCount, the number of orders
    /// that peer shared with the current product.
    /// </summary>
    private sealed class PeerProductData : HashSet<Customer>
    {
      public int OrderCount;

      /// <summary>
      /// Hides HashSet.Clear rather than overriding it, so OrderCount is reset only when the call
      /// goes through a PeerProductData reference, as the pool code does.
      /// </summary>
      public new void Clear()
      {
        base.Clear();
        this.OrderCount = 0;
      }
    }

    /// <summary>
    /// Adds a Product search boost row for each attribute type that has values assigned to products
    /// and no row yet. The query is 'Field_attributes.' plus the name with its first letter
    /// lowered, so 'Color' becomes 'Field_attributes.color'. INSERT ... SELECT matches columns by
    /// position, so the select's aliases need not match the insert list.
    /// </summary>
    private void PopulateMissingSearchBoostProductAttributes()
    {
      try
      {
        var sqlStatement = @"
INSERT INTO [search].[SearchBoost]
    ([EntityType], [Query], [Value], [Description], [DefaultValue], [IsQueryingRequired], [IsQueryable], [QueryDisplayName])
SELECT *
FROM (SELECT [EntityType] = 'Product',
        [Query] = 'Field_attributes.' + LOWER(SUBSTRING([Name], 1, 1)) + SUBSTRING([Name], 2, LEN([Name]) - 1),
        [Value] = 1.0,
        [Description] = '',
        [DefaultValue] = 1.0,
        [IsQueryableRequired] = 0,
        [IsQueryable] = 0,
        [QueryDisplayName] = 'Attribute: ' + [Name]
    FROM [dbo].[AttributeType]
    WHERE [Id] IN (
        SELECT distinct [AV].[AttributeTypeId]
        FROM [dbo].[ProductAttributeValue] [PAV]
        INNER JOIN [dbo].[AttributeValue] [AV]
        ON [AV].[Id] = [PAV].[AttributeValueId]
    )
) as [SearchBoostUpdates]
WHERE [SearchBoostUpdates].[Query] NOT IN (
    SELECT [Query]
    FROM [search].[SearchBoost]
    WHERE [EntityType] = 'Product'
)
";
        // PostgreSQL compares text with case, SQL Server's default collation without: the queries are compared in lower case.
        if (!DbConnectionFactory.IsSqlServer)
          sqlStatement = """
            INSERT INTO search.SearchBoost (EntityType, Query, Value, Description, DefaultValue, IsQueryingRequired, IsQueryable, QueryDisplayName)
            SELECT 'Product', Query, 1.0, '', 1.0, false, false, 'Attribute: ' || Name
            FROM (SELECT Name, 'Field_attributes.' || LOWER(SUBSTRING(Name, 1, 1)) || SUBSTRING(Name, 2) AS Query
                FROM AttributeType
                WHERE Id IN (SELECT DISTINCT av.AttributeTypeId FROM ProductAttributeValue pav JOIN AttributeValue av ON av.Id = pav.AttributeValueId)) SearchBoostUpdates
            WHERE LOWER(Query) NOT IN (SELECT LOWER(Query) FROM search.SearchBoost WHERE EntityType = 'Product')
            """;
        UnitOfWork.DataProvider.SqlExecuteNonQuery(sqlStatement, null);
      }
      catch (Exception exception)
      {
        JobLogger.Error("PopulateMissingSearchBoost Product Attributes failed with: " + exception.Message);
        this.For().Error("PopulateMissingSearchBoost Product Attributes failed", exception, null, null);
      }
    }

    /// <summary>
    /// Deletes Product boost rows starting 'Field_attributes' whose text from position 18, after
    /// the 17-character prefix and its dot, names no attribute type still assigned to a product;
    /// 'Field_attributes.color' yields 'color'. A case-insensitive collation lets 'color' match
    /// 'Color' on SQL Server, and the PostgreSQL text lowers both sides instead.
    /// </summary>
    private void RemoveNotUsedSearchBoostProductAttributes()
    {
      try
      {
        var sqlStatement = @"
DELETE FROM [search].[SearchBoost]
WHERE [Id] IN (
    SELECT [SB].[Id]
    FROM [search].[SearchBoost] as [SB]
    WHERE [EntityType] = 'Product' 
    AND [Query] LIKE 'Field_attributes%'
    AND SUBSTRING([Query], 18, LEN([Query])) NOT IN (
        SELECT distinct [AT].[Name]
        FROM [dbo].[ProductAttributeValue] [PAV]
        INNER JOIN [dbo].[AttributeValue] [AV]
        ON [AV].[Id] = [PAV].[AttributeValueId]
        INNER JOIN [dbo].[AttributeType] [AT]
        ON [AV].AttributeTypeId = [AT].[Id]
    )
)
";
        if (!DbConnectionFactory.IsSqlServer)
          sqlStatement = """
            DELETE FROM search.SearchBoost
            WHERE EntityType = 'Product' AND Query ILIKE 'Field_attributes%'
            AND LOWER(SUBSTRING(Query, 18)) NOT IN (
                SELECT DISTINCT LOWER(at.Name)
                FROM ProductAttributeValue pav
                JOIN AttributeValue av ON av.Id = pav.AttributeValueId
                JOIN AttributeType at ON av.AttributeTypeId = at.Id)
            """;
        UnitOfWork.DataProvider.SqlExecuteNonQuery(sqlStatement, null);
      }
      catch (Exception exception)
      {
        JobLogger.Error("Removing not used SearchBoost Product Attributes failed with: " + exception.Message);
        this.For().Error("Removing not used SearchBoost Product Attributes failed", exception, null, null);
      }
    }

    /// <summary>
    /// Revalidates foreign keys the database marks untrusted (on SQL Server, excluding NOT FOR
    /// REPLICATION keys) or not validated (on PostgreSQL). It connects with the admin connection
    /// string, and failures are logged as warnings rather than errors.
    /// </summary>
    private void FixUntrustedForeignKeys()
    {
      try
      {
#pragma warning disable Jalnotec0025
        using var connection = DbConnectionFactory.Create(PrivateConnectionStringProvider.Current.AdminConnectionString);
#pragma warning restore Jalnotec0025
        using var command = connection.CreateCommand();
        // PostgreSQL's untrusted foreign keys are those made NOT VALID; VALIDATE CONSTRAINT checks their rows.
        command.CommandText = !DbConnectionFactory.IsSqlServer
          ? "SELECT n.nspname, t.relname, c.conname FROM pg_constraint c JOIN pg_class t ON t.oid = c.conrelid JOIN pg_namespace n ON n.oid = t.relnamespace WHERE c.contype = 'f' AND NOT c.convalidated ORDER BY 1, 2, 3"
          : "SELECT s.name [Schema], o.name [Table], fk.name [Name]\r\nFROM sys.foreign_keys fk\r\nINNER JOIN sys.objects o on fk.parent_object_id = o.object_id\r\nINNER JOIN sys.schemas s on o.schema_id = s.schema_id\r\nWHERE fk.is_not_trusted = 1 AND fk.is_not_for_replication = 0\r\nORDER BY [Schema], [Table], [Name]";
        // Thirty minutes per statement, since validating a key checks every referencing row.
        command.CommandTimeout = (int)TimeSpan.FromMinutes(30).TotalSeconds;
        connection.Open();
        // Names are collected and the reader closed before any ALTER, because the same command and
        // connection run the ALTERs and cannot do so while a reader is open.
        var items = new List<(string Schema, string Table, string Name)>();
        using (var sqlDataReader = command.ExecuteReader())
        {
          while (sqlDataReader.Read())
            items.Add((sqlDataReader.GetString(0), sqlDataReader.GetString(1), sqlDataReader.GetString(2)));
        }
        foreach (var item in items)
        {
          // Each key gets its own try, so a key that fails is logged and the rest are still
          // attempted.
          try
          {
            // Identifiers are bracket-quoted with any ']' doubled, so 'a]b' becomes [a]]b]; WITH
            // CHECK CHECK CONSTRAINT checks the existing rows and, if they pass, marks the key
            // trusted.
            var sqlStatement = "ALTER TABLE [" + item.Schema.Replace("]", "]]") + "].[" + item.Table.Replace("]", "]]") + "] WITH CHECK CHECK CONSTRAINT [" + item.Name.Replace("]", "]]") + "]";
            if (!DbConnectionFactory.IsSqlServer)
              sqlStatement = "ALTER TABLE \"" + item.Schema.Replace("\"", "\"\"") + "\".\"" + item.Table.Replace("\"", "\"\"") + "\" VALIDATE CONSTRAINT \"" + item.Name.Replace("\"", "\"\"") + "\"";
            command.CommandText = sqlStatement;
            command.ExecuteNonQuery();

          }
          catch (Exception exception)
          {
            JobLogger.Warning("Fixing untrusted foreign key [" + item.Name + "] failed with: " + exception.Message);
            this.For().Warn("Fixing untrusted foreign key [" + item.Name + "] failed", exception, null);
          }
        }
      }
      catch (Exception exception)
      {
        JobLogger.Warning("Fixing untrusted foreign keys failed with: " + exception.Message);
        this.For().Warn("Fixing untrusted foreign keys failed", exception, null);
      }
    }

    /// <summary>
    /// Runs an embedded SQL script that removes orphaned custom property records, picking the
    /// resource by database type. A SqlException numbered -2, SqlClient's timeout number, is logged
    /// as information rather than as an error.
    /// </summary>
    private void CustomPropertyOrphanedRecordsCleanUp()
    {
      try
      {
        // On PostgreSQL the same clean-up is the script beside it.
        using var cleanupStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Jalnotec.Integration.WebService.Plugins.Postprocessor.DatabaseScripts.CustomPropertyOrphanedDataCleanUp" + (DbConnectionFactory.IsSqlServer ? ".sql" : ".PostgreSql.sql"));
        using var sr = new StreamReader(cleanupStream);
        using var conn = DbConnectionFactory.Create(ConnectionStringProvider.ConnectionString);
        using var sqlCommand = conn.CreateCommand();
        sqlCommand.CommandText = sr.ReadToEnd();
        sqlCommand.CommandTimeout = (int)(TimeSpan.FromMinutes(30)).TotalSeconds;

        this.JobLogger.Info("Cleaning up orphaned custom properties.");
        try
        {
          conn.Open();
          // Executes the whole script; the reader it returns is not read.
          sqlCommand.ExecuteReader();
          this.JobLogger.Info("Orphaned custom property cleanup completed successfully.");
        }
        catch (SqlException ex) when (ex.Number == -2)
        {
          this.JobLogger.Info("Orphaned custom property cleanup ran out of time and will resume the next time this job is run.");
        }
      }
      catch (Exception ex)
      {
        // Logs through JobLogger only, with the full exception text.
        JobLogger.Error("CustomProperty clean up failed with: " + ex.ToString());
      }
    }

    /// <summary>
    /// Empty, so nothing here interrupts a running Execute.
    /// </summary>
    public void Cancel()
    {
    }
  }
}
