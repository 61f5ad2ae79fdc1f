/*
 * Reads an optional birthday and folder from the arguments and saves them once both pass their
 * checks. It then prints each file of the folder as a PhotoDate, sorted, with its date taken and
 * age. Bad input prints one error line and returns 1 before anything is saved.
 */
using System;
using System.IO;

namespace WindowsFormsApplication1
{
    static class Program
    {
        /// <summary>
        /// Usage: WindowsFormsApplication1.exe [birthday [folder]]. Given values are saved for the
        /// next run; then every file in the folder is listed by date taken with the baby's age.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length > 0)
            {
                try
                {
                    globals.BABY_BIRTHDAY = globals.stringToBirthday(args[0]);
                }
                catch (FormatException)
                {
                    Console.Error.WriteLine("Birthday must be yyyy-MM-dd: " + args[0]);
                    return 1;
                }
                if (args.Length > 1)
                {
                    // A failed folder check returns before saveSettings, so the birthday just
                    // parsed is not kept either.
                    if (!Directory.Exists(args[1]))
                    {
                        Console.Error.WriteLine("No such folder: " + args[1]);
                        return 1;
                    }
                    globals.src_dir = args[1];
                }
                globals.saveSettings();
            }

            Console.WriteLine("Birthday: " + globals.birthdayToString(globals.BABY_BIRTHDAY));
            Console.WriteLine("Folder: " + globals.src_dir);

            // Takes only the folder's own files, not subfolders, and files of any type.
            string[] files = Directory.GetFiles(globals.src_dir);
            PhotoDate[] photos = new PhotoDate[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                photos[i] = new PhotoDate(files[i]);
            }
            Array.Sort(photos);

            foreach (PhotoDate photo in photos)
            {
                // MinValue marks a file with no date taken; it prints as an empty column, so the
                // line starts with a tab.
                string date = photo.date_taken == DateTime.MinValue ? "" : photo.date_taken.ToString("yyyy-MM-dd HH:mm:ss");
                Console.WriteLine(date + "\t" + photo.age_string + "\t" + Path.GetFileName(photo.file_name));
            }
            return 0;
        }
    }
}
