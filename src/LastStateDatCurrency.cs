namespace FT2toFT3SettingsConverter
{
    /// <summary>
    /// One currency quote line of the state file; all fields stay as the raw text from the file.
    /// </summary>
    public class LastStateDatCurrency
    {
        public string Name { get; set; }

        public string LastTickArrayPos { get; set; }

        public string LastCurrencyQuotation { get; set; }

        public string QuotationDate { get; set; }
    }
}
