/*
 * Decides which restriction groups apply to a customer and a product, and derives the product's
 * visibility from them. Execute evaluates a group's rule clauses against context objects. For
 * customers it also leaves bill-to and ship-to applicability flags in the per-request cache, which
 * Generate's customer pass and RefreshRestrictionGroup read right after each call. Validate either
 * reads the stored customer and product links or evaluates rules live, then picks a visibility by
 * group display type. Generate rebuilds those link tables in bulk under a named semaphore, using
 * session temp tables on one admin connection and then merging into the real tables;
 * RefreshRestrictionGroup patches the links of a single customer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using Jalnotec.Common.Extensions;
using Jalnotec.Common.Logging;
using Jalnotec.Common.Providers;
using Jalnotec.Core.Context;
using Jalnotec.Core.Exceptions;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Plugins.Caching;
using Jalnotec.Core.Plugins.RulesEngine;
using Jalnotec.Core.Plugins.Search;
using Jalnotec.Core.Providers;
using Jalnotec.Core.Utilities;
using Jalnotec.Data;
using Jalnotec.Data.Extensions;
using Jalnotec.Data.Repositories.Interfaces;
using Jalnotec.Plugins.RulesEngines.CriteriaTypes;

namespace Jalnotec.Plugins.RulesEngines
{
    using Jalnotec.Data.Entities;
    /// <summary>
    /// An instance carries state between calls: one unit of work, a criteria type cache and, during
    /// Generate, one open SQL connection that Dispose releases.
    /// </summary>
    public class RestrictionGroupRulesEngine : IRestrictionGroupRulesEngine
    {
        /// <summary>
        /// Taken once from the factory in the constructor and used by every query here, including
        /// the raw SQL in UpdateRestrictionGroupAffectedNumbers and RefreshRestrictionGroup.
        /// </summary>
        protected IUnitOfWork UnitOfWork;
        protected readonly IUnitOfWorkFactory UnitOfWorkFactory;
        protected readonly ICriteriaTypeFactory CriteriaTypeFactory;
        protected readonly ILockUtilities LockUtilities;
        protected readonly IPerRequestCacheManager PerRequestCacheManager;
        protected readonly IProductSearchProvider ProductSearchProvider;
        /// <summary>
        /// The # prefix makes these SQL Server local temp tables, visible only to the session that
        /// created them, so creating, bulk copying and merging must all go through the same
        /// connection field.
        /// </summary>
        private const string RestrictionGroupCustomerTemp = "#RestrictionGroupCustomerTemp";
        private const string RestrictionGroupProductTemp = "#RestrictionGroupProductTemp";
        /// <summary>
        /// Per-request cache keys through which Execute hands the bill-to and ship-to applicability
        /// of its last true customer evaluation to the callers that read them.
        /// </summary>
        private const string BillToCriteriaTypeKey = "BillToCriteriaTypeKey";
        private const string ShipToCriteriaTypeKey = "ShipToCriteriaTypeKey";
        /// <summary>
        /// Criteria type instances keyed by the clause's CriteriaType string, filled lazily by
        /// ValidateRule so each type is fetched from the factory once per engine instance.
        /// </summary>
        private readonly Dictionary<string, ICriteriaType> criteriaTypes;
        /// <summary>
        /// Opened by Generate on the admin connection string and closed by Dispose;
        /// ExecuteSqlAsAdmin and BulkCopyToDatabase need it open.
        /// </summary>
        private SqlConnection connection;

        public RestrictionGroupRulesEngine(IUnitOfWorkFactory unitOfWorkFactory, ICriteriaTypeFactory criteriaTypeFactory, ILockUtilities lockUtilities, IPerRequestCacheManager perRequestCacheManager, IProductSearchProvider productSearchProvider)
        {
            this.UnitOfWork = unitOfWorkFactory.GetUnitOfWork();
            this.UnitOfWorkFactory = unitOfWorkFactory;
            this.CriteriaTypeFactory = criteriaTypeFactory;
            this.LockUtilities = lockUtilities;
            this.PerRequestCacheManager = perRequestCacheManager;
            this.ProductSearchProvider = productSearchProvider;
            this.criteriaTypes = new Dictionary<string, ICriteriaType>();
        }

        /// <summary>
        /// Returns false for a missing manager or one with no clauses; otherwise true only when the
        /// combined clauses hold. Clauses are grouped by ExecutionGroup in ascending order and run
        /// in ExecutionOrder within a group. They are folded strictly left to right: each clause's
        /// Condition decides how the next one joins, with "And" meaning AND and any other value OR.
        /// A clause that throws counts as false after a warning is logged.
        /// </summary>
        public virtual bool Execute(RuleManager ruleManager, List<object> context)
        {
            if (ruleManager == null)
            {
                return false;
            }

            var ruleClauses = ruleManager.RuleClauses;
            if (!ruleManager.RuleClauses.Any())
            {
                return false;
            }

            bool isBillTo = false;
            bool isShipTo = false;
            // Customer mode applies only when every context object is a Customer entity, and an
            // empty context also counts. Only in this mode are bill-to and ship-to flags gathered
            // and cached.
            var isCustomer = context.All(o => o.GetType().GetEntityType() == typeof(Customer));
            // These start values matter only after the first clause and the first group; the first
            // result of each is taken as it is through the null checks below.
            var previousCondition = "And";
            var previousGroupCondition = "And";
            var rulesGroupedByExecutionGroup = ruleClauses.GroupBy(r => r.ExecutionGroup).OrderBy(r => r.Key);
            var customerItems = new List<RestrictionGroupCustomerInfo>();
            bool? isGroupValid = null;
            foreach (var executionGroup in rulesGroupedByExecutionGroup)
            {
                bool? isValid = null;
                var rules = executionGroup.OrderBy(r => r.ExecutionOrder);
                var inRangeRestrictionGroupCustomers = new List<RestrictionGroupCustomerInfo>();
                foreach (var ruleClause in rules)
                {
                    isBillTo = false;
                    isShipTo = false;
                    bool isRuleValid = false;
                    try
                    {
                        // A clause marks bill-to when its criteria type name contains BillTo, and
                        // ship-to when it contains ShipTo, ignoring case. An Object or
                        // CustomProperty clause whose criteria object is Customer marks both.
                        if (isCustomer)
                        {
                            isBillTo = ruleClause.CriteriaType.IndexOf("BillTo", StringComparison.InvariantCultureIgnoreCase) != -1;
                            isShipTo = ruleClause.CriteriaType.IndexOf("ShipTo", StringComparison.InvariantCultureIgnoreCase) != -1;
                            if (ruleClause.CriteriaType == "CustomProperty" || ruleClause.CriteriaType == "Object")
                            {
                                if (ruleClause.CriteriaObject == "Customer")
                                {
                                    isBillTo = isShipTo = true;
                                }
                            }
                        }

                        isRuleValid = this.ValidateRule(ruleClause, context);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.For(this).Warn(ex.Message, ex);
                    }

                    // Only clauses that held are recorded, so the list tells which kinds of
                    // criteria let the customer in.
                    if (isCustomer && isRuleValid)
                    {
                        inRangeRestrictionGroupCustomers.Add(new RestrictionGroupCustomerInfo(isBillTo, isShipTo));
                    }

                    // Worked fold: clauses A true with And, B false with Or, and C true give true,
                    // then true AND false = false, then false OR true = true. There is no
                    // precedence between And and Or.
                    if (isValid == null)
                    {
                        isValid = isRuleValid;
                    }
                    else if (previousCondition == "And")
                    {
                        isValid = isValid.Value && isRuleValid;
                        // Once an And makes the group false, the recorded matches are dropped
                        // because they no longer led to a passing result; a later passing Or
                        // clause can add fresh entries.
                        if (isCustomer && !isValid.Value)
                        {
                            inRangeRestrictionGroupCustomers.Clear();
                        }
                    }
                    else
                    {
                        isValid = isValid.Value || isRuleValid;
                    }

                    previousCondition = ruleClause.Condition;
                }

                // For a passing group, an empty list yields both flags true; otherwise each flag
                // is true if any recorded clause carried it. For example, entries (BillTo) and
                // (ShipTo) yield (true, true), and a single (BillTo) yields (true, false).
                if (isCustomer && isValid.GetValueOrDefault(true))
                {
                    customerItems.Add(new RestrictionGroupCustomerInfo(!inRangeRestrictionGroupCustomers.Any() || inRangeRestrictionGroupCustomers.Any(o => o.IsBillTo), !inRangeRestrictionGroupCustomers.Any() || inRangeRestrictionGroupCustomers.Any(o => o.IsShipTo)));
                }

                if (isGroupValid == null)
                {
                    isGroupValid = isValid;
                }
                else if (previousGroupCondition == "And")
                {
                    // An And that turns the overall result false drops the per-group flag entries
                    // gathered so far, mirroring the clause-level clear.
                    isGroupValid = isGroupValid.Value && isValid.Value;
                    if (isCustomer && !isGroupValid.Value)
                    {
                        customerItems.Clear();
                    }
                }
                else
                {
                    isGroupValid = isGroupValid.Value || isValid.Value;
                }

                // The join between this group and the next is the Condition of this group's last
                // clause.
                previousGroupCondition = previousCondition;
            }

            if (isCustomer)
            {
                // A null overall result counts as passing, with both flags true. When the result
                // is false nothing is written, so readers consult the flags only after a true
                // return, as RefreshRestrictionGroup and the customer temp table pass do.
                if (isGroupValid == null)
                {
                    this.PerRequestCacheManager.Add(BillToCriteriaTypeKey, true);
                    this.PerRequestCacheManager.Add(ShipToCriteriaTypeKey, true);
                }
                else
                {
                    if (isGroupValid.Value)
                    {
                        this.PerRequestCacheManager.Add(BillToCriteriaTypeKey, !customerItems.Any() || customerItems.Any(o => o.IsBillTo));
                        this.PerRequestCacheManager.Add(ShipToCriteriaTypeKey, !customerItems.Any() || customerItems.Any(o => o.IsShipTo));
                    }
                }
            }

            return isGroupValid == null || isGroupValid.Value;
        }

        /// <summary>
        /// Throws ArgumentException when the product, the customer or the customer's bill-to record
        /// is not found. Returns the product's default visibility, the groups that matched, and an
        /// actual visibility chosen by display-type precedence. With useIndexTables it reads the
        /// customer and product links written by Generate and RefreshRestrictionGroup; without it,
        /// it evaluates the groups' rules now.
        /// </summary>
        public ProductRestrictionsValidationResult Validate(Guid productId, Guid customerId, Guid websiteId, bool useIndexTables)
        {
            Product product = this.UnitOfWork.GetRepository<Product>().Get(productId);
            if (product == null)
            {
                throw new ArgumentException($"Product with Id = '{productId}' was not found.", nameof(productId));
            }

            IRepository<Customer> customerRepository = this.UnitOfWork.GetRepository<Customer>();

            Customer customer = customerRepository.Get(customerId);
            if (customer == null)
            {
                throw new ArgumentException($"Customer with Id = '{customerId}' was not found.", nameof(customerId));
            }

            // A customer that is not itself a bill-to is mapped to the bill-to record sharing its
            // CustomerNumber; the first such row is used.
            Customer billToCustomer = customer.IsBillTo ? customer :
                customerRepository.GetTable().FirstOrDefault(o => o.CustomerNumber == customer.CustomerNumber && o.IsBillTo);
            if (billToCustomer == null)
            {
                throw new ArgumentException($"Customer with Id = '{customerId}' did not have a bill to.", nameof(customerId));
            }

            var restrictionGroupRepository = this.UnitOfWork.GetTypedRepository<IRestrictionGroupRepository>();
            var restrictionGroups = restrictionGroupRepository.GetActiveRestrictionGroupsAsNoTracking(websiteId);

            RestrictionGroupDto[] matchedRestrictionGroups;
            if (useIndexTables)
            {
                // A stored link matches through the bill-to record when that row applies to
                // bill-to, or through the customer's own row when it applies to ship-to and the
                // customer is a ship-to. ShowOnly groups match on the customer alone; other
                // display types also need the product in the group's Products.
                matchedRestrictionGroups = restrictionGroups
                    .Where(o => o.RestrictionGroupCustomers.Any(p => p.CustomerId == billToCustomer.Id && p.ApplyWhenBillTo || p.CustomerId == customerId && p.ApplyWhenShipTo && customer.IsShipTo)
                        && (o.DisplayType == RestrictionGroupCustomerDisplayType.ShowOnly || o.Products.Any(p => p.Id == productId)))
                    .Select(o => new RestrictionGroupDto
                    {
                        Id = o.Id,
                        Name = o.Name,
                        Description = o.Description,
                        DisplayType = o.DisplayType,
                        HasProduct = o.Products.Any(p => p.Id == productId)
                    })
                    .ToArray();
            }
            else
            {
                // Live path: a group with an exception for this customer's own Id is skipped
                // entirely.
                var restrictionGroupsWithoutCustomerExceptions = restrictionGroups.Where(o => o.CustomerExceptions.All(p => p.Id != customerId));

                // Addition and exception membership is read once per group into an array, so the
                // rule evaluation below works on these rows.
                var restrictionGroupMatrixData = restrictionGroupsWithoutCustomerExceptions.Select(
                    o => new
                    {
                        o.Id,
                        HasCustomer = o.CustomerAdditions.Any(c => c.Id == customerId || c.Id == billToCustomer.Id),
                        HasProduct = o.ProductAdditions.Any(c => c.Id == productId),
                        HasProductException = o.ProductExceptions.Any(p => p.Id == productId),
                        o.CustomerRuleManager,
                        o.ProductRuleManager
                    })
                    .ToArray();

                // The customer belongs when it or its bill-to is an explicit addition, or when the
                // customer rule manager passes for the customer. The || short-circuit means rules
                // run only for groups without an addition.
                var restrictionGroupIdsForCustomer = restrictionGroupMatrixData
                        .Where(o => o.HasCustomer || this.Execute(o.CustomerRuleManager, new List<object> { customer }))
                        .Select(o => o.Id)
                        .ToHashSet();

                // The product side is considered only for groups the customer already matched, and
                // a product exception wins over both additions and rules.
                var restrictionGroupIdsForProduct = restrictionGroupMatrixData
                        .Where(o => !o.HasProductException && restrictionGroupIdsForCustomer.Contains(o.Id) && (o.HasProduct || this.Execute(o.ProductRuleManager, new List<object> { product })))
                        .Select(o => o.Id)
                        .ToHashSet();

                // Same display-type rule as the index path: ShowOnly groups match on the customer
                // alone, and HasProduct records whether the product is also in.
                matchedRestrictionGroups = restrictionGroups
                        .Where(o => restrictionGroupIdsForCustomer.Contains(o.Id) && (o.DisplayType == RestrictionGroupCustomerDisplayType.ShowOnly || restrictionGroupIdsForProduct.Contains(o.Id)))
                        .Select(o => new RestrictionGroupDto
                        {
                            Id = o.Id,
                            Name = o.Name,
                            Description = o.Description,
                            DisplayType = o.DisplayType,
                            HasProduct = restrictionGroupIdsForProduct.Contains(o.Id)
                        })
                        .ToArray();
            }

            var validationResult = new ProductRestrictionsValidationResult
            {
                DefaultVisibility = product.DefaultVisibility,
                ActualVisibility = product.DefaultVisibility
            };

            // With no matched group the product keeps its default visibility. On the index path,
            // the search provider's answer decides Show or Hide instead, after
            // SiteContext.AllowForAdmin is called.
            if (matchedRestrictionGroups.Length == 0)
            {
                if (useIndexTables)
                {
                    SiteContext.AllowForAdmin();
                    validationResult.ActualVisibility = this.ProductSearchProvider.IsProductVisible(productId, websiteId) ? RestrictionGroupCustomerDisplayType.Show : RestrictionGroupCustomerDisplayType.Hide;
                }

                return validationResult;
            }

            validationResult.MatchedRestrictionGroups.AddRange(matchedRestrictionGroups);
            // Precedence from here: ShowOnly groups lacking the product hide it unless another
            // ShowOnly group includes it; a ShowOnly group including it shows it; then any Hide
            // group hides it; then any Show group shows it. Example: a ShowOnly group without the
            // product plus a Hide group gives Hide, with only the ShowOnly group active. Adding a
            // ShowOnly group with the product gives Show, with both ShowOnly groups active.
            var showOnlyGroups = matchedRestrictionGroups.Where(o => o.DisplayType == RestrictionGroupCustomerDisplayType.ShowOnly).ToHashSet();

            var hasProductShowOnly = showOnlyGroups.Where(o => o.HasProduct).Select(o => o.Id).Any();

            var idsForProductShowOnly = showOnlyGroups.Where(o => !o.HasProduct).Select(o => o.Id).ToHashSet();

            // Marks the deciding groups Active and reorders the list so active groups come first,
            // keeping their relative order because OrderByDescending is a stable sort.
            Action<HashSet<Guid>> updateMatchedRestrictionGroupsActive = (ids) =>
            {
                foreach (var restrictionGroup in validationResult.MatchedRestrictionGroups.Where(o => ids.Contains(o.Id)))
                {
                    restrictionGroup.Active = true;
                }
                validationResult.MatchedRestrictionGroups =
                    validationResult.MatchedRestrictionGroups.OrderByDescending(o => o.Active).ToList();
            };

            if (idsForProductShowOnly.Any() && !hasProductShowOnly)
            {
                updateMatchedRestrictionGroupsActive(idsForProductShowOnly);
                validationResult.ActualVisibility = RestrictionGroupCustomerDisplayType.Hide;
                return validationResult;
            }


            if (hasProductShowOnly)
            {
                updateMatchedRestrictionGroupsActive(showOnlyGroups.Select(o => o.Id).ToHashSet());
                validationResult.ActualVisibility = RestrictionGroupCustomerDisplayType.Show;
                return validationResult;
            }

            var idsForHide = matchedRestrictionGroups.Where(o => o.DisplayType == RestrictionGroupCustomerDisplayType.Hide).Select(o => o.Id).ToHashSet();
            if (idsForHide.Any())
            {
                updateMatchedRestrictionGroupsActive(idsForHide);
                validationResult.ActualVisibility = RestrictionGroupCustomerDisplayType.Hide;
                return validationResult;
            }

            // When none of these display types is present, actual visibility stays at the product
            // default.
            var idsForShow = matchedRestrictionGroups.Where(o => o.DisplayType == RestrictionGroupCustomerDisplayType.Show).Select(o => o.Id).ToHashSet();
            if (idsForShow.Any())
            {
                updateMatchedRestrictionGroupsActive(idsForShow);
                validationResult.ActualVisibility = RestrictionGroupCustomerDisplayType.Show;
            }

            return validationResult;
        }

        /// <summary>
        /// For Object and CustomProperty criteria, the object to test comes from the clause rather
        /// than the criteria type. The first non-null context object whose object type name equals
        /// it is validated against the clause and decides the result. When none matches, the clause
        /// is validated without an object.
        /// </summary>
        protected virtual bool ValidateRule(RuleClause ruleClause, IEnumerable<object> context)
        {
            // Add after a failed TryGetValue stores each criteria type once, so groups sharing a
            // type reuse one instance.
            if (!this.criteriaTypes.TryGetValue(ruleClause.CriteriaType, out var criteriaType))
            {
                criteriaType = this.CriteriaTypeFactory.GetCriteriaType(ruleClause.CriteriaType);
                this.criteriaTypes.Add(ruleClause.CriteriaType, criteriaType);
            }

            string criteriaObject = criteriaType.CriteriaObject;
            bool isCriteraTypeCustomProperty = criteriaType is CriteriaTypeObject || criteriaType is CriteriaTypeCustomProperty;
            if (isCriteraTypeCustomProperty)
            {
                criteriaObject = ruleClause.CriteriaObject;
            }

            foreach (var contextObject in context)
            {
                if (contextObject != null && contextObject.GetType().GetObjectType() == criteriaObject)
                {
                    isCriteraTypeCustomProperty = criteriaType.Validate(ruleClause, contextObject);

                    return isCriteraTypeCustomProperty;
                }
            }

            return criteriaType.Validate(ruleClause);
        }

        /// <summary>
        /// Rebuilds RestrictionGroupCustomer and RestrictionGroupProduct from rules, additions and
        /// exceptions for all active groups, then refreshes the affected counts. Throws
        /// InvalidOperationException before anything else when another run holds the semaphore.
        /// That call sits before the try, so the finally block does not run and the other run's
        /// semaphore is left in place.
        /// </summary>
        public void Generate()
        {
            this.ThrowExceptionIfGenerateIsInProgress();

            // The previous provider configuration is kept so the finally block can restore it
            // after the one-hour command timeout used here.
            var dataProviderConfiguration = this.UnitOfWork.DataProvider.GetConfiguration();
            try
            {
                this.UnitOfWork.DataProvider.SetConfiguration(new DataProviderConfiguration(dataProviderConfiguration)
                {
                    CommandTimeout = 3600
                });

                LogHelper.For(this).Debug("Getting Product Restriction Groups");
                var productRestrictionGroups = this.UnitOfWork.GetRepository<RestrictionGroup>().GetTable()
                    .Include(o => o.ProductRuleManager)
                    .ThenInclude(prm => prm.RuleClauses)
                    .Where(o => o.ProductRuleManager != null)
                    .Where(o => o.IsActive)
                    .ToArray();
                LogHelper.For(this).Debug($"Got {productRestrictionGroups.Length} Product Restriction Groups");

                LogHelper.For(this).Debug("Getting Customer Restriction Groups");
                var customerRestrictionGroups = this.UnitOfWork.GetRepository<RestrictionGroup>().GetTable()
                    .Include(o => o.CustomerRuleManager)
                    .ThenInclude(crm => crm.RuleClauses)
                    .Where(o => o.CustomerRuleManager != null)
                    .Where(o => o.IsActive)
                    .ToArray();
                LogHelper.For(this).Debug($"Got {customerRestrictionGroups.Length} Customer Restriction Groups");


                // With no restriction groups at all, the tables are left untouched; the finally
                // block still restores the configuration and releases the semaphore.
                if (!this.UnitOfWork.GetRepository<RestrictionGroup>().GetTable().Any())
                {
                    return;
                }

                // The admin connection stays open for the rest of the run, because the # temp
                // tables exist only in its session.
                if (this.connection == null)
                {
                    this.connection = new SqlConnection(PrivateConnectionStringProvider.Current.AdminConnectionString);
                    this.connection.Open();
                }

                // Temp tables are created or emptied even when a populate step is skipped. The
                // merges then see only additions for that kind, and every other existing link of
                // that kind is deleted.
                this.CreateRestrictionTempTables();

                if (productRestrictionGroups.Any())
                {
                    this.PopulateRestrictionGroupProductTempTable(productRestrictionGroups);
                }

                if (customerRestrictionGroups.Any())
                {
                    this.PopulateRestrictionGroupCustomerTempTable(customerRestrictionGroups);
                }

                this.CopyDataFromTempTablesAndAdditionTables();

                this.UpdateRestrictionGroupAffectedNumbers();
            }
            finally
            {
                // Restores the timeout, closes the admin connection and deletes the semaphore
                // whether the run succeeded or threw.
                this.UnitOfWork.DataProvider.SetConfiguration(dataProviderConfiguration);
                this.Dispose();
                this.LockUtilities.DeleteSemaphore(nameof(RestrictionGroupRulesEngine));
            }
        }

        /// <summary>
        /// Runs every product rule manager against each product active right now, meaning
        /// ActivateOn has passed and DeactivateOn is unset or in the future. Each passing group
        /// adds one RestrictionGroupId, ProductId row to the product temp table.
        /// </summary>
        private void PopulateRestrictionGroupProductTempTable(RestrictionGroup[] restrictionGroups)
        {
            const int batchSize = 10000;

            var now = DateTimeProvider.Current.Now;
            var productRepository = this.UnitOfWork.GetRepository<Product>();

            var pendingProducts = productRepository.GetTableAsNoTracking()
                .Where(o => o.ActivateOn <= now && (o.DeactivateOn ?? DateTimeOffset.MaxValue) > now);

            // Related collections are loaded only when some clause's criteria type needs them:
            // CustomProperty clauses need custom properties, names containing Category need
            // categories, and names containing Warehouse need product warehouses with their
            // warehouse.
            if (restrictionGroups.Any(o => o.ProductRuleManager.RuleClauses.Any(p => p.CriteriaType.EqualsIgnoreCase("CustomProperty"))))
            {
                pendingProducts = pendingProducts.Include(o => o.CustomProperties);
            }

            if (restrictionGroups.Any(o => o.ProductRuleManager.RuleClauses.Any(p => p.CriteriaType.ContainsCaseInsensitive("Category"))))
            {
                pendingProducts = pendingProducts.Include(o => o.Categories);
            }

            if (restrictionGroups.Any(o => o.ProductRuleManager.RuleClauses.Any(p => p.CriteriaType.ContainsCaseInsensitive("Warehouse"))))
            {
                pendingProducts = pendingProducts.Include(o => o.ProductWarehouses).ThenInclude(pw => pw.Warehouse);
            }

            pendingProducts = pendingProducts.OrderBy(o => o.Id);
            var dataTable = new DataTable();
            dataTable.Columns.Add(new DataColumn { DataType = typeof(Guid), ColumnName = "RestrictionGroupId" });
            dataTable.Columns.Add(new DataColumn { DataType = typeof(Guid), ColumnName = "ProductId" });

            LogHelper.For(this).Debug("Start rebuilding Product rule based restriction groups.");
            var stopwatch = Stopwatch.StartNew();
            var itemCount = 0;
            foreach (var products in pendingProducts.Batch(batchSize))
            {
                foreach (var product in products)
                {
                    // The Where is lazy, so each group's rules run as the loop reaches that group.
                    var productRuleBasedRestrictionGroups =
                        restrictionGroups.Where(o => this.Execute(o.ProductRuleManager, new List<object> { product }));

                    foreach (var productRuleBasedRestrictionGroup in productRuleBasedRestrictionGroups)
                    {
                        dataTable.Rows.Add(productRuleBasedRestrictionGroup.Id, product.Id);
                        itemCount++;
                        // Rows are sent every 100,000 records to keep the DataTable bounded, and
                        // Clear empties it for the next round. The last partial set is sent after
                        // the loops.
                        if (itemCount % 100000 == 0)
                        {
                            this.BulkCopyToDatabase(dataTable, RestrictionGroupProductTemp);
                            LogHelper.For(this).Debug($"Created {itemCount} RestrictionGroupProduct records, elapsed milliseconds: {stopwatch.ElapsedMilliseconds}");
                            dataTable.Clear();
                        }
                    }
                }
            }

            this.BulkCopyToDatabase(dataTable, RestrictionGroupProductTemp);
            LogHelper.For(this).Debug($"Finished rebuilding {itemCount} Product rule based restriction groups,  elapsed milliseconds: {stopwatch.ElapsedMilliseconds}");
        }

        /// <summary>
        /// Same pattern for active customers, but each passing group adds a row with the bill-to
        /// and ship-to applicability that Execute left in the per-request cache. Only custom
        /// properties are ever included, and rows are sent every 10,000 records.
        /// </summary>
        private void PopulateRestrictionGroupCustomerTempTable(RestrictionGroup[] restrictionGroups)
        {
            const int batchSize = 10000;
            var customerRepository = this.UnitOfWork.GetRepository<Customer>();
            var pendingCustomers = customerRepository.GetTableAsNoTracking().Where(o => o.IsActive);

            if (restrictionGroups.Any(o => o.CustomerRuleManager.RuleClauses.Any(p => p.CriteriaType.EqualsIgnoreCase("CustomProperty"))))
            {
                pendingCustomers = pendingCustomers.Include(o => o.CustomProperties);
            }

            pendingCustomers = pendingCustomers.OrderBy(o => o.Id);

            var dataTable = new DataTable();
            dataTable.Columns.Add(new DataColumn { DataType = typeof(Guid), ColumnName = "RestrictionGroupId" });
            dataTable.Columns.Add(new DataColumn { DataType = typeof(Guid), ColumnName = "CustomerId" });
            dataTable.Columns.Add(new DataColumn { DataType = typeof(bool), ColumnName = "ApplyWhenBillTo" });
            dataTable.Columns.Add(new DataColumn { DataType = typeof(bool), ColumnName = "ApplyWhenShipTo" });

            LogHelper.For(this).Debug("Start rebuilding Customer rule based restriction groups.");
            var stopwatch = Stopwatch.StartNew();
            var itemCount = 0;

            foreach (var customers in pendingCustomers.Batch(batchSize))
            {
                foreach (var customer in customers)
                {
                    var customerRuleBasedRestrictionGroups =
                        restrictionGroups.Where(o => this.Execute(o.CustomerRuleManager, new List<object> { customer }));

                    foreach (var customerRuleBasedRestrictionGroup in customerRuleBasedRestrictionGroups)
                    {
                        // These reads must follow the Execute call for this very group. The lazy
                        // Where evaluates one group per iteration, so the cached flags still
                        // belong to it; materializing the Where first would give every row the
                        // flags of the last passing group.
                        var applyWhenBillTo = this.PerRequestCacheManager.Get<bool>(BillToCriteriaTypeKey);
                        var applyWhenShipTo = this.PerRequestCacheManager.Get<bool>(ShipToCriteriaTypeKey);
                        dataTable.Rows.Add(customerRuleBasedRestrictionGroup.Id, customer.Id, applyWhenBillTo, applyWhenShipTo);
                        itemCount++;
                        if (itemCount % 10000 == 0)
                        {
                            this.BulkCopyToDatabase(dataTable, RestrictionGroupCustomerTemp);
                            LogHelper.For(this).Debug($"Created {itemCount} RestrictionGroupCustomer records, elapsed milliseconds: {stopwatch.ElapsedMilliseconds}");
                            dataTable.Clear();
                        }
                    }
                }
            }

            this.BulkCopyToDatabase(dataTable, RestrictionGroupCustomerTemp);
            LogHelper.For(this).Debug($"Finished rebuilding {itemCount} Customer rule based restriction groups,  elapsed milliseconds: {stopwatch.ElapsedMilliseconds}");
        }

        /// <summary>
        /// Sends the rows over the shared admin connection, the only one that can see the # temp
        /// table, in server batches of 10,000; an empty table is skipped.
        /// </summary>
        private void BulkCopyToDatabase(DataTable dataTable, string tableName)
        {
            if (dataTable.Rows.Count == 0)
            {
                return;
            }

            using (var sqlBulkCopy = new SqlBulkCopy(this.connection))
            {
                sqlBulkCopy.BatchSize = 10000;
                sqlBulkCopy.DestinationTableName = tableName;
                sqlBulkCopy.WriteToServer(dataTable);
            }
        }

        /// <summary>
        /// Replaces both link tables with the temp-table rows plus explicit additions for active
        /// groups, minus exceptions, using MERGE so rows are inserted, updated or deleted in place.
        /// </summary>
        private void CopyDataFromTempTablesAndAdditionTables()
        {
            LogHelper.For(this).Debug("Start moving customer data from temp tables");

            // Temp rows and addition rows are combined per group and customer, with additions
            // taking the customer's own IsBillTo and IsShipTo as flags, and MAX ORs the flags
            // together. Example: temp (G, C, 1, 0) and addition (G, C, 0, 1) become (G, C, 1, 1).
            // Target rows absent from the source, including those of inactive groups, are deleted.
            var updateCustomerRestrictionGroups = $@"
MERGE RestrictionGroupCustomer AS TARGET
USING
    (SELECT DISTINCT
        RestrictionGroupId,
        CustomerId,
        MAX(CASE ApplyWhenBillTo WHEN 1 THEN 1 ELSE 0 END) ApplyWhenBillTo,
        MAX(CASE ApplyWhenShipTo WHEN 1 THEN 1 ELSE 0 END) ApplyWhenShipTo
    FROM
        (SELECT RestrictionGroupId, CustomerId, ApplyWhenBillTo, ApplyWhenShipTo FROM {RestrictionGroupCustomerTemp}
            UNION
         SELECT rgca.RestrictionGroupId, rgca.CustomerId, c.IsBillTo, c.IsShipTo FROM RestrictionGroupCustomerAddition as rgca
            JOIN Customer c ON rgca.CustomerId = c.Id WHERE RestrictionGroupId IN (SELECT Id FROM RestrictionGroup WHERE IsActive = 1)
        ) as rgc
    WHERE NOT EXISTS (SELECT 1 FROM RestrictionGroupCustomerException as exception WHERE exception.CustomerId = rgc.CustomerId AND exception.RestrictionGroupId = rgc.RestrictionGroupId)
    GROUP BY RestrictionGroupId, CustomerId) AS SOURCE
ON 
    (TARGET.RestrictionGroupId = SOURCE.RestrictionGroupId AND TARGET.CustomerId = SOURCE.CustomerId)
WHEN MATCHED THEN
    UPDATE SET ApplyWhenBillTo = SOURCE.ApplyWhenBillTo, ApplyWhenShipTO = SOURCE.ApplyWhenShipTo
WHEN NOT MATCHED BY TARGET THEN
    INSERT (RestrictionGroupId, CustomerId, ApplyWhenBillTo, ApplyWhenShipTo) VALUES (SOURCE.RestrictionGroupId, SOURCE.CustomerId, SOURCE.ApplyWhenBillTo, SOURCE.ApplyWhenShipTo)
WHEN NOT MATCHED BY SOURCE THEN
    DELETE;
";
            this.ExecuteSqlAsAdmin(updateCustomerRestrictionGroups);

            LogHelper.For(this).Debug("Start moving product data from temp tables");

            // Products carry no flags, so matched rows need no update: only inserts for new pairs
            // and deletes for pairs no longer produced.
            var updateProductRestrictionGroups = $@"
MERGE RestrictionGroupProduct AS TARGET
USING
    (SELECT DISTINCT
        RestrictionGroupId,
        ProductId
    FROM
        (SELECT RestrictionGroupId, ProductId FROM {RestrictionGroupProductTemp}
            UNION
        SELECT RestrictionGroupId, ProductId FROM RestrictionGroupProductAddition as rgpa WHERE RestrictionGroupId IN (SELECT Id FROM RestrictionGroup WHERE IsActive = 1)
    ) as rgp
    WHERE NOT EXISTS
        (SELECT 1 FROM RestrictionGroupProductException as exception WHERE exception.ProductId = rgp.ProductId AND exception.RestrictionGroupId = rgp.RestrictionGroupId)
    ) AS SOURCE
ON 
    (TARGET.RestrictionGroupId = SOURCE.RestrictionGroupId
    AND TARGET.ProductId = SOURCE.ProductId)
WHEN NOT MATCHED BY TARGET THEN
    INSERT (RestrictionGroupId, ProductId) VALUES (SOURCE.RestrictionGroupId, SOURCE.ProductId)
WHEN NOT MATCHED BY SOURCE THEN
    DELETE;
";
            this.ExecuteSqlAsAdmin(updateProductRestrictionGroups);
            LogHelper.For(this).Debug("Finished moving data from temp tables");
        }

        /// <summary>
        /// Counts are recomputed only for active groups. The SQL runs through the unit of work's
        /// data provider rather than the admin connection, so RefreshRestrictionGroup can call it
        /// outside Generate.
        /// </summary>
        private void UpdateRestrictionGroupAffectedNumbers()
        {
            LogHelper.For(this).Debug("Start update restriction group affected numbers");

            var sql = @"
                UPDATE rg SET
                    rg.AffectedCustomers = (SELECT COUNT(*) FROM RestrictionGroupCustomer rgc WHERE rgc.RestrictionGroupId = rg.Id),
                    rg.AffectedProducts = (SELECT COUNT(*) FROM RestrictionGroupProduct rgp WHERE rgp.RestrictionGroupId = rg.Id)
                FROM RestrictionGroup rg WHERE IsActive = 1
            ";

            this.UnitOfWork.DataProvider.SqlExecuteNonQuery(sql);
            LogHelper.For(this).Debug("Finished update restriction group affected numbers");
        }

        /// <summary>
        /// Only a lock failure whose message starts with "Failed to create semaphore" is rethrown
        /// as the in-progress error; other exceptions pass through unchanged.
        /// </summary>
        private void ThrowExceptionIfGenerateIsInProgress()
        {
            try
            {
                // We set a low stale timout here for 2 hours. If the generate method runs for more than this, the semaphore object will stale and a different windows service
                // can start the generate which could cause issues. This stale timeout is fairly long and would mean the requests to generate would be extremely long.
                const int staleTimeoutInMinutes = 120;
                // The same 120 minutes is also the wait allowed for acquiring the lock.
                var acquireTimeout = TimeSpan.FromMinutes(staleTimeoutInMinutes);
                this.LockUtilities.TryEnter(nameof(RestrictionGroupRulesEngine), acquireTimeout, staleTimeoutInMinutes);
            }
            catch (InvalidOperationException ex) when (ex.Message.StartsWith("Failed to create semaphore"))
            {
                throw new InvalidOperationException("Aborted because generate is in progress.", ex);
            }
        }

        /// <summary>
        /// Runs as one batch on the admin connection: each temp table is emptied if this session
        /// already has it, otherwise created, so the populate steps always start from empty tables.
        /// </summary>
        private void CreateRestrictionTempTables()
        {
            LogHelper.For(this).Debug("Creating Restriction Group Temp Tables");
            string restrictionTempTables = $@"IF(OBJECT_ID('tempdb..{RestrictionGroupCustomerTemp}') IS NOT NULL)
                        DELETE FROM {RestrictionGroupCustomerTemp};
                    ELSE
                        CREATE Table {RestrictionGroupCustomerTemp}
                        (
                            RestrictionGroupId [uniqueidentifier] NOT NULL,
                            CustomerId [uniqueidentifier] NOT NULL,
                            ApplyWhenBillTo [bit] NOT NULL,
                            ApplyWhenShipTo [bit] NOT NULL
                        );
                    IF(OBJECT_ID('tempdb..{RestrictionGroupProductTemp}') IS NOT NULL)
                         DELETE From {RestrictionGroupProductTemp};
                    ELSE
                        CREATE Table {RestrictionGroupProductTemp}
                        (
                            RestrictionGroupId [uniqueidentifier] NOT NULL,
                            ProductId [uniqueidentifier] NOT NULL
                        );";

            this.ExecuteSqlAsAdmin(restrictionTempTables);

            LogHelper.For(this).Debug("Created Restriction Group Temp Tables");
        }

        /// <summary>
        /// Brings one customer's links for active location-based groups up to date without a full
        /// Generate. Groups that list the customer as an exception or addition are left out;
        /// additions and exceptions are handled by Generate's merge. Each remaining group's
        /// customer rules run against the customer. Links are deleted for failing groups the
        /// customer belongs to, and passing groups are inserted or have their flags rewritten.
        /// Returns true, after recounting affected numbers, whenever SQL is issued.
        /// </summary>
        public bool RefreshRestrictionGroup(Customer customer)
        {
            var restrictionGroups = this.UnitOfWork.GetRepository<RestrictionGroup>().GetTable()
                        .Where(o => o.IsActive && o.IsLocationBased)
                        .Where(o => o.CustomerExceptions.All(p => p.Id != customer.Id) && o.CustomerAdditions.All(p => p.Id != customer.Id)).Select(
                    o => new
                    {
                        o.Id,
                        o.CustomerRuleManager,
                        Belongs = o.RestrictionGroupCustomers.Any(c => c.CustomerId == customer.Id)
                    }).ToArray();

            // ToArray makes each Execute run right before its flags are read from the cache, so
            // each item pairs a group with its own bill-to and ship-to result. Flags are read only
            // when the customer passed, because a false Execute writes none.
            var items = restrictionGroups.Select(o =>
            {
                var isCustomerValid = this.Execute(o.CustomerRuleManager, new List<object> { customer });
                return new
                {
                    o.Id,
                    o.Belongs,
                    PassedAsCustomer = isCustomerValid,
                    PassedAsBillTo = isCustomerValid && this.PerRequestCacheManager.Get<bool>(BillToCriteriaTypeKey),
                    PassedAsShipTo = isCustomerValid && this.PerRequestCacheManager.Get<bool>(ShipToCriteriaTypeKey)
                };
            }).ToArray();

            var validGroupIds = items.Where(o => o.PassedAsCustomer).Select(o => o.Id).ToHashSet();
            var invalidGroupIds = items.Where(o => !o.PassedAsCustomer).Select(o => o.Id).ToHashSet();

            // A failing group produces a delete only when a link exists. A passing group becomes
            // an insert when no link exists, and an update of both flags when one does.
            var deleteItems = restrictionGroups.Where(o => o.Belongs && invalidGroupIds.Contains(o.Id));
            var insertItems = restrictionGroups.Where(o => validGroupIds.Contains(o.Id));
            var sql = string.Empty;
            if (deleteItems.Any())
            {
                var deleteSql = string.Join(" OR ", deleteItems.Select(o => $"(RestrictionGroupId = '{o.Id}' AND CustomerId = '{customer.Id}')"));
                sql = $"DELETE FROM RestrictionGroupCustomer WHERE {deleteSql}{Environment.NewLine}";
            }

            if (insertItems.Any())
            {
                var groupsToInsert = insertItems.Where(g => !g.Belongs).Join(items, g => g.Id, r => r.Id, (g, r) => r)
                    .ToArray();
                var groupDataToUpdate = insertItems.Where(g => g.Belongs).Join(items, g => g.Id, r => r.Id, (g, r) => r)
                    .ToArray();

                if (groupsToInsert.Any())
                {
                    sql += $@"INSERT INTO RestrictionGroupCustomer (RestrictionGroupId, CustomerId, ApplyWhenBillTo, ApplyWhenShipTo)
                        VALUES {string.Join(",", groupsToInsert.Select(o => $"('{o.Id}', '{customer.Id}', {(o.PassedAsBillTo ? 1 : 0)}, {(o.PassedAsShipTo ? 1 : 0)})"))}";
                }

                foreach (var g in groupDataToUpdate)
                {
                    sql += $@"UPDATE RestrictionGroupCustomer SET ApplyWhenBillTo = {(g.PassedAsBillTo ? 1 : 0)}, ApplyWhenShipTo = {(g.PassedAsShipTo ? 1 : 0)}
                        WHERE RestrictionGroupId = '{g.Id}' AND CustomerId = '{customer.Id}'";
                }
            }

            // insertItems is non-empty whenever any group passed, so true is also returned when
            // only flag updates ran, even if their values did not change.
            if (insertItems.Any() || deleteItems.Any())
            {
                this.UnitOfWork.DataProvider.SqlExecuteNonQuery(sql);
                this.UpdateRestrictionGroupAffectedNumbers();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Needs the connection opened in Generate. A CommandTimeout of 0 lets the statement run
        /// with no time limit.
        /// </summary>
        private void ExecuteSqlAsAdmin(string commandText)
        {
            using (var command = this.connection.CreateCommand())
            {
                command.CommandText = commandText;
                command.CommandTimeout = 0;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Can be called more than once: the field is nulled after disposal, and Generate opens a
        /// new connection when it finds the field null.
        /// </summary>
        public void Dispose()
        {
            this.connection?.Dispose();
            this.connection = null;
        }
    }

    /// <summary>
    /// Bill-to and ship-to applicability of one passing clause or one passing execution group, as
    /// gathered in Execute.
    /// </summary>
    internal class RestrictionGroupCustomerInfo
    {
        public RestrictionGroupCustomerInfo(bool isBillTo, bool isShipTo)
        {
            this.IsBillTo = isBillTo;
            this.IsShipTo = isShipTo;
        }

        public bool IsBillTo { get; }

        public bool IsShipTo { get; }
    }
}
