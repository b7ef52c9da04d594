/*
 * Builds file paths next to this assembly on disk: the help-path method passes a fixed relative
 * name to the private resolver, which joins it to the assembly's folder.
 */
using System.IO;
using System.Reflection;

namespace Obtato.Kyuyo.Common.Utilities
{
    public class HelpFileUtil
    {
        /// <summary> 
        /// カレントファインルパス取得 
        /// </summary> 
        /// <param name="filename">ファイル名</param> 
        /// <returns>カレントファインルパス</returns> 
        private static string GetCurrentPath(string filename)
        {
            string currentPath;
            // The path comes from this assembly's first module, not the process's working
            // directory.
            currentPath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
            currentPath = Path.GetDirectoryName(currentPath);
            return Path.Combine(currentPath, filename);
        }

        /// <summary> 
        /// 年末調整処理ヘルプファイルパス取得 
        /// </summary> 
        /// <returns>年末調整処理ヘルプファイルパス</returns> 
        public static string GetNenchoHelpFilePath()
        {
            // The relative name includes a subfolder, so the help file is looked up under Nencho
            // beside the assembly.
            return GetCurrentPath(@"Nencho\payroll_yend.chm");
        }
    }
}
