using System.IO;
using System.Xml.Serialization;

namespace Obtato.UserRegistration.Suggestion.Model
{
    /// <summary>
    /// 推測IDリスト（ProgramData\Obtato\MessageCenter\sugyid\yidlist.dat）の内容。
    /// 候補のIDと、リストの有効期限（不変カルチャの日時文字列）を持つ。
    /// </summary>
    public class SuggestInfo
    {
        /// <summary>候補のID（先頭が提案される）</summary>
        public string[] IDs { get; set; }

        /// <summary>有効期限</summary>
        public string ExpireDateTime { get; set; }

        /// <summary>
        /// ファイルから読み込む
        /// </summary>
        public static SuggestInfo Load(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (SuggestInfo)new XmlSerializer(typeof(SuggestInfo)).Deserialize(stream);
            }
        }
    }
}
