/*
 * Holds one 地震保険料の明細 row for binding. Each setter stores its value and raises a property-change
 * notification only when the value differs from the current one. IsEmpty decides whether the row
 * carries any data, checking the amounts that belong to its 保険契約の区分. A new row starts as 年末調整 with
 * 新契約. The two Disable flags are plain notifying booleans, and nothing shown here ties them to the
 * amounts.
 */
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JishinhokenryoKojoSlidingBoard
{
    public class 地震保険料の明細_Record_ViewModel:NotifyPropertyChangedObject
    {
        /// <summary>
        /// Backing fields for the notifying properties below. For the two decimal? amounts, null
        /// counts as no entry in IsEmpty.
        /// </summary>
        private 年末調整等での申告 _年末調整等での申告;
        private 地震保険契約の区分 _保険契約の区分;
        private string _保険会社等の名称;
        private decimal? _地震保険料;
        private bool _地震保険料Disable;
        private decimal? _旧長期損害保険料;
        private bool _旧長期損害保険料Disable;

        /// <summary>
        /// `地震保険料の明細_Record_ViewModel` クラスの新しいインスタンスを初期化します。
        /// </summary>
        public 地震保険料の明細_Record_ViewModel()
        {
            this._年末調整等での申告 = 年末調整等での申告.年末調整;
            this._保険契約の区分 = 地震保険契約の区分.新契約;
        }

        /// <summary>
        /// 年末調整等での申告を取得または設定します。
        /// </summary>
        public 年末調整等での申告 年末調整等での申告
        {
            get
            {
                return this._年末調整等での申告;
            }
            set
            {
                if (this._年末調整等での申告 == value)
                {
                    return;
                }
                this._年末調整等での申告 = value;
                this.OnPropertyChanged("年末調整等での申告");
            }
        }

        /// <summary>
        /// 保険契約の区分を取得または設定します。
        /// </summary>
        public 地震保険契約の区分 保険契約の区分
        {
            get
            {
                return this._保険契約の区分;
            }
            set
            {
                if (this._保険契約の区分 == value)
                {
                    return;
                }
                this._保険契約の区分 = value;
                this.OnPropertyChanged("保険契約の区分");
            }
        }

        /// <summary>
        /// 保険会社等の名称を取得または設定します。
        /// </summary>
        public string 保険会社等の名称
        {
            get
            {
                return this._保険会社等の名称;
            }
            set
            {
                // String == compares by value, so replacing null with "" (or the reverse) still
                // notifies, even though IsEmpty treats both as no name.
                if (this._保険会社等の名称 == value)
                {
                    return;
                }
                this._保険会社等の名称 = value;
                this.OnPropertyChanged("保険会社等の名称");
            }
        }

        /// <summary>
        /// 地震保険料を取得または設定します。
        /// </summary>
        public decimal? 地震保険料
        {
            get
            {
                return this._地震保険料;
            }
            set
            {
                decimal? currentValue = this._地震保険料;
                decimal? newValue = value;
                // The values count as equal only when both are null, or both hold the same number.
                // Null against 0 gives 0 == 0 but differing HasValue, so it notifies; 5 against 5
                // returns early without notifying.
                if (currentValue.GetValueOrDefault() == newValue.GetValueOrDefault() & currentValue.HasValue == newValue.HasValue)
                {
                    return;
                }
                this._地震保険料 = value;
                this.OnPropertyChanged("地震保険料");
            }
        }

        /// <summary>
        /// 地震保険料Disableを取得または設定します。
        /// </summary>
        public bool 地震保険料Disable
        {
            get
            {
                return this._地震保険料Disable;
            }
            set
            {
                if (this._地震保険料Disable == value)
                {
                    return;
                }
                this._地震保険料Disable = value;
                this.OnPropertyChanged("地震保険料Disable");
            }
        }

        /// <summary>
        /// 旧長期損害保険料を取得または設定します。
        /// </summary>
        public decimal? 旧長期損害保険料
        {
            get
            {
                return this._旧長期損害保険料;
            }
            set
            {
                decimal? currentValue = this._旧長期損害保険料;
                decimal? newValue = value;
                // Uses the same null-aware comparison as 地震保険料, so changing between null and 0
                // still notifies.
                if (currentValue.GetValueOrDefault() == newValue.GetValueOrDefault() & currentValue.HasValue == newValue.HasValue)
                {
                    return;
                }
                this._旧長期損害保険料 = value;
                this.OnPropertyChanged("旧長期損害保険料");
            }
        }

        /// <summary>
        /// 旧長期損害保険料Disableを取得または設定します。
        /// </summary>
        public bool 旧長期損害保険料Disable
        {
            get
            {
                return this._旧長期損害保険料Disable;
            }
            set
            {
                if (this._旧長期損害保険料Disable == value)
                {
                    return;
                }
                this._旧長期損害保険料Disable = value;
                this.OnPropertyChanged("旧長期損害保険料Disable");
            }
        }

        /// <summary>
        /// 空のレコードかどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // A non-empty name makes the row non-empty whatever the amounts are.
                if (string.IsNullOrEmpty(this.保険会社等の名称))
                {
                    // Only the amount that applies to the 区分 is checked. For example, a 新契約 row
                    // with no name and no 地震保険料 counts as empty even if 旧長期損害保険料 holds 1000. A 新旧
                    // row needs both amounts null.
                    switch (this.保険契約の区分)
                    {
                        case 地震保険契約の区分.新契約:
                            return !this.地震保険料.HasValue;
                        case 地震保険契約の区分.新旧:
                            return !this.地震保険料.HasValue&&!this.旧長期損害保険料.HasValue;
                        case 地震保険契約の区分.旧長期:
                            return !this.旧長期損害保険料.HasValue;
                        default:
                            // A 区分 value outside the three listed never counts as empty.
                            return false;
                    }
                }
                return false;
            }
        }

    }
}
