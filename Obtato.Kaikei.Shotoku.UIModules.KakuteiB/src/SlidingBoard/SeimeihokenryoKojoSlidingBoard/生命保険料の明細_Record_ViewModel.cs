/*
 * Holds one 生命保険料の明細 row for binding. Each setter stores its value and notifies only on an actual
 * change. IsEmpty reports a row that has neither a name nor an amount. A new row starts as 年末調整
 * with 一般旧契約.
 */
using System.Collections.Generic;
using System.Windows;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SeimeihokenryoKojoSlidingBoard
{
    public class 生命保険料の明細_Record_ViewModel : NotifyPropertyChangedObject
    {
        private 年末調整等での申告 _年末調整等での申告;
        private 生命保険料の区分 _保険料の区分;
        private string _保険会社等の名称;
        /// <summary>
        /// null means no amount was entered, and IsEmpty relies on this.
        /// </summary>
        private decimal? _支払保険料;

        /// <summary>
        /// `生命保険料の明細_Record_ViewModel` クラスの新しいインスタンスを初期化します。
        /// </summary>
        public 生命保険料の明細_Record_ViewModel()
        {
            this._年末調整等での申告 = 年末調整等での申告.年末調整;
            this._保険料の区分 = 生命保険料の区分.一般旧契約;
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
        /// 保険料の区分を取得または設定します。
        /// </summary>
        public 生命保険料の区分 保険料の区分
        {
            get
            {
                return this._保険料の区分;
            }
            set
            {
                if (this._保険料の区分 == value)
                {
                    return;
                }
                this._保険料の区分 = value;
                this.OnPropertyChanged("保険料の区分");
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
                // null and "" differ under ==, so switching between them notifies even though
                // IsEmpty treats both alike.
                if (this._保険会社等の名称 == value)
                {
                    return;
                }
                this._保険会社等の名称 = value;
                this.OnPropertyChanged("保険会社等の名称");
            }
        }

        /// <summary>
        /// 支払保険料を取得または設定します。
        /// </summary>
        public decimal? 支払保険料
        {
            get
            {
                return this._支払保険料;
            }
            set
            {
                decimal? currentValue = this._支払保険料;
                decimal? newValue = value;
                // Two values are equal only if both are null or both hold the same number, so
                // replacing null with 0 notifies.
                if (currentValue.GetValueOrDefault() == newValue.GetValueOrDefault() & currentValue.HasValue == newValue.HasValue)
                {
                    return;
                }
                this._支払保険料 = value;
                this.OnPropertyChanged("支払保険料");
            }
        }

        /// <summary>
        /// 空のレコードかどうかを取得します。
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // Unlike in 地震保険料の明細_Record_ViewModel, the 区分 plays no part here. A premium of 0
                // still makes the row non-empty, because only null counts as missing.
                return string.IsNullOrEmpty(this.保険会社等の名称) && !this.支払保険料.HasValue;
            }
        }
    }
}
