/*
 * Builds and drives a settings board made of Expander blocks named by BlockType, each bound to
 * data the IKihonSetteiPresenter exposes. Initialize must run before the board is shown. It stores
 * the presenter and the block to open, then each Initial* step sets a block's DataContext, expands
 * only the chosen block, hides rows that don't apply to the office's 事業種別, 申告区分 or 不動産兼業か, and may
 * replace FocusFirst, which OnLoad later runs. Event handlers write user choices back to the
 * presenter and refresh the affected block. Commit validates and saves through the presenter, and
 * Cancel passes straight to it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Data;
using static Obtato.Kaikei.Shotoku.Data.申告設定;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    /// <summary>
    /// 基本設定 View
    /// </summary>
    public partial class KihonSetteiView : SlidingBoardCtrlBase, IKihonSetteiView, IRequestableContent, IBoardContent
    {
        /// <summary>
        /// Names the blocks of the board; the value passed to Initialize decides which single
        /// Expander starts open, which control gets first focus and what GetScrollTarget returns.
        /// </summary>
        public enum BlockType
        {
            表示設定
          , 帳票選択
          , 事業主
          , 事業所
          , 依頼税理士
          , 控除額
          , 環境設定
        }
        /// <summary>
        /// Set only by Initialize; every other method reads it, so none of them may run before
        /// Initialize.
        /// </summary>
        IKihonSetteiPresenter _presenter;
        /// <summary>
        /// The block chosen at Initialize; it is never changed afterwards.
        /// </summary>
        BlockType _openedBlock;
        /// <summary>
        /// Starts as a no-op, so OnLoad does nothing if no Initial* step claims the opened block.
        /// Each Initial* step replaces it only when its own block is the opened one, so at most one
        /// of them takes effect.
        /// </summary>
        Action FocusFirst = () => { };

        public KihonSetteiView()
        {
            InitializeComponent();
            
            // Registered in the constructor, before Initialize, so the auto-expand rule applies
            // from the start and for the life of the view.
            AddKeyboardFocusHandler();
        }

        /// <summary>
        /// The order of the steps matters little between blocks, but InitialKojogaku must run after
        /// _presenter is set because its helpers read BindData_事業所 and BindData_控除額.
        /// </summary>
        public void Initialize(IKihonSetteiPresenter presenter, BlockType type)
        {
            _presenter = presenter;
            _openedBlock = type;

            //リードブロック 説明文の変更
            InitializeLeadBlock();
            //表示設定
            InitialHyojiSettei();
            //帳票選択
            InitialChohyoSentaku();
            //事業主
            InitialJigyoNushi();
            //事業所
            InitialJigyosho();
            //依頼税理士
            InitialZeirishi();
            //控除額
            InitialKojogaku();
            //環境設定
            InitialKankyo();
        }

        /// <summary>
        /// リードブロックの説明文を変更
        /// </summary>
        void InitializeLeadBlock()
        {
            //年度の判断
            if (!_presenter.当年度版設定画面を表示)
            {//付表を作成できない年度の場合
                // The same 当年度版設定画面を表示 flag also hides the whole 帳票選択 block in
                // InitialChohyoSentaku, so the two lead texts match whether that block is shown.
                リードブロック説明.Visibility = Visibility.Collapsed;
                リードブロック説明_付表なし.Visibility = Visibility.Visible;
            }
            else
            {//通常
                リードブロック説明.Visibility = Visibility.Visible;
                リードブロック説明_付表なし.Visibility = Visibility.Collapsed;
            }
        }
        
        /// <summary>
        /// 表示設定の初期化
        /// </summary>
        void InitialHyojiSettei()
        {
            // This block binds to the presenter itself rather than to one of its BindData objects,
            // as 環境設定 does.
            表示設定_ComboBox.ItemsSource = GetComboBoxDispContents_HyojiSettei();
            this.表示設定.DataContext = _presenter;
            this.表示設定.IsExpanded = this._openedBlock == BlockType.表示設定;

            if (_openedBlock == BlockType.表示設定)
            {
                // ForceFocus is used here instead of Focus, unlike the other blocks.
                FocusFirst = () => FocusUtility.ForceFocus(this.表示設定First);  // DateBox
            }

            //不動産兼業の判断
            if (申告区分.白色申告 == _presenter.BindData_事業所.申告区分
                || _presenter.BindData_事業所.不動産兼業か == false)
            {//「不動産兼業」でない場合は「不動産」チェックボックスを非表示にする
                // Hidden for white filing even if 不動産兼業か is true, because either condition alone
                // is enough. Auto row heights let the now empty rows shrink to their content,
                // which leaves no gap.
                this.表示設定_不動産チェックボックス.Visibility = Visibility.Collapsed;
                this.表示設定Row_不動産チェックボックス.Height = new GridLength(1, GridUnitType.Auto);
                this.表示設定Row_マイナス値の表示Under.Height = new GridLength(1, GridUnitType.Auto);
            }
        }

        /// <summary>
        /// キーボードフォーカスが変わったときの判定
        /// </summary>
        void AddKeyboardFocusHandler()
        {
            // A GotKeyboardFocus event from any descendant bubbles to this handler, so tabbing
            // into a field of a collapsed block opens that block and the field becomes visible.
            this.AddHandler(UIElement.GotKeyboardFocusEvent,
            new RoutedEventHandler
            (
                delegate(object sender, RoutedEventArgs e)
                {
                    FrameworkElement c = e.OriginalSource as FrameworkElement;

                    // A left click on a toggle button, such as an Expander header, is skipped so
                    // the click's own toggle isn't undone by a forced expand. Any right or middle
                    // press skips the expand for all controls.
                    if ((c is System.Windows.Controls.Primitives.ToggleButton && //トグルボタン
                        Mouse.LeftButton == MouseButtonState.Pressed) //左ボタンが押されている
                    || Mouse.RightButton == MouseButtonState.Pressed //右ボタンが押されている
                    || Mouse.MiddleButton == MouseButtonState.Pressed)//中央ボタンが押されている
                    {//マウスが押されている場合はフォーカスしない
                        return;
                    }

                    //GotKeyboardFocusを起こした親コントロールをExpandする
                    Expander expander = VisualUtility.FindVisualAnscestor<Expander>(c);
                    if (expander != null)
                    {
                        expander.IsExpanded = true;
                    }
                }
            )
            );
        }

        /// <summary>
        ///  表示内容を取得 - 表示設定
        /// </summary>
        /// <returns></returns>
        List<MinusValueDispComboBoxItem> GetComboBoxDispContents_HyojiSettei()
        {
            // Two choices for how negative values are shown, triangle or minus sign, each paired
            // with its resource text.
            List<MinusValueDispComboBoxItem> list = new List<MinusValueDispComboBoxItem>{
               new MinusValueDispComboBoxItem{マイナス値の表示 = Obtato.App.Kaikei.Plugin.VelleVex.MinusSignType.Triangle
                                      , 表示内容 = KihonSetteiResource.表示設定_白塗三角}
              ,new MinusValueDispComboBoxItem{マイナス値の表示 = Obtato.App.Kaikei.Plugin.VelleVex.MinusSignType.Minus
                                      , 表示内容 = KihonSetteiResource.表示設定_マイナス}
            };

            return list;
        }

        /// <summary>
        /// 3（4）表の表示する場合には文言を変更する
        /// 3（4）表以外の場合には作成枚数の内容を非表示にする
        /// </summary>
        void InitialChohyoSentaku()
        {
            // When the flag is false, only visibility changes. The block's DataContext, expansion
            // and radio buttons are left unset, and FocusFirst is not replaced even if 帳票選択 was
            // requested.
            if (!_presenter.当年度版設定画面を表示)
            {//付表作成可能年度外
                // 帳票選択エキスパンダーを非表示とする
                this.帳票選択.Visibility = Visibility.Collapsed;
            }
            else
            {
                // 帳票選択エキスパンダーを表示とする
                this.帳票選択.Visibility = Visibility.Visible;

                this.帳票選択.DataContext = _presenter.BindData_帳票選択;
                this.帳票選択.IsExpanded = _openedBlock == BlockType.帳票選択;
                // 第三表 is checked before 第四表, so if both flags are true the 三表 radio wins. 一二表 is
                // the fallback when neither is set.
                if (_presenter.BindData_帳票選択.第三表)
                {
                    this.申告書選択三表.IsChecked = true;
                }
                else if (_presenter.BindData_帳票選択.第四表)
                {
                    this.申告書選択四表.IsChecked = true;
                }
                else
                {//一二表
                    this.申告書選択一二表.IsChecked = true;
                }

                if (_openedBlock == BlockType.帳票選択)
                {
                    // Focus goes to the 一二表 radio whichever of the three is checked.
                    FocusFirst = () => this.申告書選択一二表.Focus();
                }
            }


            //作成枚数コンボボックスの設定
            作成枚数_ComboBox.ItemsSource = GetComboBoxDispContents_SakuseiMaisu();
        }

        /// <summary>
        ///  表示内容を取得 - 作成枚数
        /// </summary>
        /// <returns></returns>
        List<SakuseiMaisuComboBoxItem> GetComboBoxDispContents_SakuseiMaisu()
        {
            List<SakuseiMaisuComboBoxItem> list = new List<SakuseiMaisuComboBoxItem>();
            // Builds one item per count from 1 up to and including MaxNumSet, e.g. a MaxNumSet of
            // 3 gives items "1", "2", "3". A value below 1 gives an empty list.
            for(int i = 1; i <=  申告所BTochiTate.MaxNumSet; i++)
            {
                list.Add(new SakuseiMaisuComboBoxItem{土地建物用作成枚数 = i
                                      , 表示内容 = i.ToString() });

            }

            return list;
        }


        /// <summary>
        /// 事業種別を反映する - 事業主
        /// </summary>
        void InitialJigyoNushi()
        {
            this.事業主.DataContext = _presenter.BindData_事業主;
            this.事業主.IsExpanded = (_openedBlock == BlockType.事業主);

            if (_openedBlock == BlockType.事業主)
            {
                FocusFirst = () => 事業主First.Focus();    //LimitTextBox
            }

            //事業種別の判断
            if (事業種別.一般 == _presenter.BindData_事業所.事業種別
                || 事業種別.農業 == _presenter.BindData_事業所.事業種別)
            {//「一般」と「農業」の場合は職業のLabelと入力欄を非表示にする
                事業主_職業ラベル.Visibility = Visibility.Collapsed;
                事業主_職業.Visibility = Visibility.Collapsed;

                事業主Row_職業.Height = new GridLength(1, GridUnitType.Auto);
                事業主Row_職業Under.Height = new GridLength(1, GridUnitType.Auto);
            }
        }

        /// <summary>
        /// 事業種別を反映する - 事業所
        /// </summary>
        void InitialJigyosho()
        {
            this.事業所.DataContext = _presenter.BindData_事業所;
            this.事業所.IsExpanded = (_openedBlock == BlockType.事業所);

            //事業種別の判断
            if (事業種別.一般 == _presenter.BindData_事業所.事業種別)
            {//「一般」の場合
                事業所_Row農園名.Height = new GridLength(0);
                事業所_農園名ラベル.Visibility = Visibility.Collapsed;
                事業所_農園名.Visibility = Visibility.Collapsed;
            }
            else if (事業種別.農業 == _presenter.BindData_事業所.事業種別)
            {//「農業」の場合
                事業所_Row電話番号.Height = new GridLength(0);
                事業所_Row電話番号Under.Height = new GridLength(0);
                事業所_電話番号ラベル.Visibility = Visibility.Collapsed;
                事業所_電話番号.Visibility = Visibility.Collapsed;

                事業所_Row屋号.Height = new GridLength(0);
                事業所_屋号ラベル.Visibility = Visibility.Collapsed;
                事業所_屋号.Visibility = Visibility.Collapsed;

                事業所_Row加入団体名.Height = new GridLength(0);
                事業所_加入者団体名ラベル.Visibility = Visibility.Collapsed;
                事業所_加入者団体名.Visibility = Visibility.Collapsed;
            }
            else if (事業種別.不動産 == _presenter.BindData_事業所.事業種別)
            {//「不動産」の場合
                事業所_Row電話番号.Height = new GridLength(0);
                事業所_Row電話番号Under.Height = new GridLength(0);
                事業所_電話番号ラベル.Visibility = Visibility.Collapsed;
                事業所_電話番号.Visibility = Visibility.Collapsed;

                事業所_Row業種名.Height = new GridLength(0);
                事業所_Row業種名Under.Height = new GridLength(0);
                事業所_業種名ラベル.Visibility = Visibility.Collapsed;
                事業所_業種名.Visibility = Visibility.Collapsed;

                事業所_Row農園名.Height = new GridLength(0);
                事業所_農園名ラベル.Visibility = Visibility.Collapsed;
                事業所_農園名.Visibility = Visibility.Collapsed;

                事業所_Row加入団体名.Height = new GridLength(0);
                事業所_加入者団体名ラベル.Visibility = Visibility.Collapsed;
                事業所_加入者団体名.Visibility = Visibility.Collapsed;
            }

            if (_openedBlock == BlockType.事業所)
            {
                FocusFirst = () => 事業所First.Focus();    //LimitTextBox
            }
        }

        /// <summary>
        ///  依頼税理士 初期化
        /// </summary>
        void InitialZeirishi()
        {
            this.依頼税理士.DataContext = _presenter.BindData_依頼税理士;
            this.依頼税理士.IsExpanded = (_openedBlock == BlockType.依頼税理士);

            if (_openedBlock == BlockType.依頼税理士)
            {
                FocusFirst = () => 依頼税理士First.Focus();    //LimitTextBox
            }
        }

        /// <summary>
        ///  控除額 初期化
        /// </summary>
        void InitialKojogaku()
        {
            // ItemsSource is assigned before the block's DataContext, so selection changes raised
            // now find a null DataContext on the ComboBox and return early in
            // 控除額_ComboBox_SelectionChanged.
            控除額_ComboBox.ItemsSource = GetComboBoxDispContents_Kojogaku();
            this.控除額.DataContext = _presenter.BindData_控除額;
            this.控除額.IsExpanded = BlockType.控除額 == _openedBlock;

            if (_openedBlock == BlockType.控除額)
            {
                FocusFirst = () => 控除額_ComboBox.Focus();    //ComboBox
            }

            // These three helpers set layout and label text from the office settings. The last two
            // then depend on the current deduction choice and are the same pair the ComboBox
            // handler reruns.
            ChangeKojogakuGridStyle_AoShiroKBN();  //青色白色設定        
            ChangeKojogakuGridStyle_KamokuTaikei();//科目体系設定
            ChangeKojogakuGridStyle_KamokuOp();    //兼業設定
            
            ChangeKojogakuEditStyle();//青色控除の選択状態により編集を可否する
            ChangeKojogakuGuidanceVisibility();//説明文の表示を変更する
        }

        /// <summary>
        ///  表示内容を取得 - 控除額
        /// </summary>
        /// <returns></returns>
        List<AoiroKoujoComboBoxItem> GetComboBoxDispContents_Kojogaku()
        {
            // All four choices share the property named 青色申告特別控除_65万円の. The last one,
            // 青色申告特別控除額を編集する, is the one that unlocks manual entry in ChangeKojogakuEditStyle.
            List<AoiroKoujoComboBoxItem> list = new List<AoiroKoujoComboBoxItem>{
               new AoiroKoujoComboBoxItem{青色申告特別控除_65万円の = 控除額設定.青色申告特別控除._65万円の青色申告特別控除を受ける
                                      , 表示内容 = KihonSetteiResource.控除額_65万円}
              ,new AoiroKoujoComboBoxItem{青色申告特別控除_65万円の = 控除額設定.青色申告特別控除._55万円の青色申告特別控除を受ける
                                      , 表示内容 = KihonSetteiResource.控除額_55万円}
              ,new AoiroKoujoComboBoxItem{青色申告特別控除_65万円の = 控除額設定.青色申告特別控除._10万円の青色申告特別控除を受ける
                                      , 表示内容 = KihonSetteiResource.控除額_10万円}
              ,new AoiroKoujoComboBoxItem{青色申告特別控除_65万円の = 控除額設定.青色申告特別控除.青色申告特別控除額を編集する
                                      , 表示内容 = KihonSetteiResource.控除額定_編集}
            };

            return list;
        }

        /// <summary>
        ///控除額 - 青色白色設定
        /// </summary>
        void ChangeKojogakuGridStyle_AoShiroKBN()
        {
            //文字を元に戻す
            this.控除額_LabelW1.Text = KihonSetteiResource.控除額_青色_控除前の所得;
            // The blue-filing texts are written first, so a white filing overwrites them and the
            // labels are always consistent whichever branch runs.
            this.控除額_LabelW2.Text = KihonSetteiResource.控除額_青色_控除額;

            //青色白色のスタイル
            if (申告区分.白色申告 == _presenter.BindData_事業所.申告区分)
            {//白色申告の時に表示が変化する
                this.控除額_GridRow1.Visibility = Visibility.Collapsed;
                this.控除額_GridRow2.Visibility = Visibility.Collapsed;
                this.控除額Row_GridRow1.Height = new GridLength(1, GridUnitType.Auto);
                this.控除額Row_GridRow2.Height = new GridLength(1, GridUnitType.Auto);

                //文字変更
                this.控除額_LabelW1.Text = KihonSetteiResource.控除額_白色_控除前の所得;
                this.控除額_LabelW2.Text = KihonSetteiResource.控除額_白色_控除額;
            }
        }

        /// <summary>
        ///控除額 - 科目体系設定
        /// </summary>
        void ChangeKojogakuGridStyle_KamokuTaikei()
        {
            //科目体系のスタイル
            if (_presenter.BindData_事業所.事業種別 == 事業種別.一般)
            {
                // For a 事業種別 other than these three, 控除額_LabelH1 keeps whatever text it already
                // had.
                this.控除額_LabelH1.Text = KihonSetteiResource.控除額_一般;
            }
            else if (_presenter.BindData_事業所.事業種別 == 事業種別.農業)
            {
                this.控除額_LabelH1.Text = KihonSetteiResource.控除額_農業;
            }
            else if (_presenter.BindData_事業所.事業種別 == 事業種別.不動産)
            {
                this.控除額_LabelH1.Text = KihonSetteiResource.控除額_不動産;
            }
        }

        /// <summary>
        ///控除額 - 兼業設定
        /// </summary>
        void ChangeKojogakuGridStyle_KamokuOp()
        {
            //文字を元に戻す
            this.控除額_LabelH2.Text = KihonSetteiResource.控除額_不動産;

            //兼業のスタイル
            if (_presenter.BindData_事業所.不動産兼業か == false)
            {
                // Without 不動産 as a side business, the whole 不動産 row of the deduction grid is
                // hidden and its row height drops to Auto.
                this.控除額_LabelH2.Visibility = Visibility.Collapsed;
                this.控除額_StaticValueH2W1.Visibility = Visibility.Collapsed;
                this.控除額_StaticValueH2W2.Visibility = Visibility.Collapsed;
                this.控除額_InputValueH2W2.Visibility = Visibility.Collapsed;
                this.控除額_GridRow3Row_不動産.Height = new GridLength(1, GridUnitType.Auto);
            }
        }

        /// <summary>
        ///控除額 - 選択状態と申告区分により入力箇所を制御する
        /// </summary>
        void ChangeKojogakuEditStyle()
        {
            // Two fixed brushes, one for locked amount cells and one for editable ones.
            System.Windows.Media.SolidColorBrush disableColor = new System.Windows.Media.SolidColorBrush(
                System.Windows.Media.Color.FromRgb(byte.Parse("217"), byte.Parse("217"), byte.Parse("217")));
            System.Windows.Media.SolidColorBrush enableColor = new System.Windows.Media.SolidColorBrush(
                System.Windows.Media.Color.FromRgb(byte.Parse("196"), byte.Parse("213"), byte.Parse("234")));

            //編集にしていたときは編集できるように、その他は編集不可に
            if(控除額設定.青色申告特別控除.青色申告特別控除額を編集する == _presenter.BindData_控除額.青色申告特別控除_65万円の
               || 申告区分.白色申告 == _presenter.BindData_事業所.申告区分)
            {//---青色「編集」または白色は編集可能
                // Editable when the user chose to edit the deduction or the filing is white. For
                // example, a blue filing with the 55万円 choice goes to the else branch, so both
                // inputs are disabled.
                this.控除額_StaticValueH1W2.Background = enableColor;
                this.控除額_StaticValueH2W2.Background = enableColor;
                this.控除額_InputValueH1W2.IsEnabled = true;
                this.控除額_InputValueH2W2.IsEnabled = true;
            }
            else
            {//---「編集」以外は編集不可
                this.控除額_StaticValueH1W2.Background = disableColor;
                this.控除額_StaticValueH2W2.Background = disableColor;
                this.控除額_InputValueH1W2.IsEnabled = false;
                this.控除額_InputValueH2W2.IsEnabled = false;
            }
        }

        /// <summary>
        ///控除額 - 説明文の表示変更
        /// </summary>
        void ChangeKojogakuGuidanceVisibility()
        {
            //不要な文字はすべて非表示にする
            控除額説明文_65万円_TextBlock.Visibility = Visibility.Collapsed;
            控除額説明文_55万円_TextBlock.Visibility = Visibility.Collapsed;
            控除額説明文_編集_TextBlock.Visibility = Visibility.Collapsed;

            // All three texts were hidden just above, so a white filing ends with none shown.
            if (申告区分.白色申告 == _presenter.BindData_事業所.申告区分)
            {//白色の場合はすべて非表示なので処理は呼ばれない
                return;
            }

            switch (_presenter.BindData_控除額.青色申告特別控除_65万円の)
            {
                case Shotoku.Data.申告設定.控除額設定.青色申告特別控除._65万円の青色申告特別控除を受ける:
                    控除額説明文_65万円_TextBlock.Visibility = Visibility.Visible;
                    break;
                case Shotoku.Data.申告設定.控除額設定.青色申告特別控除._55万円の青色申告特別控除を受ける:
                    控除額説明文_55万円_TextBlock.Visibility = Visibility.Visible;
                    break;
                case Shotoku.Data.申告設定.控除額設定.青色申告特別控除.青色申告特別控除額を編集する:
                    控除額説明文_編集_TextBlock.Visibility = Visibility.Visible;
                    break;
                // The 10万円 choice has no guidance text, so it lands here and all three stay
                // hidden.
                default:
                    break;
            }
        }


        /// <summary>
        /// 環境設定の初期化
        /// </summary>
        void InitialKankyo()
        {
            // Bound to the presenter itself, like 表示設定.
            this.環境設定.DataContext = _presenter;
            this.環境設定.IsExpanded = (_openedBlock == BlockType.環境設定);

            if (_openedBlock == BlockType.環境設定)
            {
                FocusFirst = () => 環境設定First.Focus();    //CheckBox
            }
        }

        #region イベントハンドラ

        /// <summary>
        /// [補完]ボタンクリック
        /// </summary>
        void 事業主_Button_Click(object sender, RoutedEventArgs e)
        {
            // A Click that arrives while Ctrl+Enter is held is taken as a request to close the
            // board (isCancel false). It is not treated as a press of 補完, so the data is not
            // reloaded.
            if (HandleKeyDownCtrlEnter() == true)
            {
                e.Handled = true;
                return;
            }

            // Reloads the proprietor data in the presenter, then points the block at BindData_事業主
            // again so it shows whatever object the presenter now holds.
            _presenter.LoadJigyounushiData();
            this.事業主.DataContext = _presenter.BindData_事業主;
        }

        /// <summary>
        /// [補完]ボタンクリック
        /// </summary>
        void 事業所_Button_Click(object sender, RoutedEventArgs e)
        {
            if (HandleKeyDownCtrlEnter() == true)
            {
                e.Handled = true;
                return;
            }

            // Works like 事業主_Button_Click, but for the 事業所 block.
            _presenter.LoadJigyoshoData();
            this.事業所.DataContext = _presenter.BindData_事業所;
        }

        /// <summary>
        /// 青色申告特別控除の選択が変わったときのイベント
        /// </summary>
        private void 控除額_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A white filing returns before recalculating, which matches the guidance and edit
            // rules that treat white filing separately.
            if (申告区分.白色申告 == _presenter.BindData_事業所.申告区分)
            {//白色の場合は処理を抜ける
                return;
            }

            //起動時（ComboBoxのDataContextが無い場合）は処理を抜ける
            if(this.控除額_ComboBox.DataContext == null)
            {
                return;
            }

            //青色白色の区分により、自動計算する値もあるので、補完し、表示変更
            _presenter.CalculateKoujogaku();
            this.控除額.DataContext = _presenter.BindData_控除額;

            //青色控除の選択状態により編集を可否する
            ChangeKojogakuEditStyle();

            //説明文の表示を変更する
            ChangeKojogakuGuidanceVisibility();
        }

        /// <summary>
        /// 申告書選択状態が変わったときのイベント
        /// </summary>
        private void 申告書選択_Checked(object sender, RoutedEventArgs e)
        {
            // The three radios are kept mutually exclusive by hand. Each checked one writes 第三表
            // and 第四表 and unchecks the other two.
            if (sender == this.申告書選択一二表)
            {//一二表が選択された時
                _presenter.BindData_帳票選択.第三表 = false;
                _presenter.BindData_帳票選択.第四表 = false;

                //その他の設定を変更する
                this.申告書選択三表.IsChecked = false;
                this.申告書選択四表.IsChecked = false;

                //3表用
                _presenter.BindData_帳票選択.譲渡所得の内訳書_土地_建物用 = false;
                _presenter.BindData_帳票選択.株式等に係る譲渡所得等の金額の計算明細書 = false;
                _presenter.BindData_帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用 = false;

                //4表用
                _presenter.BindData_帳票選択.先物取引に係る雑所得等の金額の計算明細書 = false;
                _presenter.BindData_帳票選択.確定申告書付表_先物取引に係る繰越損失用 = false;
            }
            else if (sender == this.申告書選択三表)
            {//三表が選択された時
                _presenter.BindData_帳票選択.第三表 = true;
                _presenter.BindData_帳票選択.第四表 = false;

                //その他の設定を変更する
                this.申告書選択一二表.IsChecked = false;
                this.申告書選択四表.IsChecked = false;
            }
            else if (sender == this.申告書選択四表)
            {//四表が選択された時
                _presenter.BindData_帳票選択.第三表 = false;
                _presenter.BindData_帳票選択.第四表 = true;

                //その他の設定を変更する
                this.申告書選択一二表.IsChecked = false;
                this.申告書選択三表.IsChecked = false;
            }
        }
        #endregion

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // When the control unloads, VisualUtility strips the bindings and child elements from
            // this view.
            VisualUtility.RemoveChildsBindings<DependencyObject>(this); VisualUtility.RemoveChildren(this);
        }

        #region IRequestableContent メンバー

        public event EventHandler<CancelEventArgs> RequestSlideOut;

        /// <summary>
        /// Raises RequestSlideOut with a CancelEventArgs whose Cancel equals isCancel; nothing is
        /// raised if there are no subscribers.
        /// </summary>
        void OnRequestSlideOut(bool isCancel)
        {
            if (RequestSlideOut != null)
            {
                RequestSlideOut(this, new CancelEventArgs(isCancel));
            }
        }

        /// <summary>
        /// Returns true only after it has asked the host to slide out, so callers must stop their
        /// normal handling when it does.
        /// </summary>
        private bool HandleKeyDownCtrlEnter()
        {
            if (KeyboardHelper.IsPressedKeyCtrlEnter())
            {
                this.OnRequestSlideOut(false);
                return true;
            }

            return false;
        }
        #endregion

        #region IBoardContent メンバー
        public bool Commit()
        {
            if (_messageBox.IsShowing)
            {   // ダイアログボックス表示中は OK ボタンを無視します。
                return false;
            }

            // Focus moves on before HasError runs, so the check sees the state after the current
            // control has lost focus.
            FocusUtility.MoveKeyboardFocusToNext(this);

            if (_presenter.HasError())
            {
                this.ShowMessage();
                // After the error message, focus is placed on 会計期間_自 regardless of which field
                // holds the error.
                FocusUtility.ForceFocus(会計期間_自);   // DateBox
                return false;
            }

            if (!_presenter.Save())
            {
                // A failed save shows a message and keeps the board open.
                _messageBox.Show(Window.GetWindow(this), "保存に失敗しました。", "申告設定",
                    MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // Returns true only after a successful save; a failed save, a validation
            // error or an open message box gives false.
            return true;
        }

        /// <summary>
        /// Shows the MSG_0203 text with an OK button and the board Title as caption, defaulting to
        /// OK.
        /// </summary>
        protected MessageBoxResult ShowMessage()
        {
            return _messageBox.Show(Window.GetWindow(this), KihonSetteiResource.MSG_0203,
                          this.Title,
                          MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
        }

        /// <summary>
        /// Hands the cancel to the presenter; the view itself undoes nothing.
        /// </summary>
        public void Cancel()
        {
            _presenter.Cancel();
        }

        /// <summary>
        /// Runs the focus action that the Initial* step for the opened block chose, or the default
        /// no-op.
        /// </summary>
        public void OnLoad()
        {
            FocusFirst();
        }
        #endregion

        #region ISlidingBoardContent メンバー

        public string Title
        {
            // A fixed caption, also used as the caption of ShowMessage.
            get { return "申告設定"; }
        }

        public bool HasHelpAction
        {
            get { return true; }
        }

        public void ExecuteHelpAction()
        {
            // Help is always offered (HasHelpAction is true), and the presenter decides what it
            // shows.
            _presenter.ShowHelp();
        }

        public FrameworkElement GetScrollTarget()
        {
            // Returns the Expander of the opened block so the host can scroll it into view. For
            // other values, among them 環境設定, it returns null.
            switch (_openedBlock)
            {
                default:
                    return null;
                case BlockType.表示設定:
                    return this.表示設定;
                case BlockType.帳票選択:
                    return this.帳票選択;
                case BlockType.事業主:
                    return this.事業主;
                case BlockType.事業所:
                    return this.事業所;
                case BlockType.依頼税理士:
                    return this.依頼税理士;
                case BlockType.控除額:
                    return this.控除額;
            }
        }
        
        #endregion
    }
}
