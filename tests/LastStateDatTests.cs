/*
 * Tests LastStateDat on a key=value state file. It covers the scalar fields and the currency block
 * sized by CurrListSize. It also covers the history and open-position blocks, each sized by its
 * own count line, and the case of a missing file.
 */
using System.IO;
using Xunit;

namespace FT2toFT3SettingsConverter.Tests
{
    public class LastStateDatTests
    {
        [Fact]
        public void ParsesFieldsCurrenciesAndRecords()
        {
            string path = Path.GetTempFileName();
            // The '#' before LastTicket and before each order ID is expected to be dropped. A
            // currency line is ordered as tick position, name, quote, then a date-time with
            // seconds.
            File.WriteAllLines(path, new[]
            {
                "LastTicket=#23953", "Time=2014.07.09 16:54", "StartDateTime=2014.07.01 00:00",
                "EndDateTime=2014.08.01 00:00", "Deposit=10000", "Balance=10000.5", "Equity=10001",
                "Margin=0", "MaxBalance=10002", "CurrListSize=1",
                "LAST_TICK_ARRAY_POS USDCHF 1.27202 2013.12.06 07:32:01",
                "HistoryListSize=1",
                "#23952 2014.07.09 16:54 sell 1 USDJPY 101.81 0.0 0.0 2014.07.09 16:54 0.0 0.0 -0.001 22 0.3 0.3 \"\" 0",
                "OpenPosListSize=1",
                "#23953 2014.07.10 10:00 buy limit 2 empty 101.5 0.0 0.0 2014.07.10 10:00 0.0 0.0 0.5 7 1.1 0.9 \"my note\" 42"
            });

            var state = new LastStateDat(path);
            // The file is deleted before any assertion, so the constructor must read everything it
            // needs up front.
            File.Delete(path);

            Assert.Equal("23953", state.LastTicket);
            Assert.Equal("2014.07.09 16:54", state.Time);
            Assert.Equal("1", state.CurrListSize);
            var cur = Assert.Single(state.Currencies);
            Assert.Equal("USDCHF", cur.Name);
            // LastTickArrayPos keeps the literal first token of the currency line.
            Assert.Equal("LAST_TICK_ARRAY_POS", cur.LastTickArrayPos);
            Assert.Equal("1.27202", cur.LastCurrencyQuotation);
            Assert.Equal("2013.12.06 07:32:01", cur.QuotationDate);
            Assert.Equal("1", state.HistoryListSize);
            Assert.Equal("1", state.OpenPosListSize);

            // The 17 fields include a negative ProfitUsd, and the empty quoted comment becomes "".
            var rec = Assert.Single(state.HistoryList);
            Assert.Equal(
                new[] { "23952", "2014.07.09 16:54", "sell", "1", "USDJPY", "101.81", "0.0", "0.0", "2014.07.09 16:54", "0.0", "0.0", "-0.001", "22", "0.3", "0.3", "", "0" },
                new[] { rec.OrderID, rec.OrderOpenDate, rec.OrderType, rec.Lot, rec.Currency, rec.OpenPrice, rec.StopLoss, rec.TakeProfit, rec.CloseTime, rec.ClosePrice, rec.Swap, rec.ProfitUsd, rec.ProfitPoints, rec.MaxEquity, rec.MinEquity, rec.Comment, rec.MagicNumber });

            var open = Assert.Single(state.OpenPosList);
            // "buy limit" stays as one order type across its space. The currency token "empty"
            // reads as an empty string, and the quotes around "my note" are stripped.
            Assert.Equal("buy limit", open.OrderType);
            Assert.Equal("", open.Currency);
            Assert.Equal("7", open.ProfitPoints);
            Assert.Equal("my note", open.Comment);
            Assert.Equal("42", open.MagicNumber);
        }

        [Fact]
        public void MissingFileLeavesFieldsNullAndListsEmpty()
        {
            // With no file the constructor doesn't throw: string fields stay null and lists are
            // empty rather than null.
            var state = new LastStateDat(Path.Combine(Path.GetTempPath(), "no-such-state.dat"));

            Assert.Null(state.LastTicket);
            Assert.Empty(state.Currencies);
            Assert.Empty(state.HistoryList);
            Assert.Empty(state.OpenPosList);
        }
    }
}
