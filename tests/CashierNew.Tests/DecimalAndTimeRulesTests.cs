/*
 * Checks DecimalUtil's rounding-off rules and its cleanup of amount text, and DateTimeUtil's
 * conversions between timestamps, text and DateTime. Each test feeds in fixed inputs and compares
 * the exact strings or values that come back.
 */
using System;
using CommonLib;
using Xunit;

namespace CashierNew.Tests
{
    // The rounding-off (抹零) rules that checkout applies to an amount, and the timestamp
    // conversions that every request and trade list rests on.
    public class DecimalAndTimeRulesTests
    {
        /// <summary>
        /// Each row traces one rule. Cents round takes 12.35 to one decimal as 12.4, and dime round
        /// takes 12.5 to a whole 13. The two delete rules drop digits without rounding, so 12.39
        /// becomes 12.3 and 12.99 becomes 12.
        /// </summary>
        [Theory]
        [InlineData(DecimalUtil.DecimalRule.RULE_NONE, "12.35", "12.35")]
        [InlineData(DecimalUtil.DecimalRule.RULE_CENTS_ROUND, "12.35", "12.4")]
        [InlineData(DecimalUtil.DecimalRule.RULE_DIME_ROUND, "12.5", "13")]
        [InlineData(DecimalUtil.DecimalRule.RULE_CENTS_DEL, "12.39", "12.3")]
        [InlineData(DecimalUtil.DecimalRule.RULE_DIME_DEL, "12.99", "12")]
        public void RoundingOffRules(DecimalUtil.DecimalRule rule, string amount, string expected)
        {
            Assert.Equal(expected, DecimalUtil.decimal2StrByRule(decimal.Parse(amount), rule));
        }

        [Fact]
        public void AmountTextIsCutToTwoDecimalsAndCapped()
        {
            // Letters and the comma are dropped before the cut, so 123.4567 is left and cut, not
            // rounded, to 123.45. An amount over the cap comes back as 999999.99.
            Assert.Equal("123.45", DecimalUtil.getDoubleByStr("ab12,3.456x7"));
            Assert.Equal("999999.99", DecimalUtil.getDoubleByStr("1000000"));
            Assert.Equal("", DecimalUtil.getDoubleByStr("abc"));
            // Text that is no number gives 0 instead of an exception.
            Assert.Equal(0m, DecimalUtil.getDecimal("not a number"));
        }

        [Fact]
        public void TimestampsRoundTrip()
        {
            // getTimestamp counts from 1970-01-01 08:00 local time; the tests run with TZ=Asia/Shanghai.
            Assert.True(Math.Abs((DateTimeUtil.long2DateTime(DateTimeUtil.getTimestamp()) - DateTime.Now).TotalSeconds) < 5);
            // Timestamp 0 formats as the epoch day at the offset named above; DATE_YMDHM ends at
            // the minutes.
            Assert.Equal("1970-01-01 08:00", DateTimeUtil.long2DateTime(0, DateTimeUtil.DATE_YMDHM));
        }

        [Fact]
        public void DateTextIsReadByFormatPosition()
        {
            Assert.Equal(new DateTime(2024, 3, 5, 14, 7, 9), DateTimeUtil.string2DateTime("2024-03-05 14:07:09", DateTimeUtil.DATE_YMDHMS));
            // With no format argument, text with year, month and day separators other than dashes
            // still yields the date.
            Assert.Equal(new DateTime(2024, 3, 5), DateTimeUtil.string2DateTime("2024年03月05日"));
            // A field that cannot be read leaves month and day at 1, even though the day text 05
            // would be valid.
            Assert.Equal(new DateTime(2024, 1, 1), DateTimeUtil.string2DateTime("2024-xx-05", DateTimeUtil.DATE_YMD));
        }
    }
}
