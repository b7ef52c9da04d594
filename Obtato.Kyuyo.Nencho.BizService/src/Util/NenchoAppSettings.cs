/*
 * Holds fixed year and payroll-number constants and builds the settings folder path under the
 * machine-wide application data folder.
 */
using System;

namespace Obtato.Kyuyo.Nencho.BizService.Util
{
    public class NenchoAppSettings
    {
        public const int DefaultNenchoNendo = 2023;
        public const int DraftPayrollNo = 15;
        public const int CurrentPayrollNo = 27;

        public static string SettingFolderName { get { return @"\Obtato\Payroll" + CurrentPayrollNo + @"\"; } }
        /// <summary>
        /// Uses the literal 26 rather than a value derived from CurrentPayrollNo, so the two must
        /// be changed together.
        /// </summary>
        public static string OldSettingFolderName { get { return @"\Obtato\Payroll" + 26 + @"\"; } }
        public static string SpecialFolderPath { get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData); } }
        /// <summary>
        /// Gives, for example, the common application data path followed by "\Obtato\Payroll27\".
        /// The leading backslash in SettingFolderName supplies the separator.
        /// </summary>
        public static string NenchoSettingPath { get { return SpecialFolderPath + SettingFolderName; } }
    }
}
