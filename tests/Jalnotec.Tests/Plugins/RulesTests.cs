/*
 * Exercises the rules engines on in-memory entities and mocked services, plus two rebuilds that
 * run against the test database. Clause builds one RuleClause, and Rules attaches clauses to a new
 * RuleManager. Each engine takes that manager, either directly or through a product, promotion,
 * badge or category, together with a list of context objects such as customers or an order. A
 * plain dictionary backs the mocked per-request cache, so a test can read what an engine stored
 * there. The dealer and retailer differ in the postal code, city and type that the clauses
 * compare, and tests that change them affect only themselves, because xUnit creates a new instance
 * for each test.
 */
namespace Jalnotec.Tests.Plugins
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Data;
    using System.Linq;
    using Jalnotec.Core.ApplicationDictionary;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Core.Interfaces.Plugins.Caching;
    using Jalnotec.Core.Plugins.EntityUtilities;
    using Jalnotec.Core.Plugins.RulesEngine;
    using Jalnotec.Core.Plugins.Search;
    using Jalnotec.Core.Services;
    using Jalnotec.Core.Utilities;
    using Jalnotec.Data.Entities;
    using Jalnotec.Plugins.RulesEngines;
    using Jalnotec.Plugins.RulesEngines.CriteriaTypes;
    using Moq;
    using Xunit;

    /// <summary>
    /// The rules engines: how clauses and groups combine, which products a customer sees, whether a
    /// customer falls in a restriction group, and which products a dynamic category selects.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// Backing store for the mock returned by RequestCache; every engine built within one test
        /// shares it, which lets a test assert on keys such as "Product_InvalidRuleTypes" and
        /// "BillToCriteriaTypeKey".
        /// </summary>
        private readonly Dictionary<string, object> requestCache = new Dictionary<string, object>();

        /// <summary>
        /// The rows the visibility engine's product repository returns; AsQueryable over this list
        /// reads it when queried, so products added later in a test are seen.
        /// </summary>
        private readonly List<Product> products = new List<Product>();

        /// <summary>
        /// Matches clauses for postal code 55802, city Duluth and type Dealer; one test moves it to
        /// Ely.
        /// </summary>
        private readonly Customer dealer = new Customer { Id = Guid.NewGuid(), PostalCode = "55802", City = "Duluth", CustomerType = "Dealer", IsBillTo = true };

        /// <summary>
        /// Matches postal code 54880 and city Superior, but fails type Dealer until a test changes
        /// its type.
        /// </summary>
        private readonly Customer retailer = new Customer { Id = Guid.NewGuid(), PostalCode = "54880", City = "Superior", CustomerType = "Retail", IsBillTo = true };

        /// <summary>
        /// Turns the dictionary into an IPerRequestCacheManager: Contains and Add read and
        /// overwrite it, and Get is set up only for Dictionary&lt;Guid, string&gt;, which it casts
        /// from the stored value.
        /// </summary>
        private IPerRequestCacheManager RequestCache()
        {
            var cache = new Mock<IPerRequestCacheManager>();
            cache.Setup(o => o.Contains(It.IsAny<string>())).Returns((string key) => this.requestCache.ContainsKey(key));
            cache.Setup(o => o.Add(It.IsAny<string>(), It.IsAny<object>())).Callback((string key, object value) => this.requestCache[key] = value);
            cache.Setup(o => o.Get<Dictionary<Guid, string>>(It.IsAny<string>())).Returns((string key) => (Dictionary<Guid, string>)this.requestCache[key]);
            return cache.Object;
        }

        /// <summary>
        /// The factory returns one CriteriaTypeObject instance for the "Object" type; no other type
        /// name is set up.
        /// </summary>
        private static ICriteriaTypeFactory CriteriaTypes() =>
            Mock.Of<ICriteriaTypeFactory>(o => o.GetCriteriaType("Object") == new CriteriaTypeObject(Mock.Of<IEnumModelProvider>()));

        /// <summary>
        /// The value goes into both SimpleValue and ValueList, so the criteria type finds it in
        /// either one; by default a clause joins the next with And, in group 0 and order 0.
        /// </summary>
        private static RuleClause Clause(string objectName, string property, string comparison, string value, string condition = "And", int group = 0, int order = 0) =>
            new RuleClause
            {
                CriteriaType = "Object",
                CriteriaObject = objectName,
                CriteriaProperty = property,
                ComparisonOperator = comparison,
                SimpleValue = value,
                ValueList = value,
                Condition = condition,
                ExecutionGroup = group,
                ExecutionOrder = order
            };

        /// <summary>
        /// Links each clause back to the manager as well as adding it; with no clauses it yields an
        /// empty manager, as the restriction group test uses.
        /// </summary>
        private static RuleManager Rules(params RuleClause[] clauses)
        {
            var ruleManager = new RuleManager { Id = Guid.NewGuid(), Name = "Test" };
            foreach (var clause in clauses)
            {
                clause.RuleManager = ruleManager;
                ruleManager.RuleClauses.Add(clause);
            }

            return ruleManager;
        }

        /// <summary>
        /// A new engine on each call, but all of them share the one request cache dictionary.
        /// </summary>
        private RulesEngine RulesEngine() => new RulesEngine(CriteriaTypes(), this.RequestCache());

        [Fact]
        public void RulesEngine_FoldsClausesLeftToRight_AndRecordsTheFailedCriteria()
        {
            // (postal code 55802 or City is Superior) and the type is Dealer.
            var product = new Product
            {
                Id = Guid.NewGuid(),
                RuleManager = Rules(
                    Clause("Customer", "PostalCode", "EqualTo", "55802", "Or", order: 1),
                    Clause("Customer", "City", "EqualTo", "Superior", "And", order: 2),
                    Clause("Customer", "CustomerType", "EqualTo", "Dealer", order: 3))
            };
            // The clauses run in order 1, 2, 3, and each clause's Condition joins it to the next
            // one. Dealer: 55802 is true, Or Superior is false, gives true, And Dealer is true, so
            // the result is true. Retailer: 54880 is false, Or Superior is true, gives true, And
            // Retail is false, so the result is false.
            var engine = this.RulesEngine();

            Assert.True(engine.Execute(product, new List<object> { this.dealer }));
            Assert.False(engine.Execute(product, new List<object> { this.retailer }));
            // The entry holds one "Object" for each failed clause of the retailer's run (postal
            // code and type); the City clause the dealer failed earlier is not added on top.
            Assert.Equal("Object;Object", ((Dictionary<Guid, string>)this.requestCache["Product_InvalidRuleTypes"])[product.Id]);

            this.retailer.CustomerType = "Dealer";
            // Once the retailer is a Dealer, its Superior clause carries the Or, and the type
            // clause now passes.
            Assert.True(engine.Execute(product, new List<object> { this.retailer }));
            // A product with no RuleManager passes for any customer.
            Assert.True(engine.Execute(new Product { Id = Guid.NewGuid() }, new List<object> { this.retailer }));
        }

        [Fact]
        public void CustomPropertyClause_ComparesTheValueOfTheNamedProperty()
        {
            // The definition provider reports a string property named Region on Customer, which is
            // what lets the custom property criteria type accept the clause.
            var definitions = Mock.Of<IEntityDefinitionProvider>(o => o.GetByNameForRoles("Customer", It.IsAny<List<string>>()) == new EntityDefinitionDto("Jalnotec.Data.Entities.Customer") { Properties = { new PropertyDefinitionDto("System.String") { Name = "Region" } } });
            var criteriaTypes = Mock.Of<ICriteriaTypeFactory>(o => o.GetCriteriaType("CustomProperty") == new CriteriaTypeCustomProperty(Mock.Of<IUnitOfWorkFactory>(), definitions, Mock.Of<IEnumModelProvider>(), null, null));
            var clause = Clause("Customer", "Region", "EqualTo", "North");
            clause.CriteriaType = "CustomProperty";
            var product = new Product { Id = Guid.NewGuid(), RuleManager = Rules(clause) };
            // Only the dealer has Region = North; the retailer has no Region at all, so its check
            // fails.
            this.dealer.CustomProperties.Add(new CustomProperty { ParentId = this.dealer.Id, Name = "Region", Value = "North" });
            var engine = new RulesEngine(criteriaTypes, this.RequestCache());

            Assert.True(engine.Execute(product, new List<object> { this.dealer }));
            Assert.False(engine.Execute(product, new List<object> { this.retailer }));
        }

        [Fact]
        public void OrderLineCountClause_ComparesTheOrdersLineCountWithTheValue()
        {
            // Every order line counts as active, so the count is just the number of lines.
            var lines = Mock.Of<IOrderLineUtilities>(o => o.GetIsActive(It.IsAny<OrderLine>()) == true);
            var criteriaTypes = Mock.Of<ICriteriaTypeFactory>(o => o.GetCriteriaType("OrderLineCount") == new CriteriaTypeOrderLineCount(lines, Mock.Of<IEnumModelProvider>(), Mock.Of<IProductUtilities>()));
            // The line count clause compares no object or property, only the count against the
            // value.
            var clause = Clause(null, null, "LessThan", "3");
            clause.CriteriaType = "OrderLineCount";
            var promotion = new Promotion { Id = Guid.NewGuid(), RuleManager = Rules(clause) };
            var order = new CustomerOrder();
            order.OrderLines.Add(new OrderLine { Product = new Product() });

            // One active line gives a count of 1, and 1 is less than 3, so the promotion's rule
            // passes.
            Assert.True(new RulesEngine(criteriaTypes, this.RequestCache()).Execute(promotion, new List<object> { order }));
        }

        [Fact]
        public void RulesEngine_JoinsGroupsByTheLastClausesCondition()
        {
            // Group 1 (postal code 54880) or group 2 (type is Dealer and City is Duluth).
            var product = new Product
            {
                Id = Guid.NewGuid(),
                RuleManager = Rules(
                    Clause("Customer", "PostalCode", "EqualTo", "54880", "Or", group: 1),
                    Clause("Customer", "CustomerType", "EqualTo", "Dealer", group: 2, order: 1),
                    Clause("Customer", "City", "NotEqualTo", "Duluth", group: 2, order: 2))
            };
            // Group 1's only clause ends with Or, which joins it to group 2, whose two clauses are
            // joined by And. Retailer: 54880 is true, so the Or is already true. Dealer: group 1
            // is false, and in group 2 Dealer is true but a city other than Duluth is false, so
            // false Or false gives false.
            var engine = this.RulesEngine();

            Assert.True(engine.Execute(product, new List<object> { this.retailer }));
            Assert.False(engine.Execute(product, new List<object> { this.dealer }));
            this.dealer.City = "Ely";
            // With the city Ely, group 2 becomes true And true, which carries the Or.
            Assert.True(engine.Execute(product, new List<object> { this.dealer }));
        }

        private ProductVisibilityRulesEngine Visibility()
        {
            var unitOfWork = new Mock<IUnitOfWork>();
            // Both the unit of work and the repository are mocks whose table is the products list,
            // so no database is involved.
            unitOfWork.Setup(o => o.GetRepository<Product>()).Returns(Mock.Of<IRepository<Product>>(o => o.GetTableAsNoTracking() == this.products.AsQueryable()));
            return new ProductVisibilityRulesEngine(Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == unitOfWork.Object), this.RulesEngine());
        }

        [Fact]
        public void ProductVisibility_ExceptionsHide_AdditionsShowOnlyToTheirCustomers_RulesDecideTheRest()
        {
            var hidden = new Product { Id = Guid.NewGuid() };
            hidden.CustomerVisibilityExceptions.Add(this.dealer);
            hidden.CustomerVisibilityAdditions.Add(this.dealer);
            var added = new Product { Id = Guid.NewGuid() };
            added.CustomerVisibilityAdditions.Add(this.retailer);
            var ruled = new Product { Id = Guid.NewGuid(), RuleManager = Rules(Clause("Customer", "PostalCode", "EqualTo", "55802")) };
            var open = new Product { Id = Guid.NewGuid() };
            this.products.AddRange(new[] { hidden, added, ruled, open });
            // The products are added before the engine is built and queried.
            var engine = this.Visibility();

            // The dealer is in both the exceptions and the additions, and the result is hidden, so
            // the exception wins.
            Assert.False(engine.Execute(hidden, new List<object> { this.dealer }));
            Assert.True(engine.Execute(added, new List<object> { this.retailer }));
            // Additions list only the retailer, so the same product is hidden from the dealer,
            // although it has no rules.
            Assert.False(engine.Execute(added, new List<object> { this.dealer }));
            Assert.True(engine.Execute(ruled, new List<object> { this.dealer }));
            Assert.False(engine.Execute(ruled, new List<object> { this.retailer }));
            // With the retailer first and the dealer second in the list, the product is visible,
            // so a later customer can make it pass the 55802 rule.
            Assert.True(engine.Execute(ruled, new List<object> { this.retailer, this.dealer }));
            // A product with no exceptions, additions or rules is visible.
            Assert.True(engine.Execute(open, new List<object> { this.retailer }));
            // A list holding only null passes the postal code rule that the retailer failed.
            Assert.True(engine.Execute(ruled, new List<object> { null }));
        }

        [Fact]
        public void RestrictionGroup_HoldsTheCustomersItsRulesSelect_AsBillToOrShipTo()
        {
            // Only the criteria types and the request cache are real here; the unit of work
            // factory, lock utilities and search provider are empty mocks.
            var engine = new RestrictionGroupRulesEngine(Mock.Of<IUnitOfWorkFactory>(), CriteriaTypes(), Mock.Of<ILockUtilities>(), this.RequestCache(), Mock.Of<IProductSearchProvider>());
            var group = Rules(Clause("Customer", "CustomerType", "EqualTo", "Dealer"), Clause("Customer", "PostalCode", "EqualTo", "55802"));

            // Both clauses are joined by And, and the dealer passes both; the engine then stores
            // true under the bill-to and ship-to keys in the request cache.
            Assert.True(engine.Execute(group, new List<object> { this.dealer }));
            Assert.Equal(true, this.requestCache["BillToCriteriaTypeKey"]);
            Assert.Equal(true, this.requestCache["ShipToCriteriaTypeKey"]);
            Assert.False(engine.Execute(group, new List<object> { this.retailer }));
            // A group with no clauses selects no one, unlike a product with no rules in
            // RulesEngine, which passes; a null group selects no one either.
            Assert.False(engine.Execute(Rules(), new List<object> { this.dealer }));
            Assert.False(engine.Execute(null, new List<object> { this.dealer }));
        }

        [Fact]
        public void ProductBadge_MatchesRule_ComparesTheValueWithItsWildcards()
        {
            // The badge's batch is SQL Server's (declare, nolock): its text is read from the data provider.
            string sql = null;
            // The data provider only records the text of the non-query it is given; it runs
            // nothing and returns Moq's default.
            var dataProvider = new Mock<IDataProvider>();
            dataProvider.Setup(o => o.SqlExecuteNonQuery(It.IsAny<string>(), It.IsAny<Collection<IDbDataParameter>>(), It.IsAny<int>(), It.IsAny<bool>()))
                .Callback((string text, Collection<IDbDataParameter> parameters, int timeout, bool useTransaction) => sql = text);
            var engine = new ProductBadgeRulesEngine(Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == Mock.Of<IUnitOfWork>(u => u.DataProvider == dataProvider.Object)));
            var badge = new Badge { Id = Guid.NewGuid(), RuleManager = Rules(Clause("Product", "ErpNumber", "Matches", "BOLT-*")) };
            badge.RuleManager.Name = "Badge";

            // Execute reports true even though the recorded statement was never run against data.
            Assert.True(engine.Execute(badge, null));
            // The Matches value is sent as the parameter @ValueExpression0 in a like comparison,
            // not written into the statement text.
            Assert.Contains(" p.ErpNumber like @ValueExpression0 ", sql);
        }

        [Fact]
        public void DynamicCategory_ListsTheProductsItsRulesSelect()
        {
            // The unit of work is an empty mock; GetMatchingProducts filters the array it is
            // given.
            var engine = new DynamicCategoryRulesEngine(Mock.Of<IUnitOfWorkFactory>(o => o.GetUnitOfWork() == Mock.Of<IUnitOfWork>()));
            var cheap = new Product { Id = Guid.NewGuid(), Name = "cheap", BasicListPrice = 5, ShortDescription = "Bolt" };
            var dear = new Product { Id = Guid.NewGuid(), Name = "dear", BasicListPrice = 50, ShortDescription = "Bolt" };
            var nut = new Product { Id = Guid.NewGuid(), Name = "nut", BasicListPrice = 1, ShortDescription = "Nut" };
            // Prices and descriptions: cheap is 5 and a bolt, dear is 50 and a bolt, nut is 1 and
            // a nut.
            var all = new[] { cheap, dear, nut };

            // A rule's condition joins it to the rule after it, as in the SQL: price under 10 and a bolt.
            var rules = new[]
            {
                Clause("Product", "BasicListPrice", "LessThan", "10", order: 1),
                Clause("Product", "ShortDescription", "Equals", "Bolt", "And", order: 2)
            };
            // Price under 10 And bolt: cheap passes both, nut is under 10 but not a bolt, and dear
            // is a bolt at 50, so only cheap is listed.
            Assert.Equal(new[] { "cheap" }, engine.GetMatchingProducts(rules, all).Select(o => o.Name));

            rules[0].Condition = "Or";
            // Price under 10 Or bolt: cheap and nut are under 10 and dear is a bolt, so all three
            // are listed in their input order.
            Assert.Equal(new[] { "cheap", "dear", "nut" }, engine.GetMatchingProducts(rules, all).Select(o => o.Name));

            // Rules of other criteria types select nothing on their own.
            rules[1].CriteriaType = "CustomProperty";
            // Once the second rule is a custom property rule, it adds no products, so the Or
            // leaves just the under-10 products, cheap and nut.
            Assert.Equal(new[] { "cheap", "nut" }, engine.GetMatchingProducts(rules, all).Select(o => o.Name));
        }

        [Fact]
        public void DynamicCategory_Rebuild_LinksTheProductsItsRulesSelect_AndUnlinksTheOthers()
        {
            // The engine from the start's container, on the test database (PostgreSQL's statement).
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            // The eight-character key makes every name, ERP number and URL segment unique to this
            // run, so the Like clause matches only this test's products.
            var unitOfWork = Jalnotec.Tests.Data.TestDatabase.UnitOfWork();
            var website = new Website { Name = "Dynamic " + key, DomainName = key + ".example", Theme = new Theme { Name = "Dynamic " + key } };
            var cheap = new Product { ErpNumber = key + "-A", Name = key + "-A", UrlSegment = key + "-a", BasicListPrice = 5 };
            var dear = new Product { ErpNumber = key + "-B", Name = key + "-B", UrlSegment = key + "-b", BasicListPrice = 50 };
            var nut = new Product { ErpNumber = key + "-C", Name = key + "-C", UrlSegment = key + "-c", BasicListPrice = 1 };
            var ruleType = new RuleType { Name = "Category" };
            var option = new RuleTypeOption { RuleType = ruleType, CriteriaType = "Object", CriteriaObject = "Product" };
            var manager = new RuleManager { RuleType = ruleType, Name = "Category" };
            // ErpNumber like key-* And price under 10: cheap (5) and nut (1) pass, and dear (50)
            // fails.
            foreach (var clause in new[] { Clause("Product", "ErpNumber", "Like", key + "-*", order: 1), Clause("Product", "BasicListPrice", "LessThan", "10", order: 2) })
            {
                clause.RuleTypeOption = option;
                manager.RuleClauses.Add(clause);
            }

            var category = new Category { Website = website, Name = "Cheap " + key, UrlSegment = key, IsDynamic = true, RuleManager = manager };
            unitOfWork.GetRepository<Website>().Insert(website);
            unitOfWork.GetRepository<Category>().Insert(category);
            // Dear is linked to the category before the rebuild, and is inserted only through this
            // link row, so the test can show that the rebuild removes a link that the rules no
            // longer select.
            unitOfWork.GetRepository<CategoryProduct>().Insert(new CategoryProduct { Category = category, Product = dear });
            unitOfWork.GetRepository<Product>().Insert(cheap);
            unitOfWork.GetRepository<Product>().Insert(nut);
            // A single save writes the website, the category, dear's link and the two other
            // products.
            unitOfWork.Save();

            // The engine is resolved by its interface from the test database's locator, and
            // Execute returns true once the rebuild runs.
            Assert.True(Jalnotec.Tests.Data.TestDatabase.Locator.GetInstance<IDynamicCategoryRulesEngine>().Execute(category));

            var linked = unitOfWork.GetRepository<CategoryProduct>().GetTable().Where(o => o.CategoryId == category.Id).Select(o => o.ProductId).ToList();
            // The rows are ordered by id on both sides, because the query does not fix their
            // order.
            Assert.Equal(new[] { cheap.Id, nut.Id }.OrderBy(o => o), linked.OrderBy(o => o));
        }

        [Fact]
        public void DynamicCategory_Rebuild_KeepsEachRulesConditionInAGroupWithACustomPropertyRule()
        {
            // (ErpNumber like key-* and price under 10) or the custom property Finish is Red: the cheap product and the red one.
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = Jalnotec.Tests.Data.TestDatabase.UnitOfWork();
            var website = new Website { Name = "Dynamic " + key, DomainName = key + ".example", Theme = new Theme { Name = "Dynamic " + key } };
            var cheap = new Product { ErpNumber = key + "-A", Name = key + "-A", UrlSegment = key + "-a", BasicListPrice = 5 };
            var red = new Product { ErpNumber = key + "-B", Name = key + "-B", UrlSegment = key + "-b", BasicListPrice = 50 };
            var dear = new Product { ErpNumber = key + "-C", Name = key + "-C", UrlSegment = key + "-c", BasicListPrice = 40 };
            unitOfWork.GetRepository<Product>().Insert(cheap);
            unitOfWork.GetRepository<Product>().Insert(red);
            unitOfWork.GetRepository<Product>().Insert(dear);
            // The products are saved first; the custom property then points at red through red.Id,
            // with ParentTable set to Product, and is written by the save that follows.
            unitOfWork.Save();
            // The property's name ends with the key, so the clause's CriteriaValue matches only
            // this run's row.
            unitOfWork.GetRepository<CustomProperty>().Insert(new CustomProperty { ParentId = red.Id, ParentTable = "Product", Name = "Finish" + key, Value = "Red" });

            var ruleType = new RuleType { Name = "Category" };
            var option = new RuleTypeOption { RuleType = ruleType, CriteriaType = "Object", CriteriaObject = "Product" };
            var manager = new RuleManager { RuleType = ruleType, Name = "Category" };
            // For a custom property clause, CriteriaValue carries the property's name and
            // SimpleValue carries the wanted value, Red.
            var finish = Clause("Product", "Value", "Equals", "Red", order: 3);
            finish.CriteriaType = "CustomProperty";
            finish.CriteriaValue = "Finish" + key;
            // Like key-* And price under 10, Or Finish is Red. Cheap: like and 5 both pass, so it
            // is selected. Red: like passes but 50 fails, so the And is false, but Red makes the
            // Or true. Dear: like passes but 40 fails, and it has no Finish, so it is not
            // selected.
            foreach (var clause in new[] { Clause("Product", "ErpNumber", "Like", key + "-*", order: 1), Clause("Product", "BasicListPrice", "LessThan", "10", "Or", order: 2), finish })
            {
                clause.RuleTypeOption = option;
                manager.RuleClauses.Add(clause);
            }

            var category = new Category { Website = website, Name = "Cheap or red " + key, UrlSegment = key, IsDynamic = true, RuleManager = manager };
            unitOfWork.GetRepository<Website>().Insert(website);
            unitOfWork.GetRepository<Category>().Insert(category);
            unitOfWork.Save();

            // The category has no links before this rebuild, so every link that follows comes from
            // the rules.
            Assert.True(Jalnotec.Tests.Data.TestDatabase.Locator.GetInstance<IDynamicCategoryRulesEngine>().Execute(category));

            var linked = unitOfWork.GetRepository<CategoryProduct>().GetTable().Where(o => o.CategoryId == category.Id).Select(o => o.ProductId).ToList();
            // Only cheap and red are linked, which shows that the Or on the price clause was kept
            // together with the custom property clause.
            Assert.Equal(new[] { cheap.Id, red.Id }.OrderBy(o => o), linked.OrderBy(o => o));
        }
    }
}
