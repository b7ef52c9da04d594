/*
 * Picks the reference date: today (本日) or a specified date (指定日).
 */
using System.Xml.Serialization;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    /// <summary>
    /// 基準日タイプを表わす列挙型です。
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public enum DateType
    {
        本日
      , 指定日
    }
}
