namespace Jalnotec.Admin.Dtos
{
    using System;
    using System.ComponentModel.DataAnnotations;

    /// <summary>
    /// The answer types that the admin OData model names (ODataEdmModelProvider); an entity set's
    /// type carries its key.
    /// </summary>
    public class CustomPropertyDto
    {
        public Guid Id { get; set; }
    }

    public class SearchBoostAnalyzerDto
    {
        [Key]
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class OrderTotal
    {
    }

    public class UnitOfMeasureDto
    {
    }

    public class AcLanguagesDto
    {
    }

    public class ExperimentParticipantStatisticsDto
    {
    }
}
