/*
 * Builds a two-option configuration page in memory, maps it to the configurator's models with
 * ConfiguratorMapperProfile and prices it with the controller's CreateSummary against a unit price
 * of 200. Size pairs its price adjustments with its values by position (S 0, L 25), and Finish
 * defaults to OAK at 5. Sending only Size=L gives 200 + 25 + 5 = 230; sending Size=XL matches no
 * Size entry, so only Finish's default adds and the price is 205.
 */
namespace Jalnotec.Tests.Catalog
{
    using System;
    using System.Collections.Specialized;
    using System.Linq;
    using AutoMapper;
    using Jalnotec.Configurator.Controllers;
    using Jalnotec.Configurator.Models;
    using Jalnotec.Core.Interfaces.Data;
    using Jalnotec.Data.Entities;
    using Moq;
    using Xunit;

    /// <summary>
    /// The configurator's summary (Configuration/Summary/{ERP number}): a configuration mapped by
    /// ConfiguratorMapperProfile, priced at the unit price plus the price adjustments of the entries chosen.
    /// </summary>
    public class ConfiguratorSummaryTests
    {
        [Fact]
        public void Summary_AddsTheChosenEntriesPrices_AnOptionNotSentKeepsItsDefault()
        {
            var page = new ConfigurationPage { Id = Guid.NewGuid(), PageNumber = 1 };
            var size = new ConfigurationOption { Id = Guid.NewGuid(), Name = "Size", Description = "Size", Sequence = 1, SelectionListValues = "S,L", SelectionListDisplays = "Small,Large", SelectionListPriceAdjustment = "0,25", DefaultValue = "S" };
            // ParentId points at Size by id; the mapped Finish is expected to resolve it to the
            // Size option model.
            var finish = new ConfigurationOption { Id = Guid.NewGuid(), Name = "Finish", Description = "Finish", Sequence = 2, ParentId = size.Id, SelectionListValues = "OAK,WAL", SelectionListDisplays = "Oak,Walnut", SelectionListPriceAdjustment = "5,12.5", DefaultValue = "OAK" };
            page.ConfigurationOptions.Add(size);
            page.ConfigurationOptions.Add(finish);
            var mapper = new MapperConfiguration(o => o.AddProfile<ConfiguratorMapperProfile>()).CreateMapper();
            var configuration = mapper.Map<ConfigurationModel>(new Configuration { Name = "Bench Builder", Revision = "1" });
            configuration.ConfigurationPages.Add(mapper.Map<ConfigurationPageModel>(page));
            // Only the unit of work factory is given; the other dependencies are null, and
            // CreateSummary runs without them.
            var controller = new ConfiguratorController(Mock.Of<IUnitOfWorkFactory>(), null, null, null, null, null);

            // The form values name Size only, so Finish falls back to its DefaultValue of OAK.
            var summary = controller.CreateSummary(configuration, new NameValueCollection { { "Size", "L" } }, 200m);

            Assert.Equal(230m, summary.UnitNetPrice);
            // Each tuple holds the option's name, the chosen entry's display text and that entry's
            // price adjustment.
            Assert.Equal(new[] { "Size Large 25", "Finish Oak 5" }, summary.ConfigurationOptions.Select(o => $"{o.Item1} {o.Item2} {o.Item3}"));
            Assert.Equal("Size", configuration.ConfigurationPages[0].ConfigurationOptions.Single(o => o.Name == "Finish").ParentConfigurationOption.Name);

            // A value that no entry has prices nothing for its option.
            Assert.Equal(205m, controller.CreateSummary(configuration, new NameValueCollection { { "Size", "XL" } }, 200m).UnitNetPrice);
        }
    }
}
