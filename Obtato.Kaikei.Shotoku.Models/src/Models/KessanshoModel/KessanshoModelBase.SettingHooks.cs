using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    // The rest of KessanshoModelBase: the settings that the parent statement models pass to their
    // main and sub models. A statement without the setting keeps these empty defaults.
    public partial class KessanshoModelBase
    {
        /// <summary>
        /// 特別勘定使用有無をセットする
        /// </summary>
        public virtual void Set_特別勘定使用有無()
        {
        }

        /// <summary>
        /// 控除額をセットする
        /// </summary>
        public virtual void Set_控除額()
        {
        }

        /// <summary>
        /// 青色申告特別控除前の所得金額を取得する
        /// </summary>
        public virtual decimal? Get_青色申告特別控除前の所得金額()
        {
            return null;
        }

        /// <summary>
        /// 本年分の不動産所得の金額をセットする
        /// </summary>
        public virtual void Set_本年分の不動産所得の金額()
        {
        }
    }

    // The rest of KessanshoDummyModelBase: each dummy statement writes its own data.
    public partial class KessanshoDummyModelBase
    {
        /// <summary>
        /// 申告書データにダミーの帳票データをセットする
        /// </summary>
        /// <param name="data">所得税申告書のデータ</param>
        protected virtual void SetDummyData(ref 所得税申告書 data)
        {
        }
    }
}
