/*
 * Splits space-delimited text records into fields and maps tool names to objects. Most parsers
 * take the line by ref, return its leading piece and cut that piece plus one separator from the
 * caller's string. A caller walks a record left to right by calling them in field order, as
 * LastStateDat does for order lines. GetGraphicTool picks a GraphicTool subclass from the first
 * word of a line and passes the whole trimmed line to its constructor.
 */
using System;
using ForexTesterSoftware.Lib;

namespace FT2toFT3SettingsConverter
{
    public static class Helper
    {
        /// <summary>
        /// int.Parse throws on non-numeric text, and a number outside the enum's named members
        /// still casts without error, since C# enum casts do not check range.
        /// </summary>
        public static LineType GetLineTypeByText(string type)
        {
            return (LineType)int.Parse(type);
        }

        /// <summary>
        /// Surrounding whitespace is trimmed before matching; any name not listed, including
        /// tool_PolyLine, gives obj_Unknown.
        /// </summary>
        public static ToolType GetToolTypeByString(string type)
        {
            type = type.Trim();
            switch (type)
            {
                case "tool_VLine":
                    return ToolType.obj_AnyObject;
                case "tool_HLine":
                    return ToolType.obj_HLine;
                case "tool_Ray":
                    return ToolType.obj_Ray;
                case "tool_TrendLine":
                    return ToolType.obj_TrendLine;
            }

            return ToolType.obj_Unknown;
        }

        /// <summary>
        /// Takes the first two space-separated fields, date and time, and leaves the rest after the
        /// second space; e.g. "2014.07.09 16:54 sell 1" returns "2014.07.09 16:54" and leaves "sell
        /// 1". Without a second space Substring gets -1 and throws.
        /// </summary>
        public static string GetDateTime(ref string workLine)
        {
            //2013.06.07 15:00 <-format
            int spaceIndex = workLine.IndexOf(' ');
            spaceIndex = workLine.IndexOf(' ', spaceIndex + 1);
            var dt = workLine.Substring(0, spaceIndex);
            workLine = workLine.Remove(0, spaceIndex + 1);
            return dt;
        }

        public static string GetOneEntity(ref string workLine)
        {
            int spaceIndex = workLine.IndexOf(' ');
            string entity;
            int removeLength;
            // With no space left this is the last field, so the whole remainder is returned and
            // workLine becomes empty; two adjacent spaces yield an empty field.
            if (spaceIndex == -1)
            {
                entity = workLine;
                removeLength = workLine.Length;
            }
            else
            {
                entity = workLine.Substring(0, spaceIndex);
                removeLength = spaceIndex + 1;
            }
            workLine = workLine.Remove(0, removeLength);
            return entity;
        }

        public static FiboLevel GetFiboLevel(ref string workLine)
        {
            // A level spans five space-separated fields, so the cut is at the fifth space and the
            // text after it stays in workLine; with fewer than five spaces the index is -1 and
            // Substring throws.
            int index = GetIndexOfNth(workLine, ' ', 5);
            string curLine = workLine.Substring(0, index);
            FiboLevel fibo = new FiboLevel(curLine);
            workLine = workLine.Remove(0, index + 1);
            return fibo;
        }

        /// <summary>
        /// Returns the index of the num-th occurrence (1-based), or -1 if there are fewer. num
        /// below 1 is never reached, since cnt starts at 1 and only grows, so it gives -1.
        /// </summary>
        public static int GetIndexOfNth(string line, char symbol, int num)
        {
            int cnt = 1;
            int index = line.IndexOf(symbol);
            // Example: "a b c" with ' ' and num 2 finds index 1, steps once to index 3 and returns
            // 3.
            while (cnt != num && index != -1)
            {
                cnt++;
                index = line.IndexOf(symbol, index + 1);
            }

            return index;
        }

        public static string GetOneEntityBeforeNewLine(ref string workLine)
        {
            // Trimming first drops leading blank lines and trailing whitespace; with no CRLF the
            // whole trimmed text is the entity and workLine is emptied.
            workLine = workLine.Trim();
            int newLineIndex = workLine.IndexOf("\r\n", StringComparison.Ordinal);
            var entity = workLine;
            if (newLineIndex == -1)
            {
                workLine = string.Empty;
                return entity;
            }
            entity = workLine.Substring(0, newLineIndex);
            var charsToRemove = newLineIndex + 2;
            if (workLine.Length - 1 < charsToRemove)
            {
                charsToRemove = workLine.Length - 1;
            }
            workLine = workLine.Remove(0, charsToRemove);
            return entity;
        }

        public static string GetColor(string color)
        {
            var newColor = color.Trim();
            // A two-character value is left-padded to eight, e.g. "FF" becomes "000000FF"; other
            // lengths are only trimmed.
            if (newColor.Length == 2) newColor = "000000" + newColor;
            return newColor;
        }

        public static GraphicTool GetGraphicTool(string tool)
        {
            try
            {
                const char trimCh = '\r';
                GraphicTool obj = null;
                // Only carriage returns and spaces are trimmed from the ends; a line without any
                // space throws in Substring and ends in the catch.
                string curObj = tool.Trim(trimCh, ' ');
                string objName = curObj.Substring(0, curObj.IndexOf(' '));
                switch (objName)
                {
                    case "tool_VLine":
                    case "tool_HLine":
                    case "tool_TrendLine":
                    case "tool_Ray":
                        obj = new LineTool(curObj);
                        break;
                    case "tool_PolyLine":
                        obj = new PolyLineTool(curObj);
                        break;
                    case "tool_TextLabel":
                        obj = new TextTool(curObj);
                        break;
                    case "tool_Rectangle":
                    case "tool_Ellipse":
                        obj = new RectangleTool(curObj);
                        break;
                    case "tool_Triangle":
                        obj = new Triangle(curObj);
                        break;
                    case "tool_FiboRetracement":
                        obj = new FiboRetracement(curObj);
                        break;
                    case "tool_FiboTimeZones":
                        obj = new TimeZones(curObj);
                        break;
                    case "tool_FiboArc":
                        obj = new FiboArc(curObj);
                        break;
                    case "tool_FiboFan":
                        obj = new FiboFan(curObj);
                        break;
                    case "tool_FiboExtension":
                        obj = new FiboExtension(curObj);
                        break;
                    case "tool_AndrewsPitchfork":
                        obj = new AndrewsPitchfork(curObj);
                        break;
                    case "tool_FiboChannel":
                        obj = new FiboChanel(curObj);
                        break;
                    case "tool_RegressionChannel":
                        obj = new LinearRegressiveChanel(curObj);
                        break;
                }

                return obj;
            }
            catch (Exception ex)
            {
                // Any exception, from the name split or a tool constructor, is logged and becomes
                // null, as does an unmatched name, so callers must handle null.
                Logger.Instance.LogException(ex, "");
                return null;
            }
        }
    }
}
