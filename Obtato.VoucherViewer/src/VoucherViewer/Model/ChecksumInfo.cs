using System;

namespace Obtato.VoucherViewer.Model
{
    /// <summary>
    /// チェックサム情報
    /// </summary>
    public class ChecksumInfo : ICloneable
    {
        /// <summary>
        /// チェックサム取得状態
        /// </summary>
        public bool HasChecksumFlag { get; set; }

        /// <summary>
        /// 事業所登録トークン
        /// </summary>
        public Guid JigyoshoToken { get; set; }

        /// <summary>
        /// チェックサム
        /// </summary>
        public string Checksum { get; set; }

        /// <summary>
        /// 証憑画像 有無
        /// </summary>
        public bool NoneImageFlag { get; set; }

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChecksumInfo()
        {
            this.Clear();
        }
        #endregion

        #region パブリック関数
        /// <summary>
        /// データ初期化
        /// </summary>
        public void Clear()
        {
            this.HasChecksumFlag = false;
            this.JigyoshoToken = Guid.Empty;
            this.Checksum = string.Empty;
            this.NoneImageFlag = true;
        }

        /// <summary>
        /// 証憑画像なしを設定
        /// </summary>
        public void SetNoneImage()
        {
            this.Clear();
            this.HasChecksumFlag = true;
        }

        /// <summary>
        /// 複製する
        /// </summary>
        /// <returns></returns>
        public Object Clone()
        {
            return this.MemberwiseClone();
        }


        #endregion
    }
}
