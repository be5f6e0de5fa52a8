/*
 * Takes entity graphs through insert, read, update and delete, opening a new unit of work for each
 * stage so every read comes from the database. Rows are told apart by a country name that carries
 * a full GUID, so rows left by other runs do not match.
 */
namespace Jalnotec.Tests.Data
{
    using System;
    using System.Linq;
    using Jalnotec.Data.Entities;
    using Xunit;

    /// <summary>An entity graph through the program's unit of work and repositories, on PostgreSQL.</summary>
    public class PostgreSqlRoundTripTests
    {
        [Fact]
        public void Country_WithItsStates_IsInsertedReadUpdatedAndDeleted()
        {
            var name = "Country " + Guid.NewGuid().ToString("N");
            var unitOfWork = TestDatabase.UnitOfWork();
            var countries = unitOfWork.GetRepository<Country>();
            var country = countries.Create();
            country.Name = name;
            country.Abbreviation = "ZZ";
            // The states are never inserted on their own; inserting the country takes them along,
            // and the read below expects both.
            country.States.Add(new State { Name = "North", Abbreviation = "N", TaxRate = 1.25m });
            country.States.Add(new State { Name = "South", Abbreviation = "S" });
            countries.Insert(country);
            unitOfWork.Save();

            unitOfWork = TestDatabase.UnitOfWork();
            countries = unitOfWork.GetRepository<Country>();
            // States is reached through the navigation property of a tracked row, with no Include.
            var read = countries.GetTable().Single(o => o.Name == name);
            Assert.NotEqual(Guid.Empty, read.Id);
            Assert.Equal(new[] { "North", "South" }, read.States.OrderBy(o => o.Name).Select(o => o.Name));
            // The rate must come back as exactly 1.25m.
            Assert.Equal(1.25m, read.States.Single(o => o.Name == "North").TaxRate);

            read.Abbreviation = "ZY";
            read.States.Single(o => o.Name == "South").IsActive = true;
            // Save on the same unit of work writes both changes it tracked on the rows it read.
            unitOfWork.Save();

            unitOfWork = TestDatabase.UnitOfWork();
            var states = unitOfWork.GetRepository<State>();
            // Single also proves that North stayed inactive, and the projection joins through
            // Country to read the new abbreviation.
            var updated = states.GetTable().Where(o => o.Country.Name == name && o.IsActive).Select(o => new { o.Name, o.Country.Abbreviation }).Single();
            Assert.Equal("South", updated.Name);
            Assert.Equal("ZY", updated.Abbreviation);

            // The states are deleted before the country they belong to, and one Save sends all the
            // deletions.
            foreach (var state in states.GetTable().Where(o => o.Country.Name == name).ToList())
            {
                states.Delete(state);
            }

            unitOfWork.GetRepository<Country>().Delete(unitOfWork.GetRepository<Country>().GetTable().Single(o => o.Name == name));
            unitOfWork.Save();
            // A fresh unit of work checks the database, not the state of the unit that deleted the
            // rows.
            Assert.False(TestDatabase.UnitOfWork().GetRepository<Country>().GetTable().Any(o => o.Name == name));
        }

        [Fact]
        public void StateLinkedToATaxExemption_IsReadThroughTheJoinTable_InsideALoopOverAnotherQuery()
        {
            var name = "Country " + Guid.NewGuid().ToString("N");
            var unitOfWork = TestDatabase.UnitOfWork();
            var country = unitOfWork.GetRepository<Country>().Create();
            country.Name = name;
            country.Abbreviation = "ZX";
            var state = new State { Name = "East", Abbreviation = "E" };
            state.TaxExemptions.Add(new TaxExemption { Name = "Resale", Description = name });
            country.States.Add(state);
            unitOfWork.GetRepository<Country>().Insert(country);
            unitOfWork.Save();

            // The many-to-many link is mapped to StateTaxExemptionView, a view of the join entity's table.
            unitOfWork = TestDatabase.UnitOfWork();
            Assert.Equal(1, unitOfWork.GetRepository<StateTaxExemption>().GetTable().Count(o => o.State.Country.Name == name));
            // The inner query runs while this foreach is still reading the outer query's rows,
            // with read.Id captured as its filter.
            foreach (var read in unitOfWork.GetRepository<State>().GetTableAsNoTracking().Where(o => o.Country.Name == name))
            {
                Assert.Equal(new[] { "Resale" }, unitOfWork.GetRepository<TaxExemption>().GetTable().Where(o => o.States.Any(p => p.Id == read.Id)).Select(o => o.Name).ToList());
            }
        }
    }
}
