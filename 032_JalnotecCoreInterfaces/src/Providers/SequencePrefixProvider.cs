using System.Globalization;
using Jalnotec.Common.Providers;

namespace Jalnotec.Core.Interfaces.Providers
{
    /// <summary>
    /// Puts the app setting SequencePrefix (a whole number from 1 to 20) in front of the numbers that
    /// the sequence tables hand out (order, customer and content numbers): prefix 3 turns 42 into
    /// 300000042. A number of 100000000 or more already has its prefix (the content key provider
    /// counts only the keys below that), and without the setting numbers stay as they are.
    /// </summary>
    public class SequencePrefixProvider
    {
        private const int PrefixStep = 100000000;

        public static SequencePrefixProvider Current { get; } = new SequencePrefixProvider();

        public virtual int AddPrefixIfNeeded(int number)
        {
            return int.TryParse(AppSettingProvider.Current["SequencePrefix"], NumberStyles.None, CultureInfo.InvariantCulture, out var prefix) && prefix > 0 && number < PrefixStep
                       ? (prefix * PrefixStep) + number
                       : number;
        }
    }
}
