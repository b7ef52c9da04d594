/*
 * Represents the totals row, a SokatsuhyoModel subclass whose counts are stored values instead of
 * values that are computed or defaulted on read. Getters return nullable fields unchanged, and
 * setters only store and notify, with no checks and no SumUpAll. The constructor names the row 合計,
 * IsTotalModel reports true, and CalculateTotalValues hands this instance, together with its
 * modelList, to SokatsuhyoBizLogics.Calculate合計行.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models
{
    /// <summary>
    /// 総括表の合計行用のモデルクラス
    /// </summary>
    public class SokatsuhyoTotalModel : SokatsuhyoModel
    {
        /// <summary>
        /// The base class computes these two on every read; here they are fields, so values written
        /// to this row are kept.
        /// </summary>
        protected decimal? _合計数;
        protected decimal? _特別徴収数;

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SokatsuhyoTotalModel()
        {
            // This goes through the inherited setter, so it raises a notification, and Name then
            // reads 合計.
            this.提出先市区町村 = "合計";
        }

        /// <summary>
        /// 計算対象リスト付コンストラクタ
        /// </summary>
        /// <param name="modelList"></param>
        public SokatsuhyoTotalModel(List<SokatsuhyoModel> modelList)
            : this()
        {
            // The list reference is stored as given, not copied; the chained default constructor
            // has already set the row name.
            this.modelList = modelList;
        }

        /// <summary>
        /// 在職者数
        /// </summary>
        public override decimal? 在職者数
        {
            get
            {
                // Null is returned as null, unlike the base getter, which turns it into 0.
                return _在職者数;
            }
            set
            {
                _在職者数 = value;

                // Only this property is notified; the base setter also notified 合計数, but here 合計数
                // is a stored value of its own.
                NotifyPropertyChanged(() => 在職者数);
            }
        }

        /// <summary>
        /// 退職者数
        /// </summary>
        public override decimal? 退職者数
        {
            get
            {
                return _退職者数;
            }
            set
            {
                _退職者数 = value;

                NotifyPropertyChanged(() => 退職者数);
            }
        }

        /// <summary>
        /// その他の数
        /// </summary>
        public override decimal? その他の数
        {
            get
            {
                return _その他の数;
            }
            set
            {
                _その他の数 = value;

                NotifyPropertyChanged(() => その他の数);
            }
        }

        /// <summary>
        /// 合計数
        /// </summary>
        public override decimal? 合計数
        {
            get
            {
                return _合計数;
            }
            set
            {
                _合計数 = value;

                NotifyPropertyChanged(() => 合計数);
            }
        }

        /// <summary>
        /// 特別徴収数
        /// </summary>
        public override decimal? 特別徴収数
        {
            get
            {
                return _特別徴収数;
            }
            set
            {
                _特別徴収数 = value;

                NotifyPropertyChanged(() => 特別徴収数);
            }
        }

        /// <summary>
        /// 【年間】の際の普通徴収退職者数
        /// </summary>
        public override decimal? 普通徴収退職者数
        {
            get
            {
                return _普通徴収退職者数;
            }
            set
            {
                // Unlike the base setter, there is no input check and no SumUpAll, so writing a
                // total does not start another summing pass.
                _普通徴収退職者数 = value;

                // 各フィールドで値を計算し直して、VMに返す
                this.NotifyPropertyChanged(() => 普通徴収退職者数);
            }
        }

        /// <summary>
        /// 【年間】の際の普通徴収退職者を除く数
        /// </summary>
        public override decimal? 普通徴収退職者除く数
        {
            get
            {
                return _普通徴収退職者除く数;
            }
            set
            {
                _普通徴収退職者除く数 = value;

                this.NotifyPropertyChanged(() => 普通徴収退職者除く数);
            }
        }


        /// <summary>
        /// 合計行かどうか
        /// </summary>
        public override bool IsTotalModel
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 合計行の値計算
        /// </summary>
        public void CalculateTotalValues()
        {
            // The calculation receives the whole row, including modelList, and is not run by any
            // setter in this class.
            SokatsuhyoBizLogics.Calculate合計行( this );
        }

        /// <summary>
        /// 計算対象リスト
        /// </summary>
        public List<SokatsuhyoModel> modelList { get; set; }
    }
}
