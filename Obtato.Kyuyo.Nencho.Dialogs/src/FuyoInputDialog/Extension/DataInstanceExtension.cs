/*
 * Supplies a default retiree dependent record for the deduction declaration data. Its text fields
 * are empty, living together is set to true, non-resident is false and the non-resident category
 * is zero.
 */
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Extension
{
    /// <summary>
    /// データインスタンス初期化用
    /// </summary>
    public static class DataInstanceExtension
    {
        /// <summary>
        /// 退職者扶養データの初期値
        /// </summary>
        public static FuyoKojoShinkokushoContainerData.DepRetirementData DefaultDepRetirementData
        {
            // Builds a new instance on every read, so a caller can change the returned object
            // without affecting later defaults.
            get
            {
                FuyoKojoShinkokushoContainerData.DepRetirementData depHaveUinchRetirementData = new FuyoKojoShinkokushoContainerData.DepRetirementData();
                depHaveUinchRetirementData.Name = string.Empty;         // 氏名
                depHaveUinchRetirementData.Kana = string.Empty;         // フリガナ
                depHaveUinchRetirementData.Relation = string.Empty;     // 続柄
                // This is the only flag that defaults to true.
                depHaveUinchRetirementData.LiveTogetherType = true;     // 本人と同居
                depHaveUinchRetirementData.NonResidentType = false;     // 非居住者
                depHaveUinchRetirementData.NonResidentKubunType = 0;    // 非居住者区分
                depHaveUinchRetirementData.Address = string.Empty;      // 住所
                depHaveUinchRetirementData.ZipCode = string.Empty;      // 郵便番号

                return depHaveUinchRetirementData;
            }
        }
    }
}
