/*
 * Command-line demo that takes three arguments: an indicators folder, a state file and a tools
 * file. It prints what each parser in the library reads from them. First it lists the indicator
 * file names. Then it prints the state file's scalar fields, currencies and order records. Last,
 * it writes one line for each tool line it recognises. It returns 2 when the argument count is
 * wrong and 0 once all three parts are printed.
 */
using System;
using System.IO;
using System.Linq;
using FT2toFT3SettingsConverter;

namespace Example
{
    /// <summary>
    /// Runs each part of the library on the files given: Program folder stateFile toolsFile.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <folder> <state file> <tools file>");
                return 2;
            }

            // A null or missing folder gives an empty list here, not an exception, so the check
            // below covers that case.
            var indicators = new IndicatorWorker(args[0]).IndicatorsList;
            if (indicators.Count == 0) Console.WriteLine("No indicators found");
            foreach (var indicator in indicators)
            {
                Console.WriteLine("Indicator: " + Path.GetFileName(indicator.FilePath));
            }

            // A missing state file leaves the string fields null and the lists empty, so those
            // print as blanks.
            var s = new LastStateDat(args[1]);
            Console.WriteLine($"LastTicket={s.LastTicket} Time={s.Time} StartDateTime={s.StartDateTime} EndDateTime={s.EndDateTime} Deposit={s.Deposit} Balance={s.Balance} Equity={s.Equity} Margin={s.Margin} MaxBalance={s.MaxBalance} CurrListSize={s.CurrListSize}");
            Console.WriteLine($"HistoryListSize={s.HistoryListSize} OpenPosListSize={s.OpenPosListSize}");
            foreach (var c in s.Currencies)
            {
                Console.WriteLine($"Currency: {c.Name} {c.LastTickArrayPos} {c.LastCurrencyQuotation} {c.QuotationDate}");
            }
            // History and open records are tagged with a label and concatenated, so one loop
            // prints both kinds.
            foreach (var r in s.HistoryList.Select(r => ("History", r)).Concat(s.OpenPosList.Select(r => ("Open", r))))
            {
                var x = r.Item2;
                Console.WriteLine($"{r.Item1}: #{x.OrderID} {x.OrderOpenDate} {x.OrderType} {x.Lot} {x.Currency} {x.OpenPrice} {x.StopLoss} {x.TakeProfit} {x.CloseTime} {x.ClosePrice} {x.Swap} {x.ProfitUsd} {x.ProfitPoints} {x.MaxEquity} {x.MinEquity} \"{x.Comment}\" {x.MagicNumber}");
            }

            // Blank and whitespace-only lines are skipped before parsing.
            foreach (var line in File.ReadLines(args[2]).Where(l => l.Trim().Length > 0))
            {
                // Unknown or malformed lines come back as null, and the broken ones are also
                // logged to standard error.
                var tool = Helper.GetGraphicTool(line);
                if (tool == null)
                {
                    Console.WriteLine("Not recognised: " + line);
                    continue;
                }
                // Zip pairs each time with its price; ReadPoints adds one of each per point, so
                // the lists line up.
                var points = string.Join(", ", tool.Times.Zip(tool.Prices, (t, p) => t + " " + p));
                var levels = string.Join(", ", tool.Levels.Select(l => $"{l.Value} {l.Text} {l.Color} {l.LineType} {l.Width}"));
                // Only LineTool and TextTool carry a field beyond the common head.
                var extra = tool is LineTool lt ? " ToolType=" + lt.ToolType : tool is TextTool tt ? " Text=" + tt.Text : "";
                Console.WriteLine($"{tool.GetType().Name} {tool.ToolName} Color={tool.Color} LineType={tool.LineType} Width={tool.Width} Points=[{points}]" + (levels.Length > 0 ? $" Levels=[{levels}]" : "") + extra);
            }
            return 0;
        }
    }
}
