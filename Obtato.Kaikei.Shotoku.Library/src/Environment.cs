/*
 * Supplies application-wide settings as static members: the per-user data folder, file paths that
 * include the year, and the fiscal year read from ModuleCatalog.xml and shown in Japanese era
 * form. The first request for the data folder copies files once from an older VelleVex11 folder.
 * Values are worked out on first use and cached in static fields. The era properties depend on
 * Nendo, and every era conversion relies on the static constructor having set the ja-JP culture to
 * the Japanese calendar. Failures are logged and give 0 or an empty string instead of throwing.
 */
namespace Obtato.Kaikei.Shotoku.Library
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Xml.Linq;
    using Logger;
    using log4net;

    public static class Environment
    {
        #region Constructors (1) 

        static readonly ILog log = Logger.GetLogger();

        static Environment()
        {
            // Field initializers run before this body, so _ci already exists here; after this,
            // every GetEra and GetYear call on _ci counts in Japanese eras rather than Gregorian
            // years.
            _ci.DateTimeFormat.Calendar = new JapaneseCalendar();
        }

        #endregion Constructors 
        
        #region Methods (4) 

        // Public Methods (3) 

        public static string ApplicationDataFolder()
        {
            // The copy from the older folder is attempted once per process. The marker file
            // checked inside InheritShotoku11Settings makes it happen once per user across runs.
            if (_isFirstBoot)
            {
                InheritShotoku11Settings();
            }

            // The flag is cleared even when the copy stopped early on an access error.
            _isFirstBoot = false;

            return _appDataFolder;
        }

        public static string ShellXmlPath()
        {
            // The file name carries WarekiNendo, so each year gets its own file. If the era could
            // not be worked out, the name becomes "Shell..xml".
            return Path.Combine(ApplicationDataFolder(), string.Format("Shell.{0}.xml", WarekiNendo));
        }

        public static string DisplayOptionXmlPath()
        {
            return Path.Combine(ApplicationDataFolder(), string.Format("DisplayOption.{0}.xml", WarekiNendo));
        }

        // Private Methods (1) 

        static void InheritShotoku11Settings()
        {
            try
            {
                // An empty file whose presence means the copy already finished, so later runs skip
                // it.
                var inheritFlagXml = Path.Combine(_appDataFolder, "VelleVex11.inherited");
                if (File.Exists(inheritFlagXml))
                {
                    return;
                }

                // The target folder must exist before files and the marker can be written into it.
                if (Directory.Exists(_appDataFolder) == false)
                {
                    Directory.CreateDirectory(_appDataFolder);
                }

                var localAppDirForVelleVex11 = Path.Combine(System.Environment.GetFolderPath(
                    System.Environment.SpecialFolder.ApplicationData), @"Obtato\VelleVex11");

                if (Directory.Exists(localAppDirForVelleVex11))
                {
                    // Only the top-level files of the old folder are taken; its subfolders are not
                    // copied.
                    var existsFiles = Directory.GetFiles(localAppDirForVelleVex11)
                        .Where(filePath => File.Exists(filePath))
                        .Select(filePath => Path.GetFileName(filePath));

                    foreach (var fileName in existsFiles)
                    {
                        var from = Path.Combine(localAppDirForVelleVex11, fileName);
                        var to = Path.Combine(_appDataFolder, fileName);
                        // A file that already exists in the new folder is kept, never overwritten
                        // by the older copy.
                        if (File.Exists(to) == false)
                        {
                            File.Copy(from, to);
                        }
                    }
                }

                // The marker is written only after every copy succeeds. Only
                // UnauthorizedAccessException is caught, so on that error the marker is missing
                // and the next launch tries again. Other exceptions reach the caller of
                // ApplicationDataFolder.
                using (var fs = File.Create(inheritFlagXml))
                {
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        #endregion Methods 
        
        #region Fields (7) 

        /// <summary>
        /// A culture object used only inside this class. Its calendar is changed to the Japanese
        /// calendar in the static constructor.
        /// </summary>
        static CultureInfo _ci = new CultureInfo("ja-JP");
        /// <summary>
        /// Public and writable, so outside code can turn the first-access copy on or off.
        /// </summary>
        public static bool _isFirstBoot = true;
        /// <summary>
        /// -1 means not loaded yet, and 0 means loading failed.
        /// </summary>
        static int _nendo = -1;
        /// <summary>
        /// Under the user's roaming ApplicationData folder, in Obtato\Shotoku.
        /// </summary>
        static string _appDataFolder = Path.Combine(System.Environment.GetFolderPath(
            System.Environment.SpecialFolder.ApplicationData), @"Obtato\Shotoku");
        /// <summary>
        /// Empty until computed. Both caches stay empty when Nendo is 0 or conversion fails, so
        /// they are retried on each call.
        /// </summary>
        static string _warekiNendo = string.Empty;
        static string _warekiNendoString = string.Empty;

        #endregion Fields 
        
        #region Properties (4) 


        public static int Nendo
        {
            get
            {
                // Only -1 triggers a load, so a failed load, cached as 0, is never retried.
                if (_nendo == -1)
                {
                    try
                    {
                        // Reads ModuleCatalog.xml from the folder that holds the executing
                        // assembly, using the first Nendo element anywhere in the document.
                        var doc = XDocument.Load(Path.Combine(Path.GetDirectoryName(
                            Assembly.GetExecutingAssembly().Location), "ModuleCatalog.xml"));
                        string nendoText = doc.Descendants("Nendo").First().Value;

                        // Appending "/12/31" turns the text into a full date, and only the year of
                        // the parsed date is kept. A missing file, a missing element or
                        // unparseable text ends in the catch block.
                        _nendo = DateTime.Parse(nendoText + @"/12/31", _ci,
                            DateTimeStyles.AssumeLocal).Year;
                    }
                    catch (Exception ex)
                    {
                        _nendo = 0;
                        log.Error("called:Nendo", ex);
                    }
                }

                return _nendo;
            }
        }

        static string WarekiNendo
        {
            get
            {
                // With no valid Nendo this returns an empty string without trying the conversion.
                if (Environment.Nendo != 0 && string.IsNullOrEmpty(_warekiNendo))
                {
                    try
                    {
                        // December 31 is used so the era and era year are the ones in effect at
                        // the end of that year.
                        var dt = new DateTime(Environment.Nendo, 12, 31);

                        var warekiMap = new System.Collections.Generic.Dictionary<int, string>();
                        // Tries every letter A to Z as an era abbreviation and keeps those the
                        // culture recognizes, building a map from era number to its one-letter
                        // code.
                        for (char initial = 'A'; initial <= 'Z'; initial++)
                        {
                            var era = _ci.DateTimeFormat.GetEra(initial.ToString());
                            if (era > 0)
                            {
                                warekiMap.Add(era, initial.ToString());
                            }
                        }

                        int era2 = _ci.DateTimeFormat.Calendar.GetEra(dt);
                        // The result is the era's letter followed by the era year padded to two
                        // digits, so era year 5 gives the letter plus "05". An era with no
                        // matching letter throws KeyNotFoundException here, which is caught and
                        // gives an empty string.
                        _warekiNendo = string.Format("{0}{1:D2}", warekiMap[era2],
                            _ci.DateTimeFormat.Calendar.GetYear(dt));
                    }
                    catch (Exception ex)
                    {
                        _warekiNendo = string.Empty;
                        log.Error("called:WarekiNendo", ex);
                    }
                }

                return _warekiNendo;
            }
        }

        static string ThisAssemblyDirectory
        {
            get
            {
                // The folder of the assembly that defines this class.
                return System.IO.Path.GetDirectoryName(typeof(Environment).Assembly.Location);
            }
        }

        public static string WarekiNendoString
        {
            get
            {
                if (Environment.Nendo != 0 && string.IsNullOrEmpty(_warekiNendoString))
                {
                    // Uses the 元 form for the first year and no zero padding, so era year 1 shows
                    // as the era name plus 元, and year 7 as the era name plus 7.
                    _warekiNendoString = Environment.ToWarekiNendoString(
                        new DateTime(Environment.Nendo, 12, 31), true, false);
                }

                return _warekiNendoString;
            }
        }


        #endregion Properties 

        #region Methods (1)

        // Public Methods (1) 

        /// <summary>
        /// 和暦年度の文字列を表現する(「平成17年」など)
        /// </summary>
        /// <param name="date">日付</param>
        /// <param name="gannen">平成1年⇒平成元年とするか</param>
        /// <param name="zeroPadding">平成2年⇒平成02年とするか</param>
        /// <returns>和暦年度文字列</returns>
        public static string ToWarekiNendoString(DateTime date, bool gannen, bool zeroPadding)
        {
            var text = string.Empty;

            try
            {
                int era = _ci.DateTimeFormat.Calendar.GetEra(date);
                int year = _ci.DateTimeFormat.Calendar.GetYear(date);
                // For example, year 2 becomes "02" with zeroPadding and "2" without it.
                var format = (zeroPadding) ? "00" : "0";
                // The gannen option replaces only year 1. Later years always show as digits.
                var yearString = (gannen && year == 1) ? "元" : year.ToString(format);
                // GetEraName returns the full era name for the culture, and the year text follows
                // it directly with no separator.
                text = string.Format("{0}{1}", _ci.DateTimeFormat.GetEraName(era), yearString);
            }
            catch (Exception ex)
            {
                // A date outside the range of the Japanese calendar ends here and gives an empty
                // string, which is also logged.
                text = string.Empty;
                log.Error("called:ToWarekiNendoString()", ex);
            }

            return text;
        }

        #endregion Methods
    }
}
