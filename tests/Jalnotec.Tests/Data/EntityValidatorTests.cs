/*
 * Checks that EntityValidator applies a type's validation annotations to a dictionary of values.
 * Names are matched without regard to case, and errors are keyed by the property's real name.
 */
namespace Jalnotec.Tests.Data
{
    using System.Collections.Generic;
    using Jalnotec.Data.Entities;
    using Jalnotec.Data.Providers.EntityFramework;
    using Xunit;

    public class EntityValidatorTests
    {
        [Fact]
        public void Validate_ChecksTheAnnotationsOfTheValuesGiven_ByNameWithoutCase()
        {
            var validator = new EntityValidator();

            // The context hands the values in with lower-cased names; errors carry the property's name.
            var errors = validator.Validate(typeof(Affiliate), new Dictionary<string, object> { ["name"] = new string('x', 257) }, true);
            // 257 characters break Name's length rule and yield exactly one error, keyed "Name"
            // rather than "name".
            Assert.Equal("Name", Assert.Single(errors).Key);

            // With the last argument false, an empty name and a url give no errors.
            Assert.Empty(validator.Validate(typeof(Affiliate), new Dictionary<string, object> { ["name"] = string.Empty, ["url"] = "u" }, false));
            // A null Url gives one error keyed "Url".
            Assert.Equal("Url", Assert.Single(validator.Validate(typeof(Affiliate), new Dictionary<string, object> { ["Url"] = null }, false)).Key);
        }
    }
}
