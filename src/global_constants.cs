/*
 * Reads the date each photo was taken from its image metadata and turns the time since a
 * configured birthday into a short age label such as "8_weeks". PhotoDate objects sort by that
 * date. globals mirrors the saved settings as static fields, loaded from
 * Properties.Settings.Default when the class is first used, and saveSettings writes them back. A
 * PhotoDate builds its label in the constructor, so globals.BABY_BIRTHDAY and the thresholds must
 * hold their final values before photos are loaded; later changes leave existing labels stale.
 */
using System;
using System.Text;
using Microsoft.Win32;

namespace WindowsFormsApplication1
{
    public class PhotoDate : IComparable
    {
        public string file_name;
        public DateTime date_taken;
        public string age_string;

        /// <summary>
        /// GetAgeString tests the thresholds from the largest unit down: YEARSONLY in whole years,
        /// HALFYEARS and MONTHSONLY in total months, WEEKSONLY in weeks. The first one reached
        /// picks the wording, and the public copies may be changed while the private defaults keep
        /// the starting values.
        /// </summary>
        private static int WEEKSONLY_THRESH_DEFAULT = 2;
        private static int MONTHSONLY_THRESH_DEFAULT = 2;
        private static int HALFYEARS_THRESH_DEFAULT = 24;
        private static int YEARSONLY_THRESH_DEFAULT = 6;
        public static int WEEKSONLY_THRESH = WEEKSONLY_THRESH_DEFAULT;
        public static int MONTHSONLY_THRESH = MONTHSONLY_THRESH_DEFAULT;
        public static int HALFYEARS_THRESH = HALFYEARS_THRESH_DEFAULT;
        public static int YEARSONLY_THRESH = YEARSONLY_THRESH_DEFAULT;

        public PhotoDate(string filename)
        {
            file_name = filename;
            try
            {
                // A file that cannot be opened as an image throws here and is caught below,
                // leaving the date as DateTime.MinValue and the age label empty.
                date_taken = this.GetDateTaken(System.Drawing.Image.FromFile(filename));
            }
            catch
            {
                date_taken = DateTime.MinValue;
            }

            if (date_taken == DateTime.MinValue)
            {
                age_string = "";
            }
            else
            {
                age_string = this.GetAgeString(true);
            }
        }

        /// <summary>
        /// Photos with no readable date hold DateTime.MinValue, so they sort before every dated
        /// photo.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is PhotoDate)
            {
                // Compare the dates.
                return this.date_taken.CompareTo((obj as PhotoDate).date_taken);
            }
            else
                throw new ArgumentException("Object is not a PhotoDate");
        }

        private System.DateTime GetDateTaken(System.Drawing.Image targetImg)
        {
            System.DateTime dtPhoto;
            try
            {
                System.Drawing.Imaging.PropertyItem propItem =
                targetImg.GetPropertyItem(36867);

                // The format ends in \0 to match the zero byte that ends the ASCII value; a
                // missing property or mismatched text is caught and yields DateTime.MinValue.
                dtPhoto = DateTime.ParseExact(
                System.Text.Encoding.ASCII.GetString(propItem.Value), "yyyy:MM:dd HH:mm:ss\0", null);
            }
            catch
            {
                dtPhoto = DateTime.MinValue;
            }

            // Image.FromFile keeps the file open until the image is disposed, so releasing it here
            // lets the file be moved or renamed afterwards.
            targetImg.Dispose();
            return dtPhoto;
        }

