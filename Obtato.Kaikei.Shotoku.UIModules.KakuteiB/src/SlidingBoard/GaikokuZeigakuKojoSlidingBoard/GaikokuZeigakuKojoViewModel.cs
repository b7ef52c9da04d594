/*
 * Wraps a 外国税額控除等の金額 record for editing. It derives from that same data class, copies the stored
 * type, category and item amounts from the original in its constructor, and writes them back only
 * when ApplyChanges runs. Sumup fills the computed figures according to 種別: the intermediate
 * results, the difference after the flat tax reduction, and the final 税額. The computed fields and
 * 定額減税 live only on this class and are never written to the original.
 */
using System;
using System.Linq;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.ViewModel;
using Obtato.Kaikei.Shotoku.Library.ToolKit;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.GaikokuZeigakuKojoSlidingBoard
{
    public class GaikokuZeigakuKojoViewModel : Obtato.Kaikei.Shotoku.Data.外国税額控除等の金額
    {
        #region 元データ

        /// <summary>
        /// The record passed to the constructor; only ApplyChanges writes to it.
        /// </summary>
        private Obtato.Kaikei.Shotoku.Data.外国税額控除等の金額 _original;

        #endregion 

        #region フィールド

        /// <summary>
        /// Computed values that are never copied to or from _original.
        /// </summary>
        protected  decimal _定額減税;
        protected  decimal _所得税_中間結果;
        protected  decimal _所得税_中間結果_定額減税_差分;
        protected  decimal _所得税_計算結果;
        protected  decimal _復興特別所得税_計算結果;
        protected  decimal _税額;

        #endregion 

        #region プロパティ

        public virtual decimal 定額減税
        {
            get
            {
                return this._定額減税;
            }
            set
            {
                // Each of these setters raises a change notification only when the value actually
                // differs, so a Sumup that yields the same figures raises nothing.
                if (value != this._定額減税)
                {
                    this._定額減税 = value;
                    this.OnPropertyChanged("定額減税");
                }
            }
        }

        public virtual decimal 所得税_中間結果
        {
            get
            {
                return this._所得税_中間結果;
            }
            set
            {
                if (value != this._所得税_中間結果)
                {
                    this._所得税_中間結果 = value;
                    this.OnPropertyChanged("所得税_中間結果");
                }
            }
        }

        public virtual decimal 所得税_中間結果_定額減税_差分
        {
            get
            {
                return this._所得税_中間結果_定額減税_差分;
            }
            set
            {
                if (value != this._所得税_中間結果_定額減税_差分)
                {
                    this._所得税_中間結果_定額減税_差分 = value;
                    this.OnPropertyChanged("所得税_中間結果_定額減税_差分");
                }
            }
        }

        public virtual decimal 所得税_計算結果
        {
            get
            {
                return this._所得税_計算結果;
            }
            set
            {
                if (value != this._所得税_計算結果)
                {
                    this._所得税_計算結果 = value;
                    this.OnPropertyChanged("所得税_計算結果");
                }
            }
        }

        public virtual decimal 復興特別所得税_計算結果
        {
            get
            {
                return this._復興特別所得税_計算結果;
            }
            set
            {
                if (value != this._復興特別所得税_計算結果)
                {
                    this._復興特別所得税_計算結果 = value;
                    this.OnPropertyChanged("復興特別所得税_計算結果");
                }
            }
        }

        public virtual decimal 税額
        {
            get
            {
                return this._税額;
            }
            set
            {
                if (value != this._税額)
                {
                    this._税額 = value;
                    this.OnPropertyChanged("税額");
                }
            }
        }

        #endregion 

        // コンストラクタ
        public GaikokuZeigakuKojoViewModel(Obtato.Kaikei.Shotoku.Data.外国税額控除等の金額 original, decimal? _定額減税)
        {
            _original = original;
            // A null reduction counts as 0, so the difference after the reduction then equals a
            // non-negative intermediate result.
            this.定額減税 = _定額減税 ?? 0;

            // バインドデータ
            this.種別 = _original.種別;
            this.区分 = _original.区分;
            this.外国税額控除等 = _original.外国税額控除等;
            this.所得税_1 = _original.所得税_1;
            this.所得税_14 = _original.所得税_14;
            this.所得税_16又は17 = _original.所得税_16又は17;
            this.所得税_7 = _original.所得税_7;
            this.復興特別所得税_2 = _original.復興特別所得税_2;
            this.復興特別所得税_15 = _original.復興特別所得税_15;
            this.復興特別所得税_9 = _original.復興特別所得税_9;
        }

        /// <summary>
        /// スライディングボード 初期化時
        /// </summary>
        public void Initialize()
        {
            // Initialize only runs Sumup, so the computed fields start from the copied amounts and
            // 定額減税.
            this.Sumup();
        }

        /// <summary>
        /// 計算
        /// </summary>
        public void Sumup()
        {
            // Any 種別 other than 外国税額控除 uses the 分配時調整 formula, and empty items count as 0. Example
            // for 外国税額控除: 1 = 10000, 14 = 2000 and 16又は17 = 1000 give an intermediate of 7000.
            // With 定額減税 = 3000 the difference is 4000 and MIN gives 4000; 2 = 210 and 15 = 42 give
            // 168, so 税額 is 4168. For 分配時調整, 7 = 5000 less 3000 gives 2000, plus 9 = 105 gives
            // 2105. That path leaves the other computed fields at their last values.
            if (this.種別 == 外国税額控除等種別.外国税額控除)
                this.Sumup_外国税額控除();
            else
                this.Sumup_分配時調整();
        }

        /// <summary>
        /// 外国税額控除の計算
        /// </summary>
        private void Sumup_外国税額控除()
        {
            // 所得税_中間結果
            // = 1 - (14+16又は17)
            this.所得税_中間結果 = (this.所得税_1 ?? 0) - ((this.所得税_14 ?? 0) + (this.所得税_16又は17 ?? 0));

            // 所得税_中間結果_定額減税_差分
            // = MAX(所得税_中間結果 - 定額減税, 0)
            this.所得税_中間結果_定額減税_差分 = Math.Max(this.所得税_中間結果 - this.定額減税, 0);

            // 所得税_計算結果
            // = MIN(所得税_中間結果, 所得税_中間結果_定額減税_差分)
            this.所得税_計算結果 = Math.Min(this.所得税_中間結果, this.所得税_中間結果_定額減税_差分);

            // 復興特別所得税_計算結果
            // = 2 - 15
            this.復興特別所得税_計算結果 = (this.復興特別所得税_2 ?? 0) - (this.復興特別所得税_15 ?? 0);

            // 税額
            // = 所得税_計算結果 + 復興特別所得税_計算結果
            this.税額 = this.所得税_計算結果 + this.復興特別所得税_計算結果;
        }

        /// <summary>
        /// 分配時調整の計算
        /// </summary>
        private void Sumup_分配時調整()
        {
            // 所得税_中間結果_定額減税_差分
            // = MAX(7 - 定額減税, 0)
            this.所得税_中間結果_定額減税_差分 = Math.Max((this.所得税_7 ?? 0) - this.定額減税, 0);

            // 税額
            // = 所得税_中間結果_定額減税_差分 + 9
            this.税額 = this.所得税_中間結果_定額減税_差分 + (this.復興特別所得税_9 ?? 0);
        }

        /// <summary>
        /// 変更を適用
        /// </summary>
        public void ApplyChanges()
        {
            // Writes back only the input fields copied in the constructor; the computed results
            // and 定額減税 stay on the view model.
            _original.種別 = this.種別;
            _original.区分 = this.区分;
            _original.外国税額控除等 = this.外国税額控除等;
            _original.所得税_1 = this.所得税_1;
            _original.所得税_14 = this.所得税_14;
            _original.所得税_16又は17 = this.所得税_16又は17;
            _original.所得税_7 = this.所得税_7;
            _original.復興特別所得税_2 = this.復興特別所得税_2;
            _original.復興特別所得税_15 = this.復興特別所得税_15;
            _original.復興特別所得税_9 = this.復興特別所得税_9;
        }
    }
}
