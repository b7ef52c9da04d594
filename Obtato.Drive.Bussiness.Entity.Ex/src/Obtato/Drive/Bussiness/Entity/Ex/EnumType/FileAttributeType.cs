using System;

namespace Obtato.Drive.Bussiness.Entity.Ex.EnumType {
    /// <summary>
    /// 属性種別
    /// </summary>
    [Serializable]
    public enum FileAttributeType:byte {
        /// <summary>
        /// ルートコンテナ
        /// </summary>
        Root = 0,
        /// <summary>
        /// 通常の共有フォルダ
        /// </summary>
        Folder = 1,
        /// <summary>
        /// 通常の共有ファイル
        /// </summary>
        File = 2,
        /// <summary>
        /// 履歴
        /// </summary>
        History = 3,
        /// <summary>
        /// システム使用
        /// </summary>
        System = 4,
        /// <summary>
        /// ごみ箱
        /// </summary>
        Recycle = 5,
        /// <summary>
        /// ボリューム
        /// </summary>
        Volume = 6,
        /// <summary>
        /// 上位フォルダ
        /// </summary>
        Superior = 7,
        /// <summary>
        /// マイドキュメント(個人の領域)
        /// </summary>
        Mydocument = 8,
        /// <summary>
        /// パートナーとの共有領域
        /// </summary>
        Partnership = 9,
        /// <summary>
        /// リンク(フォルダ一覧には出さない)
        /// </summary>
        Link = 10,
        /// <summary>
        /// 事業者のフォルダ
        /// </summary>
        Business = 11
    }
}
