/*
 * Rounds prices according to a flag string of the form "mode|precision", such as "U|2". Round
 * reads the mode (Up, Down or Nearest) and the precision from the flags. When the injected
 * PricingSettings enables UseUpdatedRoundingLogic, it rounds the number directly. Otherwise it
 * rounds the absolute value after dividing it by 1000, then multiplies by 1000 and restores the
 * sign. RoundUp and RoundDown scale by 10^precision, apply Ceiling or Floor, and scale back.
 */
using System;
using Jalnotec.Core.Interfaces.Data;
using Jalnotec.Core.Interfaces.Dependency;
using Jalnotec.Core.Interfaces.Plugins.Pricing;
using Jalnotec.Core.SystemSetting.Groups.Catalog;

namespace Jalnotec.Plugins.Pricing
{
    public class PriceRounding : IPriceRound, IDependency {
        private readonly PricingSettings _pricingSettings;
        public PriceRounding(PricingSettings pricingSettings)
        {
            this._pricingSettings = pricingSettings;
        }
        /// <summary>
        /// Round the specified number using the specified calculation flags.
        /// </summary>
        /// <param name="number">The number.</param>
        /// <param name="calculationFlags">The calculation flags. U/D/N| Up/Down/Nearest sets the midpoint rules. n sets the precision.</param>
        /// <returns>System.Decimal.</returns>
        public virtual decimal Round(decimal number, string calculationFlags) {
            // When IsBlank reports the flags as blank, the number is returned without rounding.
            if (calculationFlags.IsBlank())
                return number;

            var precision = this.RoundingPrecision(calculationFlags);
            var mode = this.RoundingMidpoint(calculationFlags);
            // A null settings object selects the legacy path below.
            if (this._pricingSettings != null && this._pricingSettings.UseUpdatedRoundingLogic)
            {
                return this.NewRoundingLogic(number, precision, mode);
            }
            var result = Math.Abs(number) / 1000;
            if (mode == RoundingMode.Up && result > decimal.Zero)
            {
                // Rounding up only applies when the scaled value is above zero, so a
                // zero price stays zero.
                var rounded = Math.Round(result, precision, MidpointRounding.AwayFromZero);

                // If the away-from-zero rounding fell below the value, one unit of the last kept
                // digit is added. For 1.2345 at precision 0, it rounds to 1, and 0.2345 > 0 gives
                // 2, so the price is 2000.
                result = (result - rounded) > decimal.Zero ? rounded + (decimal)Math.Pow(10, (precision * -1)) : rounded;
            }
            else if (mode == RoundingMode.Down)
            {
                result = this.RoundDown(result, precision);
            }
            else if (mode == RoundingMode.Nearest)
            {
                result = Math.Round(result, precision, MidpointRounding.AwayFromZero);
            }

            result = result * 1000;

            // The sign is reapplied here because the rounding above ran on Math.Abs.
            if (number < decimal.Zero)
                result = result * decimal.MinusOne;

            return result;
        }

        private decimal NewRoundingLogic(decimal number, int precision, RoundingMode midpoint)
        {
            switch (midpoint)
            {
                case RoundingMode.Up:
                    // Ceiling moves toward positive infinity, so with precision 2, 12.341 gives
                    // 12.35 and -12.349 gives -12.34.
                    return this.RoundUp(number, precision);
                case RoundingMode.Nearest:
                    return Math.Round(number, precision, MidpointRounding.AwayFromZero);
                case RoundingMode.Down:
                    return this.RoundDown(number, precision);
            }
            return number;
        }
        private decimal RoundUp(decimal number, int precision)
        {
            var divisor = Convert.ToDecimal(Math.Pow(10, precision));
            return Math.Ceiling(number * divisor) / divisor;
        }
        private decimal RoundDown(decimal number, int precision)
        {
            var divisor = Convert.ToDecimal(Math.Pow(10, precision));
            return Math.Floor(number * divisor) / divisor;
        }

        protected virtual int RoundingPrecision(string calculationFlags) {
            var flags = calculationFlags.Split('|');
            // "U|2" gives 2; a missing or non-numeric second segment gives 0.
            if (flags.Length <= 1 || !int.TryParse(flags[1], out var precision))
                return 0;

            return precision;
        }

        protected virtual RoundingMode RoundingMidpoint(string calculationFlags) {
            var flags = calculationFlags.Split('|');
            if (flags.Length == 0)
                return RoundingMode.Nearest;

            // Only the first segment is read, case-insensitively; "u" and "d" select Up and Down,
            // and any other text selects Nearest.
            switch (flags[0].ToLower()) {
                case "u":
                    return RoundingMode.Up;
                case "d":
                    return RoundingMode.Down;
                default:
                    return RoundingMode.Nearest;
            }
        }

        protected enum RoundingMode {
            Up,
            Down,
            Nearest
        }
    }
}
