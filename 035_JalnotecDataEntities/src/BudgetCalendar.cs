/*
 * Holds a customer's fiscal calendar for one year in the BudgetCalendar table, with up to thirteen
 * period start dates and a fiscal year end date.
 */
namespace Jalnotec.Data.Entities
{
  using System;
  using System.ComponentModel.DataAnnotations.Schema;
  using Jalnotec.Core.Interfaces.Data;

  [Table("BudgetCalendar")]
  public class BudgetCalendar : EntityBase
  {
    /// <summary>
    /// CustomerId and FiscalYear together form the natural key, so in key terms each customer has
    /// one row per fiscal year.
    /// </summary>
    [NaturalKeyField(Order = 0)]
    public virtual Guid CustomerId { get; set; }

    [NaturalKeyField(Order = 1)]
    public virtual int FiscalYear { get; set; }

    /// <summary>
    /// Every date is nullable, so periods can be left unset. This class enforces no ordering
    /// between the dates.
    /// </summary>
    public virtual DateTimeOffset? Period1StartDate { get; set; }

    public virtual DateTimeOffset? Period2StartDate { get; set; }

    public virtual DateTimeOffset? Period3StartDate { get; set; }

    public virtual DateTimeOffset? Period4StartDate { get; set; }

    public virtual DateTimeOffset? Period5StartDate { get; set; }

    public virtual DateTimeOffset? Period6StartDate { get; set; }

    public virtual DateTimeOffset? Period7StartDate { get; set; }

    public virtual DateTimeOffset? Period8StartDate { get; set; }

    public virtual DateTimeOffset? Period9StartDate { get; set; }

    public virtual DateTimeOffset? Period10StartDate { get; set; }

    public virtual DateTimeOffset? Period11StartDate { get; set; }

    public virtual DateTimeOffset? Period12StartDate { get; set; }

    public virtual DateTimeOffset? Period13StartDate { get; set; }

    public virtual DateTimeOffset? FiscalYearEndDate { get; set; }

    public virtual Customer Customer { get; set; }
  }
}
