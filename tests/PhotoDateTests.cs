/*
 * Builds PhotoDate objects from fixture files in the test output folder and checks the age string,
 * the no-date case and the sort order. Tests that change the static BABY_BIRTHDAY or
 * MONTHSONLY_THRESH set the value back in a finally block.
 */
using System;
using System.IO;
using WindowsFormsApplication1;
using Xunit;

namespace WindowsFormsApplication1.Tests
{
    // The tests that change the static birthday or thresholds are all in this class, so they run
    // one after another.
    public class PhotoDateTests
    {
        public static string Fixture(string name)
        {
            // The fixtures folder must be copied beside the test assembly; ProgramTests also finds
            // it through this.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fixtures", name);
        }

        static PhotoDate Photo(string name, string birthday)
        {
            // The birthday is restored before age_string is read, so these tests rely on the age
            // being worked out when the object is built.
            DateTime saved = globals.BABY_BIRTHDAY;
            try
            {
                globals.BABY_BIRTHDAY = globals.stringToBirthday(birthday);
                return new PhotoDate(Fixture(name));
            }
            finally
            {
                globals.BABY_BIRTHDAY = saved;
            }
        }

        // 2_early.jpg was taken 2020-05-10 12:00:00, 1_late.jpg 2023-03-10 10:00:00.
        [Theory]
        [InlineData("2_early.jpg", "2020-05-10", "1st_day")]
        [InlineData("2_early.jpg", "2020-05-05", "5_days")]
        [InlineData("2_early.jpg", "2020-03-15", "8_weeks")]
        [InlineData("2_early.jpg", "2020-01-01", "4_months")]
        [InlineData("2_early.jpg", "2017-05-01", "3_years")]
        [InlineData("2_early.jpg", "2014-05-10", "6_years")]
        [InlineData("1_late.jpg", "2020-03-15", "2andahalf_years")]
        [InlineData("1_late.jpg", "2017-03-15", "5andahalf_years")]
        public void AgeFollowsThresholds(string name, string birthday, string age)
        {
            // For example, a birthday 56 days before the early photo gives 8_weeks, and one a few
            // days short of three whole years before the late photo gives 2andahalf_years.
            Assert.Equal(age, Photo(name, birthday).age_string);
        }

        [Fact]
        public void UndatedFileAndNonImageHaveNoDateOrAge()
        {
            // The test assembly itself serves as a file that is not an image.
            foreach (string file in new[] { Fixture("3_undated.jpg"), typeof(PhotoDateTests).Assembly.Location })
            {
                PhotoDate photo = new PhotoDate(file);
                Assert.Equal(DateTime.MinValue, photo.date_taken);
                Assert.Equal("", photo.age_string);
            }
        }

        [Fact]
        public void NoZeroMonthsWhenMonthsThresholdIsZero()
        {
            PhotoDate.MONTHSONLY_THRESH = 0;
            try
            {
                // With a zero months threshold, the five-day age that otherwise reads 5_days
                // becomes empty instead of a zero-month age.
                Assert.Equal("", Photo("2_early.jpg", "2020-05-05").age_string);
            }
            finally
            {
                PhotoDate.MONTHSONLY_THRESH = 2;
            }
        }

        [Fact]
        public void SortsByDateTakenUndatedFirst()
        {
            PhotoDate[] photos = { new PhotoDate(Fixture("1_late.jpg")), new PhotoDate(Fixture("2_early.jpg")), new PhotoDate(Fixture("3_undated.jpg")) };
            Array.Sort(photos);
            Assert.Equal(new[] { "3_undated.jpg", "2_early.jpg", "1_late.jpg" }, Array.ConvertAll(photos, p => Path.GetFileName(p.file_name)));
            // CompareTo throws when its argument is not a PhotoDate.
            Assert.Throws<ArgumentException>(() => photos[0].CompareTo("1_late.jpg"));
        }
    }
}
