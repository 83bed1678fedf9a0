/*
 * Holds one order row from the state file, each column kept as the raw text read, with no number
 * or date conversion.
 */
namespace FT2toFT3SettingsConverter
{
    public class LastStateDatRecord
    {
        public string OrderID { get; set; }

        public string OrderOpenDate { get; set; }

        public string OrderType { get; set; }

        public string Lot { get; set; }

        public string Currency { get; set; }

        public string OpenPrice { get; set; }

        public string StopLoss { get; set; }

        public string TakeProfit { get; set; }

        public string CloseTime { get; set; }

        public string ClosePrice { get; set; }

        public string Swap { get; set; }

        public string ProfitUsd { get; set; }

        public string ProfitPoints { get; set; }

        public string MagicNumber { get; set; }

        /// <summary>
        /// Text between the record's pair of double quotes, without the quotes; an empty pair gives
        /// an empty string.
        /// </summary>
        public string Comment { get; set; }

        public string MinEquity { get; set; }

        public string MaxEquity { get; set; }
    }
}