        /// <summary>
        /// Age is measured from globals.BABY_BIRTHDAY. Example: born 2020-03-15, photo taken
        /// 2020-05-10 gives years 0, months 2-1=1 because day 10&lt;15, days 56; with the default
        /// thresholds that is "8 weeks".
        /// </summary>
        private string GetAgeString(bool as_file)
        {
            int years = date_taken.Year - globals.BABY_BIRTHDAY.Year;
            int months = date_taken.Month - globals.BABY_BIRTHDAY.Month;
            int days = (date_taken - globals.BABY_BIRTHDAY).Days;

            if (date_taken.Day < globals.BABY_BIRTHDAY.Day)
            {
                months -= 1;
            }
            // Borrow a year when the month difference goes negative: born in November and
            // photographed on a later day of the month in the next February gives months -9, so
            // years becomes 0 and months 3.
            if (months < 0)
            {
                years -= 1;
                months = 12 + months;
            }

            int tot_months = years * 12 + months;
            int weeks = days / 7;

            string ageStr = "";
            if (days == 0)
            {
                ageStr = "1st day";
            }
            else if (years >= PhotoDate.YEARSONLY_THRESH)
            {
                ageStr = pluralize(years + " year", years);
            }
            else if (tot_months >= PhotoDate.HALFYEARS_THRESH)
            {
                // Example: 2 years and 7 months is 31 total months, at least 24 but under 6 years,
                // giving "2andahalf years"; year_quant is forced to 2 so a half year always takes
                // the plural.
                int year_quant = years;
                ageStr = years.ToString();
                if (months >= 6)
                {
                    ageStr += "andahalf";
                    year_quant = 2;
                }
                ageStr += pluralize(" year", year_quant);
            }
            else if (tot_months >= PhotoDate.MONTHSONLY_THRESH)
            {
                if (tot_months > 0)
                {
                    ageStr = pluralize(tot_months + " month", tot_months);
                }
            }
            else if (weeks >= PhotoDate.WEEKSONLY_THRESH)
            {
                // Example: 20 days is 2 whole weeks and gives "2 weeks"; 13 days is 1 week, under
                // the threshold, so the next branch prints "13 days".
                ageStr = weeks + pluralize(" week", weeks);
            }
            else
            {
                ageStr = days + pluralize(" day", days);
            }

            if (as_file)
            {
                ageStr = ageStr.Replace(" ", "_");
            }

            return ageStr;
        }

        private string pluralize(string str, int quant)
        {
            if (quant > 1)
                str += "s";
            return str;
        }
    }

    public abstract class globals
    {
        public static DateTime default_date = new DateTime(1777, 7, 7);
        /// <summary>
        /// Static initializers run in textual order, so src_dir is set before dest_dir falls back
        /// to it; moving these lines would make dest_dir read null.
        /// </summary>
        public static string src_dir = Properties.Settings.Default.src_dir != "" ? Properties.Settings.Default.src_dir : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        public static string dest_dir = Properties.Settings.Default.dest_dir != "" ? Properties.Settings.Default.dest_dir : src_dir;
        public static bool dest_is_foundin = Properties.Settings.Default.dest_is_foundin;
        public static string occasion = Properties.Settings.Default.occasion;
        public static string BABY_NAME = Properties.Settings.Default.baby_name;
        /// <summary>
        /// A saved birthday that is not later than default_date, including an unset one, is
        /// replaced by default_date.
        /// </summary>
        public static DateTime BABY_BIRTHDAY = Properties.Settings.Default.baby_birthday > default_date ? Properties.Settings.Default.baby_birthday : default_date;
        public static string format = Properties.Settings.Default.format;
        public static string format_extra = Properties.Settings.Default.format_extra;
        public static bool move_files = Properties.Settings.Default.move_files;

        public static string[] default_formats =
        {
            "%date_%name_%age_%occasion_%%shortindex",
            "%date_%name_%age_%occasion_%%%index",
            "%date_%occasion_%%shortindex",
            "%date_%occasion_%orignum",
            "%date_%occasion_%%%index",
            "%name_%age_%occasion_%shortindex",
            "%name_%age_%occasion_%orignum",
            "%origname_%name_%age_%occasion"
        };

        /// <summary>
        /// Changes to the static fields live only in memory until this copies each one into the
        /// settings object and Save writes them to the user's settings store.
        /// </summary>
        public static void saveSettings()
        {
            Properties.Settings.Default.src_dir = src_dir;
            Properties.Settings.Default.dest_dir = dest_dir;
            Properties.Settings.Default.dest_is_foundin = dest_is_foundin;
            Properties.Settings.Default.baby_name = BABY_NAME;
            Properties.Settings.Default.baby_birthday = BABY_BIRTHDAY;
            Properties.Settings.Default.format = format;
            Properties.Settings.Default.format_extra = format_extra;
            Properties.Settings.Default.move_files = move_files;
            Properties.Settings.Default.occasion = occasion;
            Properties.Settings.Default.Save();
        }

        public static DateTime stringToBirthday(string str)
        {
            // Accepts only the exact form, such as "2020-03-15", and throws FormatException for
            // anything else, which is not caught here.
            return DateTime.ParseExact(str, "yyyy-MM-dd", null);
        }
        public static string birthdayToString(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd");
        }

        public static bool isFormatInDefaults(string infmt)
        {
            // Equals on strings is ordinal and case-sensitive, so a format that differs only in
            // letter case counts as custom.
            for (int i = 0; i < default_formats.Length; i++)
            {
                if (default_formats[i].Equals(infmt))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
