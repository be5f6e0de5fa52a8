/*
 * Maps a CustomerBudget's numbered PeriodNBudget and PeriodNActual properties to and from plain
 * decimals. Property names are built from the period number, and the properties are read or
 * written through reflection.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Jalnotec.Data.Entities.Extensions
{
    public static class CustomerBudgetExtensions
    {
        public static void SetPeriodBudgets(this CustomerBudget customerBudget, List<decimal> periodBudgets)
        {
            for (var period = 1; period <= 13; period++)
            {
                var propertyInfo = typeof(CustomerBudget).GetProperty($"Period{period}Budget");
                // Missing entries become zero, and entries past the 13th are ignored. For example,
                // a 12-item list sets Period13Budget to zero.
                propertyInfo.SetValue(customerBudget, period > periodBudgets.Count ? decimal.Zero : periodBudgets[period - 1]);
            }
        }

        public static decimal GetPeriodBudget(this CustomerBudget customerBudget, int period)
        {
            return GetDecimal(customerBudget, $"Period{period}Budget");
        }

        public static decimal GetPeriodActual(this CustomerBudget customerBudget, int period)
        {
            return GetDecimal(customerBudget, $"Period{period}Actual");
        }

        /// <summary>
        /// A null budget gives zero. Otherwise the value is converted to a string and parsed back.
        /// A value that fails to parse also gives zero, because TryParse sets its result to zero on
        /// failure.
        /// </summary>
        private static decimal GetDecimal(CustomerBudget customerBudget, string propertyName)
        {
            if (customerBudget == null)
            {
                return decimal.Zero;
            }

            var propertyInfo = typeof(CustomerBudget).GetProperty(propertyName);
            var value = decimal.Zero;
            var decimalValue = propertyInfo.GetValue(customerBudget);

            if (decimalValue != null)
            {
                decimal.TryParse(decimalValue.ToString(), out value);
            }

            return value;
        }
    }
}
