/*
 * Maps a Currency_Rate row, which pairs a currency code with its numeric rate.
 */
using SolveIT2.Database;

namespace BelreTro.Modules
{
    [DBTable("Currency_Rate")]
    public class CurrencyRate : DBRow
    {
        [DBField("Code")]
        public string Code;

        [DBField("Rate")]
        public double Rate;
    }
}
