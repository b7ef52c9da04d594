using System.Collections.Generic;
using System.Linq;

namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// ファイル・フォルダモデルの一覧操作
    /// </summary>
    public static class FileInfoBaseModelExtension
    {
        /// <summary>
        /// 1件だけのリストにする(複数対象を受け取るAPIに1件で渡すため)
        /// </summary>
        public static List<FileInfoBaseModel> ToList(this FileInfoBaseModel model)
        {
            return new List<FileInfoBaseModel> { model };
        }

        /// <summary>
        /// ファイル名の一覧
        /// </summary>
        public static List<string> GetFilenameList(this List<FileInfoBaseModel> models)
        {
            return models.Select(n => n.FileName).ToList();
        }

        /// <summary>
        /// 選択を解除する
        /// </summary>
        public static void ClearSelectStatus(this List<FileInfoBaseModel> models)
        {
            models.ForEach(n => n.IsSelected = false);
        }
    }
}
