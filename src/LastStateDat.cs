/*
 * Reads a state file line by line, where a line's position decides its meaning: the first ten
 * lines are key=value fields in the order of LastStateDatProperty, and every later line is
 * classified by its content. Later lines yield currency quotes, a history list size, an
 * open-position list size and order records. Records go to HistoryList until the open-position
 * size line is seen and to OpenPosList afterwards, so the file's section order decides where each
 * record lands. A missing file leaves the lists empty and the strings null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace FT2toFT3SettingsConverter
{
    public class LastStateDat
    {
        /// <summary>
        /// Member values 0 to 9 equal the zero-based line indexes they parse; reordering or
        /// inserting members shifts which line fills which property.
        /// </summary>
        enum LastStateDatProperty
        {
            LastTicket,
            Time,
            StartDateTime,
            EndDateTime,
            Deposit,
            Balance,
            Equity,
            Margin,
            MaxBalance,
            CurrListSize
        }

        public string LastTicket { get; set; }
        public string Time { get; set; }
        public string StartDateTime { get; set; }
        public string EndDateTime { get; set; }
        public string Deposit { get; set; }
        public string Balance { get; set; }
        public string Equity { get; set; }
        public string Margin { get; set; }
        public string MaxBalance { get; set; }
        public string CurrListSize { get; set; }
        public List<LastStateDatCurrency> Currencies { get; set; }
        public string HistoryListSize { get; set; }
        public List<LastStateDatRecord> HistoryList { get; set; }
        public string OpenPosListSize { get; set; }
        public List<LastStateDatRecord> OpenPosList { get; set; }
        /// <summary>
        /// Once set it sends records to OpenPosList instead of HistoryList and is never cleared, so
        /// every later record counts as an open position.
        /// </summary>
        bool _isOpenPosList = false;
        public LastStateDat(string filePath)
        {
            Currencies = new List<LastStateDatCurrency>();
            HistoryList = new List<LastStateDatRecord>();
            OpenPosList = new List<LastStateDatRecord>();
            LoadData(filePath);
        }

        void LoadData(string filePath)
        {
            if (File.Exists(filePath))
            {
                int currentDataIndex = 0;
                using (StreamReader sr = new StreamReader(filePath))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        FillDataByIndex(currentDataIndex, line);
                        currentDataIndex++;
                    }
                }
            }
        }

        void FillDataByIndex(int currIndex, string line)
        {
            // Indexes 10 and above are not enum members, so those lines fall to default.
            switch ((LastStateDatProperty)currIndex)
            {
                case LastStateDatProperty.LastTicket:
                    // A value such as "#23952" is stored as "23952".
                    LastTicket = GetValueAfterEqualSign(line).Replace("#","");
                    break;
                case LastStateDatProperty.Time:
                    Time = GetValueAfterEqualSign(line);
                    break;
                case LastStateDatProperty.StartDateTime:
                    StartDateTime= GetValueAfterEqualSign(line);
                    break;
                case LastStateDatProperty.EndDateTime:
                    EndDateTime= GetValueAfterEqualSign(line);
                    break;
                case LastStateDatProperty.Deposit:
                    Deposit= GetValueAfterEqualSign(line);
                    break;
                case LastStateDatProperty.Balance:
                    Balance= GetValueAfterEqualSign(line);
                    break;
                case LastStateDatProperty.Equity:
                    Equity= GetValueAfterEqualSign(line);
                    break;
                case LastStateDatProperty.Margin:
                    Margin= GetValueAfterEqualSign(line);
                    break;
                case LastStateDatProperty.MaxBalance:
                    MaxBalance= GetValueAfterEqualSign(line);
                    break;
                case LastStateDatProperty.CurrListSize:
                    CurrListSize = GetValueAfterEqualSign(line);
                    break;

                default:
                    string[] split = line.Split(' ');
                    // A line with exactly five space-separated fields is a currency quote.
                    if (split.Length == 5)
                    {
                        //LAST_TICK_ARRAY_POS USDCHF 1.27202 2013.12.06 07:32:01
                        LastStateDatCurrency cur = new LastStateDatCurrency();
                        // For the sample above, Name is "USDCHF" and QuotationDate rejoins the
                        // date and time fields as "2013.12.06 07:32:01".
                        cur.LastTickArrayPos = split[0];
                        cur.Name = split[1];
                        cur.LastCurrencyQuotation = split[2];
                        cur.QuotationDate = split[3] + " " + split[4];
                        Currencies.Add(cur);
                    }
                    else if (line.ToLower().Contains("historylistsize"))
                    {
                        HistoryListSize = GetValueAfterEqualSign(line);
                    }
                    else
                    {
                        if (line.ToLower().Contains("openposlistsize"))
                        {
                            OpenPosListSize = GetValueAfterEqualSign(line);
                            _isOpenPosList = true;
                        }

                        // Lines of eleven or more fields are order records; other lines, with no
                        // size key and up to ten fields, are ignored.
                        if (split.Length > 10)
                        {
                            //#23952 2014.07.09 16:54 sell 1 USDJPY 101.81 0.0 0.0 2014.07.09 16:54 0.0 0.0 -0.001 22 0.3 0.3 "" 0
                            string work = line;
                            // Each Helper call cuts its field from work, so the assignment order
                            // below must match the column order of the sample line above.
                            LastStateDatRecord rec = new LastStateDatRecord();
                            rec.OrderID = Helper.GetOneEntity(ref work).Replace("#", "");//#23952
                            rec.OrderOpenDate = Helper.GetDateTime(ref work);//2014.07.09 16:54 
                            // The order type is the letters and spaces before the next digit,
                            // which allows multi-word types.
                            Match m = Regex.Match(work, @"[a-zA-Z\s]*?(?=\d)");
                            // For the sample it matches "sell " at the start; when work already
                            // starts with a digit the lazy match is empty but succeeds, so
                            // OrderType becomes empty and nothing is removed.
                            if (m.Success)
                            {
                                rec.OrderType = m.Value.Trim();//sell
                                work = work.Remove(0, m.Length).Trim();
                            }
                            rec.Lot = Helper.GetOneEntity(ref work);//1       
                            rec.Currency = Helper.GetOneEntity(ref work);//USDJPY     
                            rec.OpenPrice = Helper.GetOneEntity(ref work);//101.8   
                            rec.StopLoss = Helper.GetOneEntity(ref work);//0.0       
                            rec.TakeProfit = Helper.GetOneEntity(ref work);//0.0       
                            rec.CloseTime = Helper.GetDateTime(ref work);//2014.07.09 16:54 
                            rec.ClosePrice = Helper.GetOneEntity(ref work);//0.0    
                            rec.Swap = Helper.GetOneEntity(ref work);//0.0       
                            rec.ProfitUsd = Helper.GetOneEntity(ref work);//-0.001   
                            rec.ProfitPoints = Helper.GetOneEntity(ref work);//22     
                            rec.MaxEquity = Helper.GetOneEntity(ref work);//0.3   
                            rec.MinEquity = Helper.GetOneEntity(ref work);//0.3     
                            // For the tail `"" 0` the first Remove leaves `" 0`, the closing quote
                            // is at 0, so Comment is empty and the trimmed rest gives MagicNumber
                            // "0".
                            work = work.Remove(0, work.IndexOf('"') + 1);
                            int closingQuoteIndex = work.IndexOf('"');
                            rec.Comment = work.Substring(0, closingQuoteIndex);//""       
                            work = work.Remove(0, closingQuoteIndex + 1);
                            rec.MagicNumber = work.Trim();//0
                            if (rec.Currency == "empty")
                            {
                                rec.Currency = "";
                            }
                            if (_isOpenPosList)
                            {
                                OpenPosList.Add(rec);
                            }
                            else
                            {
                                HistoryList.Add(rec);
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Takes the text after the last '=', e.g. "a=b=c" gives "c"; with no '=' LastIndexOf is
        /// -1, so the whole line comes back.
        /// </summary>
        static string GetValueAfterEqualSign(string line)
        {
            return line.Substring(line.LastIndexOf("=", StringComparison.Ordinal) + 1);
        }
    }
}
