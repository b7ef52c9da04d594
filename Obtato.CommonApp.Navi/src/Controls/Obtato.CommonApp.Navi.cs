/*
 * Provides WPF controls for a navigation screen. NaviGrid turns a layout type and a row count into
 * a header row plus column and row definitions. Its property-changed callbacks rebuild those
 * definitions and share the HeaderGrid, HeaderTextBlock and IsColumnsInitialized state between
 * them. The button subclasses hold strings, handles and numbers as dependency properties, and two
 * of them replace the click behaviour with a call to NaviAction. Two routed-event argument classes
 * carry a category number or a visibility flag. The enums name the layout types, the display-name
 * modes and the alignments.
 */
using Obtato.CommonApp.Navi.Controls;
using Obtato.CommonApp.Navi.Enums;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data; // Binding
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using System.Security.Permissions;

namespace Obtato.CommonApp.Navi.Controls
    {
    /// <summary>
    /// Table Layoutに準拠したGridです。
    /// </summary>
    public class NaviGrid : Grid {
        #region "Dependency Property"

        /// <summary>
        /// Table Layoutの種類を示す Dependency property です。
        /// </summary>
        public static readonly DependencyProperty NaviGridTypeProperty
            = DependencyProperty.Register(
                "NaviGridType",
                typeof(NaviGridType),
                typeof(NaviGrid),
                new FrameworkPropertyMetadata(
                    NaviGridType.None,
                    FrameworkPropertyMetadataOptions.AffectsRender, // Arrange後Invalidate
                    new PropertyChangedCallback(OnNaviGridTypePropertyChanged))
                );

        /// <summary>
        /// セルの行数を示す Dependency property です。
        /// </summary>
        public static readonly DependencyProperty RowsCountProperty
            = DependencyProperty.Register(
                "RowsCount",
                typeof(int),
                typeof(NaviGrid),
                new FrameworkPropertyMetadata(
                    1,
                    FrameworkPropertyMetadataOptions.AffectsRender, // Arrange後Invalidate
                    new PropertyChangedCallback(OnRowCountPropertyChanged))
                );

        /// <summary>
        /// 見出しを示す Dependency property です。
        /// </summary>
        public static readonly DependencyProperty HeaderProperty
            = DependencyProperty.Register(
                "Header",
                typeof(string),
                typeof(NaviGrid),
                new FrameworkPropertyMetadata(
                    "",
                    FrameworkPropertyMetadataOptions.AffectsRender, // Arrange後Invalidate
                    new PropertyChangedCallback(OnHeaderPropertyChanged))
                );

        /// <summary>
        /// 見出しスタイルを示す Dependency property です。
        /// </summary>
        public static readonly DependencyProperty HeaderStyleProperty
            = DependencyProperty.Register(
                "HeaderStyle",
                typeof(Style),
                typeof(NaviGrid),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.AffectsRender, // Arrange後Invalidate
                    new PropertyChangedCallback(OnHeaderStylePropertyChanged))
                );

        /// <summary>
        /// コンテンツセル1行の高さを示す Dependency property です。
        /// </summary>
        public static readonly DependencyProperty CellHeightProperty
            = DependencyProperty.Register(
                "CellHeight",
                typeof(double?),
                typeof(NaviGrid),
                new FrameworkPropertyMetadata(
                    null,
                    FrameworkPropertyMetadataOptions.AffectsParentMeasure, // Measure後Invalidate
                    new PropertyChangedCallback(OnCellHeightPropertyChanged))
                );

        #endregion
        #region "Visible Properties"

        /// <summary>
        /// Table Layoutの種類を取得または設定します。
        /// </summary>
        public NaviGridType NaviGridType {
            get {
                return (NaviGridType)GetValue(NaviGridTypeProperty);
            }
            set {
                SetValue(NaviGridTypeProperty, value);
            }
        }

        /// <summary>
        /// コンテント セルの行数を示す値を取得または設定します
        /// </summary>
        public int RowsCount {
            get {
                return (int)GetValue(RowsCountProperty);
            }
            set {
                SetValue(RowsCountProperty, value);
            }
        }


        /// <summary>
        /// 見出しを取得または設定します
        /// </summary>
        public string Header {
            get {
                return (string)GetValue(HeaderProperty);
            }
            set {
                SetValue(HeaderProperty, value);
            }
        }

        /// <summary>
        /// 見出しスタイルを取得または設定します
        /// </summary>
        public Style HeaderStyle {
            get {
                return (Style)GetValue(HeaderStyleProperty);
            }
            set {
                SetValue(HeaderStyleProperty, value);
            }
        }


        /// <summary>
        /// コンテント セル1行の高さを取得または設定します
        /// </summary>
        public double? CellHeight {
            get {
                return (double?)GetValue(CellHeightProperty);
            }
            set {
                SetValue(CellHeightProperty, value);
            }
        }

        #endregion
        #region "Visible Members Definition"

        /// <summary>
        /// Rebuilds the whole layout whenever the type changes. It clears all rows and columns,
        /// adds the header row and header grid, then adds the columns and content rows for the new
        /// type using the current RowsCount. For example, Cell3 with RowsCount 2 gives 1 header row
        /// plus 2*2 content rows (5 rows in all) and 3 columns, with the header spanning 3. This
        /// path does not read or set IsColumnsInitialized.
        /// </summary>
        static void OnNaviGridTypePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            NaviGrid grid = d as NaviGrid;

            grid.RowDefinitions.Clear();
            grid.ColumnDefinitions.Clear();

            GridDefinition gDef = GetGridDefinitions((NaviGridType)e.NewValue);

            // This must run right after the clear so that the Auto header row becomes row 0.
            // HeaderGrid sits in row 0 because no Grid.Row is ever set on it.
            InitializeNaviGrid(grid, gDef.ColumnDefinitionsCount);

            AddColumnDefinitions(grid, gDef);
            AddRowDefinitions(grid, gDef, grid.RowsCount);
        }

        /// <summary>
        /// Rebuilds only the rows for a new count, taking the count from e.NewValue and the shape
        /// from the current NaviGridType. Columns are rebuilt only while IsColumnsInitialized is
        /// false. After the first pass the existing columns are kept. For example, with None and
        /// RowsCount 3, GetGridDefinitions gives (1,0), so only the header row is created.
        /// </summary>
        static void OnRowCountPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            NaviGrid grid = d as NaviGrid;
            int rowsCnt = (int)e.NewValue;

            // Rows are cleared before InitializeNaviGrid appends the header row, so the header row
            // lands at index 0 and content rows follow it.
            grid.RowDefinitions.Clear();
           
            GridDefinition gDef = GetGridDefinitions(grid.NaviGridType);

            InitializeNaviGrid(grid, gDef.ColumnDefinitionsCount);

            // This flag is set only here, so the column clear and rebuild happen at most once
            // through this callback. Later count changes leave ColumnDefinitions as they are.
            if (grid.IsColumnsInitialized == false) {
                grid.ColumnDefinitions.Clear();
                AddColumnDefinitions(grid, gDef);
                grid.IsColumnsInitialized = true;
            }

            AddRowDefinitions(grid, gDef, rowsCnt);
        }

        static void OnHeaderPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
        }

        /// <summary>
        /// The style is applied here only if the header TextBlock already exists. Before that,
        /// CreateHeaderContext reads HeaderStyle when it builds the TextBlock.
        /// </summary>
        static void OnHeaderStylePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            NaviGrid grid = d as NaviGrid;

            if (grid.HeaderTextBlock != null) {
                // The Style is assigned before Background is read, so the copied Background
                // reflects any Background setter in the new style.
                grid.HeaderTextBlock.Style = (Style)e.NewValue;

                if(grid.HeaderGrid != null) {
                    //  header grid の背景を見出しの背景に合わせる
                    grid.HeaderGrid.Background = grid.HeaderTextBlock.Background;
                }
            }
        }

        /// <summary>
        /// Re-applies the height to existing content rows from index 1 up, leaving the Auto header
        /// row at index 0 alone. A null CellHeight maps to a 1* share, the same height a new
        /// RowDefinition has by default. For example, CellHeight 30 with 4 content rows makes rows
        /// 1 to 4 each 30 pixels. Nothing happens when only the header row exists (Count of 1 or
        /// less).
        /// </summary>
        static void OnCellHeightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
            NaviGrid grid = d as NaviGrid;

            if (grid.RowDefinitions.Count > 1) {
                GridLength length;

                if (grid.CellHeight != null) {
                    length = new GridLength((double)grid.CellHeight);
                }
                else {
                    length = new GridLength(1, GridUnitType.Star);
                }

                for (int i = 1; i < grid.RowDefinitions.Count; i++) {
                    grid.RowDefinitions[i].Height = length;
                }
            }
        }

        #endregion
        #region "Converted Members Definition"

        /// <summary>
        /// Holds the shape of one layout type: ColumnDefinitionsCount columns, and
        /// RowDefinitionsCount grid rows per content row. The row count is multiplied by RowsCount
        /// in AddRowDefinitions.
        /// </summary>
        internal class GridDefinition {
            public GridDefinition(int colDefCnt, int rowDefCnt) {
                RowDefinitionsCount = rowDefCnt;
                ColumnDefinitionsCount = colDefCnt;
            }

            public int RowDefinitionsCount {
                get;
                set;
            }

            public int ColumnDefinitionsCount {
                get;
                set;
            }
        }

        #endregion
        #region "Members"

        // 見出しテキストブロックです
        #region "HeaderTextBlock"

        public TextBlock HeaderTextBlock {
            // Assigned only in CreateHeaderContext. It stays null until the header has been built.
            get;
            protected set;
        }

        #endregion
        // 見出しコンテキストです
        #region "HeaderGrid"

        public Grid HeaderGrid {
            // Assigned once in InitializeNaviGrid and reused afterwards, so later rebuilds move
            // and resize the same header rather than adding another.
            get;
            protected set;
        }

        #endregion
        // ColumnsのDefinitionが初期化されたかどうかです。 
        #region "IsColumnsInitialized"

        public bool IsColumnsInitialized {
            get;
            set;
        }

        #endregion

        #endregion
        #region "Methods"

        // 見出しコンテキストを生成します
        #region "CreateHeaderContext"

        public Grid CreateHeaderContext() {

            // The header grid has a fixed height of 22 pixels and sits in an Auto row, so the
            // header row takes that height.
            Grid headerGrid = new Grid() { Height = 22 };

            HeaderTextBlock = new TextBlock();

            // With this as the source, the TextBlock text follows Header whenever it changes. No
            // code in the Header callback is involved.
            Binding binding = new Binding("Header");
            binding.Source = this;

            // The style in effect at creation time is copied here. Later HeaderStyle changes
            // arrive through OnHeaderStylePropertyChanged, which also copies the background to the
            // header grid.
            HeaderTextBlock.Style = HeaderStyle;

            HeaderTextBlock.SetBinding(TextBlock.TextProperty, binding);

            headerGrid.Children.Add(HeaderTextBlock);

            return headerGrid;
        }

        #endregion

        #region "AddRowDefinitions"

        /// <summary>
        /// Appends def.RowDefinitionsCount * rowsCnt rows after whatever rows already exist. For
        /// example, Cell3 with rowsCnt 3 adds 2*3 = 6 rows. A product of zero or less adds none.
        /// Each row gets a fixed pixel height when CellHeight has a value. Otherwise it keeps the
        /// default 1* star height.
        /// </summary>
        static void AddRowDefinitions(NaviGrid grid, GridDefinition def, int rowsCnt) {
            for (int i = 0; i < (def.RowDefinitionsCount * rowsCnt); i++) {
                RowDefinition rowDef = new RowDefinition();
                if (grid.CellHeight.HasValue) {
                    rowDef.Height = new GridLength((double)grid.CellHeight);
                }

                grid.RowDefinitions.Add(rowDef);
            }
        }

        #endregion
        #region "AddColumnDefinitions"

        /// <summary>
        /// New ColumnDefinitions default to a 1* width, so the columns share the width equally.
        /// </summary>
        static void AddColumnDefinitions(NaviGrid grid, GridDefinition def) {
            for (int i = 0; i < def.ColumnDefinitionsCount; i++) {
                grid.ColumnDefinitions.Add(new ColumnDefinition());
            }
        }

        #endregion
        #region "GetGridDefinitions"

        /// <summary>
        /// Maps each layout type to (columns, rows per content row): Cell2 gives (2,1), Cell3
        /// (3,2), Cell4 (4,1) and Cell5 (5,1). Every other value, None included, gives (1,0): a
        /// single column with the header row only. A new object is returned on every call, never
        /// null.
        /// </summary>
        static GridDefinition GetGridDefinitions(NaviGridType type) {
            GridDefinition defs = null;

            switch (type) {
                case NaviGridType.Cell2: defs = new GridDefinition(2, 1); break;
                case NaviGridType.Cell3: defs = new GridDefinition(3, 2); break;
                case NaviGridType.Cell4: defs = new GridDefinition(4, 1); break;
                case NaviGridType.Cell5: defs = new GridDefinition(5, 1); break;
                default: defs = new GridDefinition(1, 0); break;
            }

            return defs;
        }

        #endregion

        #region "InitializeNaviGrid"

        /// <summary>
        /// Appends the Auto header row and creates the header grid only on the first call, adding
        /// it as a child. On every call it resets the column span so the header covers all columns
        /// of the current type. For example, a switch from Cell5 to Cell2 changes the span from 5
        /// to 2.
        /// </summary>
        static void InitializeNaviGrid(NaviGrid grid, int columnCnt) {
            // Header行
            grid.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });

            if (grid.HeaderGrid == null) {
                // Header行
                grid.HeaderGrid = grid.CreateHeaderContext();
                grid.Children.Add(grid.HeaderGrid);
            }

            Grid.SetColumnSpan(grid.HeaderGrid, columnCnt);
        }

        #endregion

        #endregion
        #region "Overrriden"

        /// <summary>
        /// Only forwards to the base Grid; it adds no handling of its own.
        /// </summary>
        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved) {
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
        }

        #endregion
    }

    /// <summary>
    /// A navigation item that exposes a display mode, name, icon URI and tooltip text as dependency
    /// properties, presumably for use by its template. In this class the properties are only stored
    /// and read back.
    /// </summary>
    public class MenuItemView_s : BaseNaviItemButton {
        #region "DependencyProperties"


        /// <summary>
        /// A change of DisplayNameMode re-measures both the item and its parent, since the way the
        /// name is fitted can change the item's size.
        /// </summary>
        public static readonly DependencyProperty DisplayNameModeProperty
            = DependencyProperty.Register("DisplayNameMode", typeof(DisplayNameMode), typeof(MenuItemView_s),
            new FrameworkPropertyMetadata(DisplayNameMode.Normal,
                FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// DisplayName, IconUri and ToolTipMessage only trigger a re-render when changed; they do
        /// not affect measure.
        /// </summary>
        public static readonly DependencyProperty DisplayNameProperty
            = DependencyProperty.Register("DisplayName", typeof(string), typeof(MenuItemView_s),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty IconUriProperty
            = DependencyProperty.Register("IconUri", typeof(Uri), typeof(MenuItemView_s),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty ToolTipMessageProperty
            = DependencyProperty.Register("ToolTipMessage", typeof(string), typeof(MenuItemView_s),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        #endregion

        static MenuItemView_s() {
            // Overriding DefaultStyleKey makes WPF look up a theme style keyed by MenuItemView_s
            // instead of the style of its base type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MenuItemView_s), new FrameworkPropertyMetadata(typeof(MenuItemView_s)));

        }

        #region "Properties"

        public DisplayNameMode DisplayNameMode {
            get {
                return (DisplayNameMode)this.GetValue(DisplayNameModeProperty);
            }
            set {
                this.SetValue(DisplayNameModeProperty, value);
            }
        }

        public string DisplayName {
            get {
                return (string)this.GetValue(DisplayNameProperty);
            }
            set {
                this.SetValue(DisplayNameProperty, value);
            }
        }

        public Uri IconUri {
            get {
                return (Uri)this.GetValue(IconUriProperty);
            }
            set {
                this.SetValue(IconUriProperty, value);
            }
        }

        public string ToolTipMessage {
            get {
                return (string)this.GetValue(ToolTipMessageProperty);
            }
            set {
                this.SetValue(ToolTipMessageProperty, value);
            }
        }

        #endregion


    }

    /// <summary>
    /// 共通アプリ:ナビゲーションレベルで処理を行なうアクションボタンです
    /// </summary>
    public class NaviActionButton : System.Windows.Controls.Button {

        /// <summary>
        /// The action string is only stored. No click override is shown in this class, so clicks go
        /// through the normal Button handling.
        /// </summary>
        public static readonly DependencyProperty strActionProperty = DependencyProperty.Register("strAction", typeof(string), typeof(NaviActionButton));

        /// <summary>
        /// アクション文字列取得
        /// </summary>
        public string strAction {
            get {
                return this.GetValue(strActionProperty) as string;
            }
            set {
                this.SetValue(strActionProperty, value);
            }
        }

    }

    /// <summary>
    /// 共通アプリ:ナビゲーションレベルで処理を行なうアクションボタンです
    /// </summary>
    public class GuideActionButton : System.Windows.Controls.Button {

        /// <summary>
        /// Holds the message handed to NaviAction.SendToParent when the button is clicked.
        /// </summary>
        public static readonly DependencyProperty strActionMessageProperty = DependencyProperty.Register("strActionMessage", typeof(string), typeof(GuideActionButton));

        /// <summary>
        /// アクション文字列取得
        /// </summary>
        public string strActionMessage {
            get {
                return this.GetValue(strActionMessageProperty) as string;
            }
            set {
                this.SetValue(strActionMessageProperty, value);
            }
        }

        /// <summary>
        /// Registered without metadata, so the value stays at the IntPtr default until it is set.
        /// </summary>
        public static readonly DependencyProperty ParentHwndProperty = DependencyProperty.Register("ParentHwnd", typeof(IntPtr), typeof(GuideActionButton));

        /// <summary>
        /// 実行後にメッシージを送るべき親ウィンドウをセットします
        /// </summary>
        public IntPtr ParentHwnd {
            get { return (IntPtr)GetValue(ParentHwndProperty); }
            set { SetValue(ParentHwndProperty, value); }
        }

        /// <summary>
        /// The attribute demands unrestricted EnvironmentPermission from callers under code access
        /// security before OnClick runs.
        /// </summary>
        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        protected override void OnClick() {
            // The base OnClick is not called, so the Click event is not raised and any bound
            // Command is not executed. The click only passes ParentHwnd and strActionMessage to
            // NaviAction.SendToParent.
            NaviAction.SendToParent(this.ParentHwnd, this.strActionMessage);
        }

    }

    /// <summary>
    /// 共通アプリ:ナビゲーションレベルで外部URLを参照するためのアクションボタンです
    /// </summary>
    public class NaviURLButton : System.Windows.Controls.Button {

        /// <summary>
        /// Holds the URL passed to NaviAction.ShowURL when the button is clicked.
        /// </summary>
        public static readonly DependencyProperty strURLProperty = DependencyProperty.Register("strURL", typeof(string), typeof(NaviURLButton));
        /// <summary>
        /// URL取得
        /// </summary>
        public string strURL {
            get {
                return this.GetValue(strURLProperty) as string;
            }
            set {
                this.SetValue(strURLProperty, value);
            }
        }

        public static readonly DependencyProperty ParentHwndProperty = DependencyProperty.Register("ParentHwnd", typeof(IntPtr), typeof(NaviURLButton));
        /// <summary>
        /// 実行後にメッシージを送るべき親ウィンドウをセットします
        /// </summary>
        public IntPtr ParentHwnd {
            get { return (IntPtr)GetValue(ParentHwndProperty); }
            set { SetValue(ParentHwndProperty, value); }
        }

        /// <summary>
        /// TrialMode defaults to false and is forwarded as-is with each click.
        /// </summary>
        public static readonly DependencyProperty TrialModeProperty = DependencyProperty.Register("TrialMode", typeof(bool), typeof(NaviURLButton), new PropertyMetadata(false));

        /// <summary>
        /// trialモード
        /// </summary>
        public bool TrialMode {
            get { return (bool)GetValue(TrialModeProperty); }
            set { SetValue(TrialModeProperty, value); }
        }

        /// <summary>
        /// オーバーライド
        /// </summary>
        [EnvironmentPermission(SecurityAction.Demand, Unrestricted = true)]
        protected override void OnClick() {
            // As in GuideActionButton, the base OnClick is skipped, so Click handlers and Commands
            // do not run. The click passes the window handle, the URL and TrialMode to
            // NaviAction.ShowURL.
            NaviAction.ShowURL(this.ParentHwnd, this.strURL, this.TrialMode);
        }

    }

    /// <summary>
    /// 共通アプリ:カテゴリーを変更するボタンです
    /// </summary>
    public class CategoryButton : System.Windows.Controls.Button {

        /// <summary>
        /// Registered without metadata, so categoryNo defaults to 0 until it is set.
        /// </summary>
        public static readonly DependencyProperty categoryNoProperty = DependencyProperty.Register("categoryNo", typeof(int), typeof(CategoryButton));

        /// <summary>
        /// カテゴリ番号
        /// </summary>
        public int categoryNo {
            get {
                return (int)this.GetValue(categoryNoProperty);
            }
            set {
                this.SetValue(categoryNoProperty, value);
            }
        }

        /// <summary>
        /// Stored as an int with a default of 0. No code shown here reads it.
        /// </summary>
        public static readonly DependencyProperty isActiveProperty = DependencyProperty.Register("isActive", typeof(int), typeof(CategoryButton));

        public int isActive {
            get {
                return (int)this.GetValue(isActiveProperty);
            }
            set {
                this.SetValue(isActiveProperty, value);
            }
        }

    }

    /// <summary>
    /// 共通アプリ:カテゴリー選択事象用イベントデータを表現するクラス
    /// </summary>
    public class SendSelectCategoryEventArgs : RoutedEventArgs {
        /// <summary>
        /// 選択されたカテゴリー
        /// </summary>
        public int categoryNo { get; private set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        /// <param name="ev">カテゴリー選択処理ルーテッドイベント</param>
        /// <param name="target">選択されたカテゴリー </param>
        public SendSelectCategoryEventArgs(RoutedEvent ev, int target) {
            // Setting RoutedEvent in the constructor lets the args be passed straight to
            // RaiseEvent. The private setter keeps categoryNo fixed after construction.
            this.categoryNo = target;
            this.RoutedEvent = ev;
        }
    }

    /// <summary>
    /// 共通アプリ:案内画面表示制御事象用イベントデータを表現するクラス
    /// </summary>
    public class SendGuideVisibleEventArgs : RoutedEventArgs {
        /// <summary>
        /// 案内画面表示制御
        /// </summary>
        public bool visible { get; private set; }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        /// <param name="ev">案内画面表示制御ルーテッドイベント</param>
        /// <param name="bvisible">案内画面を表示するかどうか</param>
        public SendGuideVisibleEventArgs(RoutedEvent ev, bool bvisible) {
            // As with the category args, the private setter fixes the visibility flag once the
            // args are built, and RoutedEvent is set for RaiseEvent.
            this.visible = bvisible;
            this.RoutedEvent = ev;
        }
    }
    
}

namespace Obtato.CommonApp.Navi.Controls {
    /// <summary>
    /// Table Layout の種類を定義する列挙型です
    /// </summary>
    [FlagsAttribute]
    public enum NaviGridType {
        /// <summary>
        /// 5セルの単一行 Table Layout です
        /// </summary>
        Cell5,
        /// <summary>
        /// 4セルの単一行 Table Layout です
        /// </summary>
        Cell4,
        /// <summary>
        /// 3セルの複数行 Table Layout です
        /// </summary>
        Cell3,

        /// <summary>
        /// 2セルの単一行 Table Layout です
        /// </summary>
        Cell2,
        /// <summary>
        /// セルの無い と Header のみ の Layout です
        /// </summary>
        None // ヘッダのみ
    }
}

namespace Obtato.CommonApp.Navi.Enums {
    /// <summary>
    /// 表示名の表示方式
    /// </summary>
    [FlagsAttribute]
    public enum DisplayNameMode {
        /// <summary>
        /// 通常
        /// </summary>
        Normal,

        /// <summary>
        /// 表示領域が広ければ拡大する
        /// </summary>
        Scalling,

        /// <summary>
        /// 三点リーダ
        /// </summary>
        Ellipsis

    }
}

namespace Obtato.CommonApp.Navi.Model {
    /// <summary>
    /// 水平配置
    /// </summary>
    public enum HorizontalAlignment {
        /// <summary>
        /// 左揃え
        /// </summary>
        Left,
        /// <summary>
        /// 中央揃え
        /// </summary>
        Center,
        /// <summary>
        /// 右揃え
        /// </summary>
        Right,
        /// <summary>
        /// 均等割り付け
        /// </summary>
        Justify
    }
    /// <summary>
    /// 垂直配置
    /// </summary>
    public enum VerticalAlignment {
        /// <summary>
        /// 上揃え
        /// </summary>
        Top,
        /// <summary>
        /// 中央揃え
        /// </summary>
        Center,
        /// <summary>
        /// 下揃え
        /// </summary>
        Bottom,
        /// <summary>
        /// 均等割り付け
        /// </summary>
        Justify
    }

}
