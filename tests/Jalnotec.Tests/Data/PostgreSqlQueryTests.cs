/*
 * Inserts a country with five states and a log row under a random eight-character tag, then runs
 * the program's query forms through a fresh unit of work, so results come from SQL run on
 * PostgreSQL rather than from objects already in memory. The tag is the country's IsoCode2 and
 * starts every state name, which keeps each query to this run's rows. The finally block deletes
 * all of them even when an assertion fails.
 */
namespace Jalnotec.Tests.Data
{
    using System;
    using System.Data.Entity;
    using System.Linq;
    using Jalnotec.Data.Entities;
    using Xunit;

    /// <summary>The query forms the program's repositories and services make, through its unit of work on PostgreSQL.</summary>
    public class PostgreSqlQueryTests
    {
        [Fact]
        public void QueryForms_ReadTheRowsTheyAskFor()
        {
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var unitOfWork = TestDatabase.UnitOfWork();
            var country = new Country { Name = "Forms " + tag, Abbreviation = "F", IsoCode2 = tag };
            for (var i = 0; i < 5; i++)
            {
                // State i has TaxRate i and is active when i is even: 0, 2 and 4 are active with
                // rates summing to 6, while 1 and 3 are not and sum to 4.
                country.States.Add(new State { Name = tag + " State " + i, Abbreviation = "S" + i, TaxRate = i, IsActive = i % 2 == 0 });
            }

            unitOfWork.GetRepository<Country>().Insert(country);
            var log = new ApplicationLog { Source = tag, Message = "identity" };
            unitOfWork.GetRepository<ApplicationLog>().Insert(log);
            unitOfWork.Save();
            // The identity column comes back from the insert.
            Assert.True(log.Sequence > 0);

            unitOfWork = TestDatabase.UnitOfWork();
            // The query is deferred, so each assertion runs it again with its own operators, and
            // the finally block reuses it to find the states to delete.
            var states = unitOfWork.GetRepository<State>().GetTable().Where(o => o.Country.IsoCode2 == tag);
            try
            {
                // Include, of a collection and of a reference.
                Assert.Equal(5, unitOfWork.GetRepository<Country>().GetTableAsNoTracking().Include(o => o.States).Single(o => o.IsoCode2 == tag).States.Count);
                Assert.Equal(tag, states.AsNoTracking().Include(o => o.Country).First().Country.IsoCode2);

                // Ordering and paging.
                Assert.Equal(new[] { "S3", "S2" }, states.OrderByDescending(o => o.Name).Skip(1).Take(2).Select(o => o.Abbreviation).ToArray());

                // Count, Any, and Contains as IN.
                Assert.Equal(3, states.Count(o => o.IsActive));
                // Rates run from 0 to 4, so one rate exceeds 3 and none exceeds 4.
                Assert.True(states.Any(o => o.TaxRate > 3));
                Assert.False(states.Any(o => o.TaxRate > 4));
                var wanted = new[] { "S1", "S4", "none" };
                // Of the three values only S1 and S4 exist, which gives 2.
                Assert.Equal(2, states.Count(o => wanted.Contains(o.Abbreviation)));

                // String functions.
                Assert.Equal(5, states.Count(o => o.Name.StartsWith(tag) && o.Name.Contains("State") && o.Name.EndsWith(o.Abbreviation.Substring(1))));
                // The lowest name ends in 0, so its abbreviation S0 lowers to s0.
                Assert.Equal("s0", states.OrderBy(o => o.Name).Select(o => o.Abbreviation.ToLower()).First());
                // The longest name is the tag, the seven characters of " State " and one digit,
                // hence tag.Length + 8.
                Assert.Equal(tag.Length + 8, states.Max(o => o.Name.Length));

                // Date functions.
                var now = DateTimeOffset.UtcNow;
                Assert.Equal(5, states.Count(o => o.CreatedOn > DbFunctions.AddDays(now, -1) && o.CreatedOn.Year == now.Year));

                // Grouping with aggregates.
                var groups = states.GroupBy(o => o.IsActive).Select(g => new { g.Key, Count = g.Count(), Sum = g.Sum(o => o.TaxRate) }).OrderBy(o => o.Key).ToList();
                // Groups are ordered by key with false first: the two inactive states, then the
                // three active ones.
                Assert.Equal(new[] { 2, 3 }, groups.Select(o => o.Count));
                Assert.Equal(new[] { 4m, 6m }, groups.Select(o => o.Sum));
            }
            finally
            {
                unitOfWork.GetRepository<ApplicationLog>().Delete(unitOfWork.GetRepository<ApplicationLog>().GetTable().Single(o => o.Source == tag));
                // The states are deleted before their country, children ahead of the row they
                // point to, and the one Save below sends every deletion.
                foreach (var state in states.ToList())
                {
                    unitOfWork.GetRepository<State>().Delete(state);
                }

                unitOfWork.GetRepository<Country>().Delete(unitOfWork.GetRepository<Country>().GetTable().Single(o => o.IsoCode2 == tag));
                unitOfWork.Save();
            }
        }
    }
}
