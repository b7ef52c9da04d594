/*
 * View model for the refund receiving-place board. Choosing a 受取場所区分 switches which account
 * section is visible, the section title, and whether 公金受取口座登録 may be entered. Every other property
 * is a plain notifying field that the presenter copies to and from the return. Validate enforces
 * the required and format rules for the chosen kind by throwing the missing-value or invalid-value
 * exception with the field name. The board turns that exception into a message and a focus move.
 * EnumToBooleanConverter lets a boolean control bind to one member of an enum property.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KampukinUketoriBasho
{
    /// <summary>
    /// 還付される税金の受取場所
    /// </summary>
    public class KampukinUketoriBashoViewModel : INotifyPropertyChanged
    {
        private static System.Text.Encoding sjis = System.Text.Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KampukinUketoriBashoViewModel()
        {
            // The constructor applies the 銀行等 layout and picks 支店 as the starting branch kind; the
            // presenter's Load replaces these when a stored record exists.
            On受取場所区分Changed(還付金受取場所区分.銀行等);

            this.本支店区分 = 本支店区分.支店;
        }

        #region データバインド

        private 還付金受取場所区分 _受取場所区分;

        public 還付金受取場所区分 受取場所区分
        {
            get { return _受取場所区分; }
            set
            {
                // As in every setter here, assigning the current value does nothing: no
                // notification, and for this property no layout change. The string passed to
                // OnPropertyChanged must equal the property name, or WPF bindings will not
                // refresh.
                if (value != _受取場所区分)
                {
                    _受取場所区分 = value;
                    OnPropertyChanged("受取場所区分");
                    // The layout update runs after the change notification, so bindings on 受取場所区分
                    // see the new value before the visibility properties change.
                    On受取場所区分Changed(value);
                }
            }
        }

        private void On受取場所区分Changed(還付金受取場所区分 value)
        {
            // Each case sets all four visibilities, so no section stays visible from an earlier
            // choice; the title text is rewritten only for kinds that show it. A value outside
            // these four cases leaves the layout as it was.
            switch (value)
            {
                // Paying to the registered public-fund account hides every account section.
                case 還付金受取場所区分.公金受取口座:
                    Visibility口座セクションタイトル = Visibility.Collapsed;
                    Visibility銀行等 = Visibility.Collapsed;
                    Visibilityゆうちょ銀行 = Visibility.Collapsed;
                    Visibilityゆうちょ窓口 = Visibility.Collapsed;
                    公金受取口座登録可否 = false;
                    break;
                // For example, switching from 公金受取口座 to 銀行等 shows the title with the bank text and
                // the bank section, hides both ゆうちょ sections, and turns 公金受取口座登録可否 back on.
                case 還付金受取場所区分.銀行等:
                    Visibility口座セクションタイトル = Visibility.Visible;
                    口座セクションタイトル = "銀行等（ゆうちょ銀行以外）の預金口座";
                    Visibility銀行等 = Visibility.Visible;
                    Visibilityゆうちょ銀行 = Visibility.Collapsed;
                    Visibilityゆうちょ窓口 = Visibility.Collapsed;
                    公金受取口座登録可否 = true;
                    break;
                case 還付金受取場所区分.ゆうちょ銀行:
                    Visibility口座セクションタイトル = Visibility.Visible;
                    口座セクションタイトル = "ゆうちょ銀行の貯金口座";
                    Visibility銀行等 = Visibility.Collapsed;
                    Visibilityゆうちょ銀行 = Visibility.Visible;
                    Visibilityゆうちょ窓口 = Visibility.Collapsed;
                    公金受取口座登録可否 = true;
                    break;
                // Counter receipt shows only its own section and turns 公金受取口座登録可否 off. Like the
                // 公金受取口座 case, it leaves 公金受取口座登録 itself at its last value.
                case 還付金受取場所区分.ゆうちょ窓口:
                    Visibility口座セクションタイトル = Visibility.Visible;
                    口座セクションタイトル = "ゆうちょ銀行の各店舗または郵便局窓口";
                    Visibility銀行等 = Visibility.Collapsed;
                    Visibilityゆうちょ銀行 = Visibility.Collapsed;
                    Visibilityゆうちょ窓口 = Visibility.Visible;
                    公金受取口座登録可否 = false;
                    break;
            }
        }

        private bool _公金受取口座登録;

        /// <summary>
        /// Validate checks this flag only in the 銀行等 case, where a set flag requires a branch kind
        /// other than 指定なし.
        /// </summary>
        public bool 公金受取口座登録
        {
            get { return _公金受取口座登録; }
            set
            {
                if (value != _公金受取口座登録)
                {
                    _公金受取口座登録 = value;
                    OnPropertyChanged("公金受取口座登録");
                }
            }
        }

        private bool _公金受取口座登録可否;

        /// <summary>
        /// 公金受取口座登録の入力可否
        /// </summary>
        public bool 公金受取口座登録可否
        {
            get { return _公金受取口座登録可否; }
            set
            {
                if (value != _公金受取口座登録可否)
                {
                    _公金受取口座登録可否 = value;
                    OnPropertyChanged("公金受取口座登録可否");
                }
            }
        }
        
        /// <summary>
        /// 口座セクションのタイトルの表示状態
        /// </summary>
        private Visibility _Visibility口座セクションタイトル;

        public Visibility Visibility口座セクションタイトル
        {
            get { return _Visibility口座セクションタイトル; }
            set
            {
                if (value != _Visibility口座セクションタイトル)
                {
                    _Visibility口座セクションタイトル = value;
                    OnPropertyChanged("Visibility口座セクションタイトル");
                }
            }
        }

        /// <summary>
        /// 口座セクションのタイトル
        /// </summary>
        private string _口座セクションタイトル;

        public string 口座セクションタイトル
        {
            get { return _口座セクションタイトル; }
            set
            {
                if (value != _口座セクションタイトル)
                {
                    _口座セクションタイトル = value;
                    OnPropertyChanged("口座セクションタイトル");
                }
            }
        }

        /// <summary>
        /// 銀行等の表示状態
        /// </summary>
        private Visibility _visibility銀行等;

        public Visibility Visibility銀行等
        {
            get { return _visibility銀行等; }
            set
            {
                if (value != _visibility銀行等)
                {
                    _visibility銀行等 = value;
                    OnPropertyChanged("Visibility銀行等");
                }
            }
        }

        /// <summary>
        /// ゆうちょ銀行の表示状態
        /// </summary>
        private Visibility _visibilityゆうちょ銀行;

        public Visibility Visibilityゆうちょ銀行
        {
            get { return _visibilityゆうちょ銀行; }
            set
            {
                if (value != _visibilityゆうちょ銀行)
                {
                    _visibilityゆうちょ銀行 = value;
                    OnPropertyChanged("Visibilityゆうちょ銀行");
                }
            }
        }

        /// <summary>
        /// ゆうちょ銀行の窓口の表示状態
        /// </summary>
        private Visibility _visibilityゆうちょ窓口;

        public Visibility Visibilityゆうちょ窓口
        {
            get { return _visibilityゆうちょ窓口; }
            set
            {
                if (value != _visibilityゆうちょ窓口)
                {
                    _visibilityゆうちょ窓口 = value;
                    OnPropertyChanged("Visibilityゆうちょ窓口");
                }
            }
        }


        //金融機関名
        private string _金融機関名;

        public string 金融機関名
        {
            get { return _金融機関名; }
            set
            {
                if (value != _金融機関名)
                {
                    _金融機関名 = value;
                    OnPropertyChanged("金融機関名");
                }
            }
        }

        //金融機関区分
        private 申告書BPage1銀行区分 _金融機関区分;

        /// <summary>
        /// This property uses the data layer's 申告書BPage1銀行区分 type directly, so the presenter copies
        /// it without conversion.
        /// </summary>
        public 申告書BPage1銀行区分 金融機関区分
        {
            get { return _金融機関区分; }
            set
            {
                if (value != _金融機関区分)
                {
                    _金融機関区分 = value;
                    OnPropertyChanged("金融機関区分");
                }
            }
        }

        //支店名
        private string _支店名;

        public string 支店名
        {
            get { return _支店名; }
            set
            {
                if (value != _支店名)
                {
                    _支店名 = value;
                    OnPropertyChanged("支店名");
                }
            }
        }

        //本支店区分
        private 本支店区分 _本支店区分;

        /// <summary>
        /// Unlike the data field, this property is not nullable: 指定なし stands for no value, and the
        /// presenter's Save turns it into null.
        /// </summary>
        public 本支店区分 本支店区分
        {
            get { return _本支店区分; }
            set
            {
                if (value != _本支店区分)
                {
                    _本支店区分 = value;
                    OnPropertyChanged("本支店区分");
                }
            }
        }

        //預金種類
        private 還付金受取場所預金種類 _預金種類;

        public 還付金受取場所預金種類 預金種類
        {
            get { return _預金種類; }
            set
            {
                if (value != _預金種類)
                {
                    _預金種類 = value;
                    OnPropertyChanged("預金種類");
                }
            }
        }

        //預金種類名
        private string _預金種類名;

        public string 預金種類名
        {
            get { return _預金種類名; }
            set
            {
                if (value != _預金種類名)
                {
                    _預金種類名 = value;
                    OnPropertyChanged("預金種類名");
                }
            }
        }

        //口座番号
        private string _口座番号;

        public string 口座番号
        {
            get { return _口座番号; }
            set
            {
                if (value != _口座番号)
                {
                    _口座番号 = value;
                    OnPropertyChanged("口座番号");
                }
            }
        }

        //貯金記号
        private string _貯金記号;

        public string 貯金記号
        {
            get { return _貯金記号; }
            set
            {
                if (value != _貯金記号)
                {
                    _貯金記号 = value;
                    OnPropertyChanged("貯金記号");
                }
            }
        }

        //貯金番号
        private string _貯金番号;

        public string 貯金番号
        {
            get { return _貯金番号; }
            set
            {
                if (value != _貯金番号)
                {
                    _貯金番号 = value;
                    OnPropertyChanged("貯金番号");
                }
            }
        }

        //郵便局名等
        private string _郵便局名等;

        public string 郵便局名等
        {
            get { return _郵便局名等; }
            set
            {
                if (value != _郵便局名等)
                {
                    _郵便局名等 = value;
                    OnPropertyChanged("郵便局名等");
                }
            }
        }

        #endregion

        #region 入力値の整合性に関する処理

        /// <summary>
        /// 入力値の整合性のチェック
        /// </summary>
        public void Validate()
        {
            // Rules are checked in order, and the first failure throws, so only one field is
            // reported at a time. For example, an empty 金融機関名 together with an empty 口座番号 reports
            // and focuses 金融機関名 only.
            if (受取場所区分 == 還付金受取場所区分.銀行等)
            {
                if (string.IsNullOrEmpty(金融機関名))
                    throw new KampukinUketoriBashoMissingValueException("金融機関名");
                // 支店名 is required whenever a branch kind is chosen, meaning any value other than
                // 指定なし.
                if (本支店区分 != 本支店区分.指定なし)
                {
                    if (string.IsNullOrEmpty(支店名))
                        throw new KampukinUketoriBashoMissingValueException("支店名");
                }
                // With 公金受取口座登録 set, 指定なし is rejected, and the board focuses the element named
                // 本支店区分.
                if (公金受取口座登録 == true && 本支店区分 == 本支店区分.指定なし)
                {
                    throw new KampukinUketoriBashoMissingValueException("本支店区分");
                }
                if (string.IsNullOrEmpty(口座番号))
                    throw new KampukinUketoriBashoMissingValueException("口座番号");
            }
            else if (受取場所区分 == 還付金受取場所区分.ゆうちょ銀行)
            {
                // An empty 貯金記号 is reported as invalid rather than missing. So is any
                // String.Length other than 5; for example, a 4-character value fails the next
                // check. Kinds other than 銀行等 and ゆうちょ銀行 have no checks, so 郵便局名等 is never
                // required.
                if (string.IsNullOrEmpty(貯金記号))
                    throw new KampukinUketoriBashoInvalidValueException("貯金記号");
                if (貯金記号.Length != 5)
                    throw new KampukinUketoriBashoInvalidValueException("貯金記号");
                if (string.IsNullOrEmpty(貯金番号))
                    throw new KampukinUketoriBashoMissingValueException("貯金番号");
            }
        }

        #endregion
        #region Implementation of system.componentModel.INotifyPropertyChanged

        /// <summary>変更通知用プロパティ変更イベントハンドラ</summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>変更通知プロパティ変更メソッド</summary>
        /// <param name="propertyName">変更されたプロパティ名</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and nothing is raised.
            if (this.PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }

    /// <summary>
    /// EnumToBooleanConverter
    /// </summary>
    public class EnumToBooleanConverter : IValueConverter
    {
        /// <summary>
        /// Convertメソッド
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A parameter that is not a string, or a bound value that is not a defined member of
            // its enum, yields UnsetValue, which WPF treats as no converted value.
            string enumString = parameter as string;
            if (enumString == null)
            {
                return DependencyProperty.UnsetValue;
            }

            if (!Enum.IsDefined(value.GetType(), value))
            {
                return DependencyProperty.UnsetValue;
            }

            // The parameter must name a member of the bound value's enum, or Enum.Parse throws
            // ArgumentException, and the result is true only for that member. For example, with
            // the value ゆうちょ銀行, the parameter "ゆうちょ銀行" gives true and "銀行等" gives false.
            object enumValue = Enum.Parse(value.GetType(), enumString);

            return enumValue.Equals(value);
        }

        /// <summary>
        /// ConvertBackメソッド
        /// </summary>
        public object ConvertBack(object value,Type targetType,object parameter,System.Globalization.CultureInfo culture)
        {
            string enumString = parameter as string;
            if (enumString == null)
            {
                return DependencyProperty.UnsetValue;
            }

            // Only a true value writes back, by parsing the parameter into targetType. False
            // returns UnsetValue, which WPF treats as no value, so a control that switches off
            // never sets the property.
            if (true.Equals(value))
            {
                return Enum.Parse(targetType, enumString);
            }

            return DependencyProperty.UnsetValue;
        }
    }

    /// <summary>
    /// Signals a required field left empty; InvalidField carries the x:Name of the element the
    /// board focuses.
    /// </summary>
    [Serializable]
    class KampukinUketoriBashoMissingValueException : ApplicationException
    {
        public KampukinUketoriBashoMissingValueException(string invalidField)
        {
            InvalidField = invalidField;
        }

        public string InvalidField
        {
            get;
            private set;
        }
    }
}
