using System;

namespace Obtato.Drive.Client.Presentation.ViewModel
{
    /// <summary>
    /// 版管理画面専用コンバーター(WpfCommon.csに実装)で予め定義しているパターンを表す列挙型
    /// </summary>
    [Flags]
    public enum ConvertType
    {
        /// <summary>
        /// 現行版情報
        /// </summary>
        Current = 1,
        /// <summary>
        /// 旧バージョン情報
        /// </summary>
        NoCurrent = 2,
        /// <summary>
        /// 版管理ページ（複数版）
        /// </summary>
        MultiVersion = 4,
        /// <summary>
        /// 版管理ページ（1つの版）
        /// </summary>
        SingleVersion = 8,
        /// <summary>
        /// 該当版にファイルがない場合
        /// </summary>
        NoVersion = 16,
        /// <summary>
        /// IsEditingFileNameConverter
        /// 現行版情報＋複数版
        /// </summary>
        TypeA = Current | MultiVersion,
        /// <summary>
        /// EditColorConverter, IsLockStateConverter
        /// 現行版情報＋1つの版
        /// </summary>
        TypeB = Current | SingleVersion,
        /// <summary>
        /// LockStateImageConverter
        /// 旧バージョン情報＋複数版
        /// </summary>
        TypeC = NoCurrent | MultiVersion,
        /// <summary>
        /// ActionStateConverter, EditInfoVisibilityConverter
        /// 旧バージョン情報＋1つの版
        /// </summary>
        TypeD = NoCurrent | SingleVersion,
    }
}
