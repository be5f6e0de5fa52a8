namespace Jalnotec.Tests.Data
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Jalnotec.Data.Providers.EntityFramework;
    using Xunit;

    public class EntityValidatorTests
    {
        public class Sample
        {
            [Required]
            [StringLength(5)]
            public string Name { get; set; }

            [Required]
            public string Code { get; set; }
        }

        [Fact]
        public void Validate_ChecksAnnotationsOfTheValuesGiven_ByNameWithoutCase()
        {
            var validator = new EntityValidator();

            // The context hands the values in with lower-cased names; errors carry the property's name.
            var errors = validator.Validate(typeof(Sample), new Dictionary<string, object> { ["name"] = "toolong" }, true);
            Assert.Equal("Name", Assert.Single(errors).Key);

            Assert.Empty(validator.Validate(typeof(Sample), new Dictionary<string, object> { ["name"] = "short", ["code"] = "c" }, false));
            Assert.Equal("Code", Assert.Single(validator.Validate(typeof(Sample), new Dictionary<string, object> { ["Code"] = null }, false)).Key);
        }
    }
}
