/*
 * Lets the user choose, by radio buttons, which print form the withholding slip and payment report
 * output uses, building on the shared print form control base. A static dictionary maps the two
 * 90% scale form files to the A4 monochrome and colour form names. The constructor builds the XAML
 * tree and places the scale control. InitControl must then be called: it sets button visibility
 * from the limited flag and ends with SetDefaultForm. SetDefaultForm reads the saved form and
 * checks it against each form radio button's Tag; if none matches, it converts the settings file,
 * rereads it, and as a last resort uses the default page form.
 */
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using System.Collections.Generic;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Controls
{
    /// <summary>
    /// 源泉徴収票印刷書式選択コントロールクラス
    /// </summary>
    public partial class GensenChoshuhyoPrintFormControl : KyuyoPrintFormControlBase
    {
        /// <summary>
        /// (ページ形式)給与所得の源泉徴収票
        /// </summary>
        public const string ObtatoPageGensenFormName = "ページ_弥生給与所得の源泉徴収票";

        /// <summary>
        /// (ページ形式)給与支払報告書
        /// </summary>
        public const string ObtatoPageShiharaiFormName = "ページ_弥生給与支払報告書(個人別明細書)";

        /// <summary>
        /// (ページ形式)給与支払報告書(1枚に2人分を印刷)
        /// </summary>
        public const string ObtatoPageShiharaiOnePersonFormName = "ページ_弥生給与支払報告書(個人別明細書:1枚に2人分を印刷)";

        /// <summary>
        /// (普通紙 A4単票)給与所得の源泉徴収票(モノクロ)
        /// </summary>
        public const string NormalMonochroFormName = "A4単票（モノクロ）";

        /// <summary>
        /// (普通紙 A4単票)給与所得の源泉徴収票（カラー）
        /// </summary>
        public const string NormalColorFormName = "A4単票（カラー）";

        /// <summary>
        /// (普通紙 A4単票)給与所得の源泉徴収票
        /// </summary>
        public const string NormalGensenFormName = "A4単票_普通紙給与所得の源泉徴収票";

        /// <summary>
        /// (普通紙 A4単票)給与支払報告書(個人別明細書)_カラー
        /// </summary>
        public const string NormalShiharaiColorFormName = "A4単票_普通紙給与支払報告書(個人別明細書)_カラー";

        /// <summary>
        /// (普通紙 A4単票)給与支払報告書(個人別明細書)_モノクロ
        /// </summary>
        public const string NormalShiharaiMonochromeFormName = "A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ";


        /// <summary>
        /// (普通紙 A4単票)給与所得の源泉徴収票(受給者交付用)
        /// </summary>
        public const string NormalGensenEmployeeDeliveryFormName = "A4単票_普通紙給与所得の源泉徴収票_モノクロ(受給者交付用)";

        /// <summary>
        /// (普通紙 A4単票)給与支払報告書(個人別明細書)_モノクロ_1枚に2人分を印刷
        /// </summary>
        public const string NormalShiharaiMonochromeOnePersonFormName = "A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ(1枚に2人分を印刷)";

        /// <summary>
        /// (ページ形式)給与所得の源泉徴収票
        /// </summary>
        public const string ObtatoPageGensenFormName_OLD = "H28ページ_弥生給与所得の源泉徴収票";

        /// <summary>
        /// (ページ形式)給与支払報告書
        /// </summary>
        public const string ObtatoPageShiharaiFormName_OLD = "H28ページ_弥生給与支払報告書(個人別明細書)";

        /// <summary>
        /// (普通紙 A4単票)給与所得の源泉徴収票
        /// </summary>
        public const string NormalGensenFormName_OLD = "H28A4単票_普通紙給与所得の源泉徴収票";

        /// <summary>
        /// (普通紙 A4単票)給与支払報告書(個人別明細書)_カラー
        /// </summary>
        public const string NormalShiharaiColorFormName_OLD = "H28A4単票_普通紙給与支払報告書(個人別明細書)_カラー";

        /// <summary>
        /// (普通紙 A4単票)給与支払報告書(個人別明細書)_モノクロ
        /// </summary>
        public const string NormalShiharaiMonochromeFormName_OLD = "H28A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ";

        /// <summary>
        /// (普通紙 A4単票)給与所得の源泉徴収票
        /// </summary>
        public const string NormalGensenFormName30 = "H30A4単票_普通紙給与所得の源泉徴収票";

        /// <summary>
        /// 倍率90%用の書式ファイル(モノクロ)
        /// </summary>
        private const string Normal90MonochroFormType = @"yend.rfb\wrA4H23ratio90mono.rfd";

        /// <summary>
        /// 倍率90%用の書式ファイル(カラー)
        /// </summary>
        private const string Normal90ColorFormType = @"yend.rfb\wrA4H23ratio90color.rfd";

        /// <summary>
        /// Fallback form for SetDefaultForm when the saved form cannot be read, or matches no radio
        /// button Tag even after conversion.
        /// </summary>
        private const string DefaultFormNencho = ObtatoPageGensenFormName;

        //給与ソフト限定版かどうか
        private bool _isLimited;

        //Unity DIコンテナ
        private readonly IUnityContainer _container;
        /// <summary>
        /// 書式設定に対応させる為のリスト
        /// </summary>
        public static Dictionary<string, string> PrintFormDictionary { get; private set; }

        /// <summary>
        /// Runs once for the type, so every instance shares this dictionary; a duplicate key here
        /// would throw during type initialization and leave the class unusable.
        /// </summary>
        static GensenChoshuhyoPrintFormControl()
        {
            PrintFormDictionary = new Dictionary<string, string>();
            // Keys are form file paths and values are form name constants from above, so the mono
            // 90% file maps to NormalMonochroFormName.
            PrintFormDictionary.Add(Normal90MonochroFormType, NormalMonochroFormName);
            PrintFormDictionary.Add(Normal90ColorFormType, NormalColorFormName);
        }

        /// <summary>
        /// 指定したパスを使用して<c>GensenChoshuhyoPrintFormControl</c>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="path">印刷設定情報を保持したXMLファイルへの絶対パス</param>
        /// <param name="container">UnityDIコンテナのオブジェクト</param>
        public GensenChoshuhyoPrintFormControl(string path, IUnityContainer container)
            : base(path)
        {
            // Must run before any named element such as ScaleControlStackPanel is used, because
            // the generated component code assigns those fields.
            this.InitializeComponent();
            // Null when the parameterless constructor is used.
            this._container = container;

            // A WPF element can have only one parent, so the scale control must not already sit in
            // another panel.
            this.ScaleControlStackPanel.Children.Add(this.PrintScaleContentControl);
        }

        /// <summary>
        /// <c>GensenChoshuhyoPrintFormControl</c>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public GensenChoshuhyoPrintFormControl()
            : this(string.Empty, null)
        {
        }

        /// <summary>
        /// 現在の印刷形式が「普通紙」であること示す値を取得します。
        /// </summary>
        /// <value>
        /// 現在の印刷形式が「普通紙」であるならば true、それ以外ならば false。
        /// </value>
        public override bool IsNormalPaperSelected
        {
            get
            {
                // Only the five normal-paper buttons count; if one of the three page-format
                // buttons is checked, the result is false.
                return this.IsGensenNormalPaperSelected
                       || this.IsKyuyoshiharaiColorNormalPaperSelected
                       || this.IsKyuyoshiharaiMonochromeNormalPaperSelected
                       || this.IsGensenEmployeeDeliveryPaperSelected
                       || this.IsKyuyoshiharaiMonochromeOnePersonPaperSelected;
            }
        }

        /// <summary>
        /// 現在の印刷形式が「普通紙」 - 源泉徴収票のみであること示す値を取得します。
        /// </summary>
        /// <value>
        /// 現在の印刷形式が「普通紙」 - 源泉徴収票のみであれば true、それ以外なら false。
        /// </value>
        private bool IsGensenNormalPaperSelected
        {
            // IsChecked is bool?, so comparing it with true treats an indeterminate null state as
            // not selected; the getters below work the same way.
            get { return this.NormalGensenRadioButton.IsChecked == true; }
        }

        /// <summary>
        /// 現在の印刷形式が「普通紙」 - 給与支払報告書カラーであること示す値を取得します。
        /// </summary>
        /// <value>
        /// 現在の印刷形式が「普通紙」 - 給与支払報告書カラーであれば true、それ以外なら false。
        /// </value>
        private bool IsKyuyoshiharaiColorNormalPaperSelected
        {
            get { return this.NormalKyuyoshiharaiColorRadioButton.IsChecked == true; }
        }

        /// <summary>
        /// 現在の印刷形式が「普通紙」 - 給与支払報告書モノクロであること示す値を取得します。
        /// </summary>
        /// <value>
        /// 現在の印刷形式が「普通紙」 - 給与支払報告書モノクロであれば true、それ以外なら false。
        /// </value>
        private bool IsKyuyoshiharaiMonochromeNormalPaperSelected
        {
            get { return this.NormalKyuyoshiharaiMonochromeRadioButton.IsChecked == true; }
        }

        /// <summary>
        /// 現在の印刷形式が「普通紙」 - 源泉徴収票(モノクロ)（受給者交付用）であること示す値を取得します。
        /// </summary>
        /// <value>
        /// 現在の印刷形式が「普通紙」 - 源泉徴収票(モノクロ)（受給者交付用）であれば true、それ以外なら false。
        /// </value>
        private bool IsGensenEmployeeDeliveryPaperSelected
        {
            get { return this.NormalGensenEmployeeDeliveryRadioButton.IsChecked == true; }
        }

        /// <summary>
        /// 現在の印刷形式が「普通紙」 - 給与支払報告書モノクロ 1人と2人であること示す値を取得します。
        /// </summary>
        /// <value>
        /// 現在の印刷形式が「普通紙」 - 給与支払報告書モノクロ 1人と2人であれば true、それ以外なら false。
        /// </value>
        private bool IsKyuyoshiharaiMonochromeOnePersonPaperSelected
        {
            get { return this.NormalKyuyoshiharaiMonochromeOnePersonRadioButton.IsChecked == true; }
        }

        /// <summary>
        /// <c>GensenChoshuhyoPrintFormControl</c>クラスのコントロールを初期化します。
        /// </summary>
        /// <param name="isLimited">倍率による出力制限の有無</param>
        public override void InitControl(bool isLimited)
        {
            // The base class initializes first, before this control adjusts its own buttons and
            // reads the form.
            base.InitControl(isLimited);
            _isLimited = isLimited;

            // Limited mode only hides the employee-delivery button; the page printer group box and
            // the button placement are left unchanged.
            if (_isLimited)
            {
                //受給者用交付
                this.NormalGensenEmployeeDeliveryRadioButton.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                //ページ形式の源泉徴収票のボタンをページプリンタ欄へ移動する
                if (this.H28StackPanel.Children.Contains(this.PageObtatoGensenRadioButton))
                {
                    // The button must be removed before it is inserted, since a WPF element may
                    // have only one parent. The Contains check makes a repeated call in unlimited
                    // mode skip the move, where a second Insert would otherwise throw.
                    this.H28StackPanel.Children.Remove(this.PageObtatoGensenRadioButton);
                    // Index 0 puts the moved button first in the page printer panel.
                    this.PagePrinterStackPanel.Children.Insert(0, this.PageObtatoGensenRadioButton);
                }
                this.PagePrinterGroupBox.Visibility = System.Windows.Visibility.Visible;
                //受給者用交付・通常制限なしならば
                this.NormalGensenEmployeeDeliveryRadioButton.Visibility = System.Windows.Visibility.Visible;
            }

            // Runs last, after visibility is settled; the Tag check in SetDefaultForm looks at all
            // eight buttons, visible or not.
            this.SetDefaultForm();
        }

        /// <summary>
        /// 読み込んだXMLファイルの情報で書式を初期化する
        /// </summary>
        private void SetDefaultForm()
        {
            //各ラジオボタンからrfdファイルで保持されている書式の情報を取得する
            try
            {
                //ファイルの入出力を行っているので例外処理を入れておく
                this.ReadForm();
                // Compares CurrentForm, as left by ReadForm, with each button's Tag string. String
                // == is an exact ordinal match, so a name that differs by one character counts as
                // unknown.
                if (!this.GetRadioButtonList().Exists(radio => radio.Tag.ToString() == this.CurrentForm))
                {
                    //該当する書式が無い場合は設定ファイルを変換して読み直す
                    GensenChoshuhyoPrintConfigConverter configConverter = new GensenChoshuhyoPrintConfigConverter();

                    // Rewrites the settings file at the shared config path. An exception here
                    // skips the reread and reaches the outer catch, which sets the default form.
                    configConverter.Execute(KyuyoPrintSettingHandler.ConfigPath);

                    // Reinitializes from CurrentChohyo before the reread; an exception here also
                    // goes to the outer catch.
                    this.InitialSetting(this.CurrentChohyo);

                    // A failed reread is swallowed so that the match check below still runs and
                    // can apply the default.
                    try
                    {
                        this.ReadForm();
                    }
                    catch
                    {
                        //何もせずにそのまま行く。
                    }
                    if (!this.GetRadioButtonList().Exists(radio => radio.Tag.ToString() == this.CurrentForm))
                    {
                        // For example, if CurrentForm still holds a name that no Tag carries, the
                        // page-format withholding form becomes current.
                        this.CurrentForm = DefaultFormNencho;
                    }
                }
            }
            catch
            {
                // 失敗したら既定の書式にする
                this.CurrentForm = DefaultFormNencho;
            }
        }

        /// <summary>
        /// フォーム書式選択用ラジオボタンのリストを取得
        /// </summary>
        /// <returns>ラジオボタンのリストを取得</returns>
        private List<RadioButton> GetRadioButtonList()
        {
            // Builds a new list on each call: the three page-format buttons, then the five
            // normal-paper ones. A new form button must be added here, or its saved form is
            // treated as unknown and replaced.
            return new List<RadioButton>{ this.PageObtatoGensenRadioButton,
   this.PageObtatoShiharaiRadioButton,
   this.PageObtatoShiharaiOnePersonRadioButton,
   this.NormalGensenRadioButton,
   this.NormalKyuyoshiharaiColorRadioButton,
   this.NormalKyuyoshiharaiMonochromeRadioButton,
   this.NormalGensenEmployeeDeliveryRadioButton,
   this.NormalKyuyoshiharaiMonochromeOnePersonRadioButton };
        }

        public override double GetOldScaleSetting()
        {
            // Fixed at 100, whatever settings were loaded and whatever the limited flag is.
            return 100;
        }
    }
}
