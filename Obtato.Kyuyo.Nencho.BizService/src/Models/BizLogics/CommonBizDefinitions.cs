/*
 * Holds shared age thresholds and builds a version label from the executing assembly.
 */
using System;

namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics
{
    /// <summary>
    /// 画面内の各モデルで使用する定義集を管理する静的クラスです。
    /// </summary>
    public class CommonBizDefinitions
    {
        public static readonly int 老人年齢下限 = 70;

        /// <summary>
        /// EmployeeBizLogic counts an age below this value as a minor.
        /// </summary>
        public static readonly int 成年年齢下限 = 18;

        /// <summary>
        /// 製品バージョンをVer.形式で取得します。
        /// </summary>
        /// <returns></returns>
        public static string 製品バージョン()
        {
            try
            {
                string st_version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                return "Ver." + st_version.Substring(0, st_version.LastIndexOf("."));
            }
            catch (Exception)
            {
                return "Ver.不明";
            }
        }
    }
}
