/*
 * Checks that birthdays round-trip only through year-month-day text, with other layouts throwing
 * FormatException, and that isFormatInDefaults needs an exact match with a built-in format.
 */
using System;
using WindowsFormsApplication1;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    public class GlobalsTests
    {
        [Fact]
        public void BirthdayTextIsYearMonthDayOnly()
        {
            DateTime birthday = globals.stringToBirthday("2020-03-15");
            Assert.Equal(new DateTime(2020, 3, 15), birthday);
            Assert.Equal("2020-03-15", globals.birthdayToString(birthday));
            Assert.Throws<FormatException>(() => globals.stringToBirthday("15.03.2020"));
        }

        [Fact]
        public void OnlyBuiltInFormatsMatch()
        {
            Assert.True(globals.isFormatInDefaults("%date_%occasion_%orignum"));
            // The only difference here is a capitalised token, so the match is case-sensitive.
            Assert.False(globals.isFormatInDefaults("%DATE_%occasion_%orignum"));
            Assert.False(globals.isFormatInDefaults("%date_%occasion"));
        }
    }
}
