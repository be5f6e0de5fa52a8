/*
 * Checks the experiment lookups over a mocked list: pending, active and last completed by content
 * key, and the keys of an open experiment. A key may sit in the original slot or any variant slot.
 * The status filter is what separates the lookups.
 */
namespace Jalnotec.Tests.Data
{
    using System;
    using System.Linq;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Repositories;
    using Moq;
    using Xunit;

    /// <summary>
    /// The experiment lookups by status name and by any of an experiment's content keys.
    /// </summary>
    public class ExperimentRepositoryTests
    {
        [Fact]
        public void Lookups_MatchAnyContentKeySlot_ByStatus()
        {
            var draft = new Experiment { OriginalContentKey = 1, Variant1ContentKey = 2, Status = Experiment.StatusType.Draft.ToString() };
            var running = new Experiment { OriginalContentKey = 10, Variant1ContentKey = 11, Variant3ContentKey = 13, Status = Experiment.StatusType.Running.ToString() };
            var completedEarlier = new Experiment { OriginalContentKey = 10, Status = Experiment.StatusType.Completed.ToString(), CompletedOn = DateTimeOffset.Now.AddDays(-9) };
            var completedLater = new Experiment { OriginalContentKey = 10, Variant2ContentKey = 12, Status = Experiment.StatusType.Completed.ToString(), CompletedOn = DateTimeOffset.Now.AddDays(-2) };
            var dataProvider = new Mock<IDataProvider>();
            // Both completed experiments share original key 10. The earlier one is listed first,
            // so picking the later one must come from CompletedOn.
            dataProvider.Setup(o => o.LinqQuery<Experiment>()).Returns(new[] { completedEarlier, draft, completedLater, running }.AsQueryable());
            var repository = new ExperimentRepository { DataProvider = dataProvider.Object };

            // Key 2 is the draft's variant 1, so the draft is pending for it.
            Assert.Same(draft, repository.GetPendingExperimentByContentKey(2));
            // A draft is not active, so no active experiment has key 2.
            Assert.Null(repository.GetActiveExperimentByContentKey(2));
            // Key 13 sits only in the running experiment's third variant slot.
            Assert.Same(running, repository.GetActiveExperimentByContentKey(13));
            // Of the two completed experiments with key 10, the one completed two days ago wins
            // over the one from nine days ago.
            Assert.Same(completedLater, repository.GetLastCompletedExperimentByContentKey(10));
            // Key 11 belongs to the running experiment. Its keys come back in slot order
            // (original, variant 1, variant 3), and the empty slots are left out.
            Assert.Equal(new[] { 10, 11, 13 }, repository.GetContentKeysForOpenExperiment(11));
            // Key 12 appears only in a completed experiment, which is not open.
            Assert.Empty(repository.GetContentKeysForOpenExperiment(12));
        }
    }
}
