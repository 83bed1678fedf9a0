/*
 * xUnit tests that pin Helper's text-parsing contract. They check how a tool line splits into
 * head, levels and points, and that unknown or malformed lines come back as null. They also check
 * how each entity reader consumes the front of a work string passed by ref. Logging is observed by
 * swapping Console.Error, where Logger writes each entry.
 */
using System;
using System.IO;
using ForexTesterSoftware.Lib;
using Xunit;

namespace FT2toFT3SettingsConverter.Tests
{
    public class HelperTests
    {
        [Fact]
        public void GetGraphicToolReadsLineFiboTextAndPolyLineTools()
        {
            // The color FF is padded to 000000FF and line type 0 is Solid. The trailing \r after
            // the last price is tolerated.
            var line = Assert.IsType<LineTool>(Helper.GetGraphicTool("tool_TrendLine FF 0 1 2013.06.07 15:00 1.2950 2013.06.10 09:30 1.3010\r"));
            Assert.Equal("tool_TrendLine", line.ToolName);
            Assert.Equal("000000FF", line.Color);
            Assert.Equal(LineType.Solid, line.LineType);
            Assert.Equal("1", line.Width);
            Assert.Equal(ToolType.obj_TrendLine, line.ToolType);
            Assert.Equal(new[] { "2013.06.07 15:00", "2013.06.10 09:30" }, line.Times);
            Assert.Equal(new[] { "1.2950", "1.3010" }, line.Prices);

            // The fields are read as: color 00FF0000, line type 2 (Dot), width 1 and level count
            // 2. Next come two five-field levels (value, text, color, line type, width) and then
            // two points.
            var fibo = Assert.IsType<FiboRetracement>(Helper.GetGraphicTool("tool_FiboRetracement 00FF0000 2 1 2 0.382 38.2 FF 0 1 0.618 61.8 FF 2 1 2013.06.07 15:00 1.2950 2013.06.10 09:30 1.3010"));
            Assert.Equal(LineType.Dot, fibo.LineType);
            Assert.Equal(2, fibo.Levels.Count);
            Assert.Equal(new[] { "0.618", "61.8", "000000FF", "1" }, new[] { fibo.Levels[1].Value, fibo.Levels[1].Text, fibo.Levels[1].Color, fibo.Levels[1].Width });
            Assert.Equal(LineType.Dot, fibo.Levels[1].LineType);
            Assert.Equal("1.3010", fibo.Prices[1]);

            // After the single point, the rest of the line, including its space, becomes Text.
            var text = Assert.IsType<TextTool>(Helper.GetGraphicTool("tool_TextLabel 0000FF00 0 1 2013.06.07 15:00 1.2950 Support zone"));
            Assert.Equal("1.2950", Assert.Single(text.Prices));
            Assert.Equal("Support zone", text.Text);

            // After width 2 comes the point count 3, which PolyLineTool reads before the three
            // points.
            var poly = Assert.IsType<PolyLineTool>(Helper.GetGraphicTool("tool_PolyLine FF 0 2 3 2013.06.07 15:00 1.29 2013.06.08 15:00 1.30 2013.06.09 15:00 1.31"));
            Assert.Equal(new[] { "1.29", "1.30", "1.31" }, poly.Prices);
        }

        /// <summary>
        /// An unknown name gives null with nothing logged. A missing field, a non-numeric line type
        /// or one point where two are needed gives null with an error logged.
        /// </summary>
        [Theory]
        [InlineData("tool_Unknown FF 0 1 2013.06.07 15:00 1.2950", false)]
        [InlineData("tool_TrendLine", true)]
        [InlineData("tool_TrendLine FF x 1 2013.06.07 15:00 1.2950 2013.06.10 09:30 1.3010", true)]
        [InlineData("tool_TrendLine FF 0 1 2013.06.07 15:00 1.2950", true)]
        public void GetGraphicToolGivesNullForUnknownOrBrokenLines(string toolLine, bool logged)
        {
            var errors = new StringWriter();
            var oldError = Console.Error;
            // Logger writes "Error: ..." to Console.Error, so capturing it shows whether anything
            // was logged.
            Console.SetError(errors);

            var tool = Helper.GetGraphicTool(toolLine);

            // The stream is restored before asserting, so a failed assertion doesn't leave later
            // output captured.
            Console.SetError(oldError);
            Assert.Null(tool);
            Assert.Equal(logged, errors.ToString().Contains("Error"));
        }

        [Fact]
        public void EntityReadersConsumeTheFrontOfTheLine()
        {
            // GetDateTime takes the first two space-separated fields and also drops the space
            // after them. On "1.2", which has no further space, it throws.
            string work = "2013.06.07 15:00 1.2";
            Assert.Equal("2013.06.07 15:00", Helper.GetDateTime(ref work));
            Assert.Equal("1.2", work);
            Assert.Throws<ArgumentOutOfRangeException>(() => Helper.GetDateTime(ref work));

            // On the last field GetOneEntity returns the field and leaves an empty string. On
            // empty input it returns "" instead of throwing.
            Assert.Equal("1.2", Helper.GetOneEntity(ref work));
            Assert.Equal("", work);
            Assert.Equal("", Helper.GetOneEntity(ref work));

            // The leading space is skipped and each call stops at \r\n, consuming the line break.
            work = " first line\r\nsecond\r\n";
            Assert.Equal("first line", Helper.GetOneEntityBeforeNewLine(ref work));
            Assert.Equal("second", Helper.GetOneEntityBeforeNewLine(ref work));
            Assert.Equal("", work);
        }

        [Fact]
        public void GetFiboLevelNeedsFiveFieldsAndASpaceAfter()
        {
            // The five fields are value 0.5, text 50, color 00FF00FF, line type 3 (DashDot) and
            // width 2. The space after the width is consumed, leaving "rest".
            string work = "0.5 50 00FF00FF 3 2 rest";
            var level = Helper.GetFiboLevel(ref work);
            Assert.Equal("00FF00FF", level.Color);
            Assert.Equal(LineType.DashDot, level.LineType);
            Assert.Equal("rest", work);

            // With only three fields, reading throws rather than returning a partial level.
            string shortLevel = "0.5 50 FF";
            Assert.Throws<ArgumentOutOfRangeException>(() => Helper.GetFiboLevel(ref shortLevel));
        }

        [Fact]
        public void GetIndexOfNthFindsTheNthOrGivesMinusOne()
        {
            // In "a b c" the second space is at zero-based index 3. There is no fifth space, so
            // the result is -1.
            Assert.Equal(3, Helper.GetIndexOfNth("a b c", ' ', 2));
            Assert.Equal(-1, Helper.GetIndexOfNth("a b c", ' ', 5));
        }

        [Fact]
        public void TypeAndColorConversions()
        {
            // Colors are trimmed and left-padded with zeros to eight digits. Any integer casts to
            // LineType, even an unnamed one such as 7, while text throws FormatException.
            Assert.Equal("000000FF", Helper.GetColor(" FF "));
            Assert.Equal("00FF0000", Helper.GetColor("00FF0000"));
            Assert.Equal(ToolType.obj_AnyObject, Helper.GetToolTypeByString("tool_VLine"));
            Assert.Equal(ToolType.obj_Unknown, Helper.GetToolTypeByString("tool_Ellipse"));
            Assert.Equal((LineType)7, Helper.GetLineTypeByText("7"));
            Assert.Throws<FormatException>(() => Helper.GetLineTypeByText("dash"));
        }
    }
}
