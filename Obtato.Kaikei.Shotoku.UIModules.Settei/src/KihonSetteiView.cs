/*
 * Hosts the basic-settings screen as a list of Expander blocks inside a scroll viewer. Initialize
 * stores the presenter, binds the display settings as DataContext, and at once shows only the
 * blocks whose Tag flags overlap the requested BlockType; the ScrollTypeSelector combo later
 * reapplies the same filter. When the presenter reports a past-year screen, the edzNenmatsuChosei
 * block is collapsed and disabled.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Obtato.Kaikei.Shotoku.UIModules.Settei;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using CommonApp.WPF.Control.Types;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Data.定型文;
using Obtato.Kaikei.Shotoku.Data.申告設定;
using Obtato.Kaikei.Shotoku.Library.Reporting;
using Obtato.Kaikei.Shotoku.Data.集計結果;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    /// <summary>
    /// 基本設定画面のビューです。
    /// </summary>
    public partial class KihonSetteiView : UserControl, IKihonSetteiView
    {
        #region フィールド

        private IKihonSetteiPresenter _presenter;

        /// <summary>
        /// Block filter passed to Initialize and applied during first setup.
        /// </summary>
        private BlockType _blockType;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public KihonSetteiView()
        {
            InitializeComponent();
        }

        #endregion

        #region IKihonSetteiViewメンバ

        public void Initialize(IKihonSetteiPresenter presenter, BlockType type)
        {
            this._presenter = presenter;
            this._blockType = type;
            this.DataContext = this._presenter.BindData_表示設定;
            // Called directly rather than on the Loaded event, so the filter applies as soon as
            // Initialize returns; the presenter must be stored first because Loaded_Initialize
            // reads it.
            this.Loaded_Initialize(this, new EventArgs());
        }

        public FrameworkElement GetScrollTarget()
        {
            return scvParent;
        }

        #endregion

        #region イベントハンドラ



        private void ScrollTypeSelector_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler is detached while visibility changes so no nested SelectionChanged call
            // reruns it; the selected item's Tag must be a BlockType or the cast throws.
            ScrollTypeSelector.SelectionChanged -= ScrollTypeSelector_SelectionChanged;

            ComboBox cmb = sender as ComboBox;
            BlockType dataFilter = (BlockType)(((ComboBoxItem)(cmb.SelectedItem)).Tag);
            UpdateContentVisibility(dataFilter);

            ScrollTypeSelector.SelectionChanged += ScrollTypeSelector_SelectionChanged;
        }

        /// <summary>
        /// Elementの表示可否更新
        /// </summary>
        /// <param name="blockType"></param>
        private void UpdateContentVisibility(BlockType blockType)
        {
            // Only direct logical children of stpnlList are examined; other elements and Expanders
            // without a Tag keep their current visibility.
            foreach (DependencyObject child in LogicalTreeHelper.GetChildren(stpnlList))
            {
                if (child is Expander)
                {
                    Expander currentExpander = (Expander)child;

                    if (currentExpander.Tag != null)
                    {
                        // Tags are parsed by enum name, so a flag combination written as
                        // comma-separated names also works; an unknown name throws.
                        BlockType expanderBlockType = (BlockType)Enum.Parse(typeof(BlockType), currentExpander.Tag.ToString());

                        // BlockType acts as flags: a filter combining two flags shows an Expander
                        // tagged with either of them and collapses one tagged with neither, while
                        // 全て表示 shows every tagged Expander.
                        currentExpander.Visibility =
                            blockType == BlockType.全て表示 || (blockType & expanderBlockType) != BlockType.None
                                ? Visibility.Visible : Visibility.Collapsed;
                    }
                }
            }
        }

        private void Loaded_Initialize(object sender, EventArgs e)
        {
            this.ScrollTypeSelector.SelectionChanged -= ScrollTypeSelector_SelectionChanged;
            this.UpdateContentVisibility(this._blockType);
            this.ScrollTypeSelector.SelectionChanged += ScrollTypeSelector_SelectionChanged;

            // A past-year screen closes and disables the edzNenmatsuChosei block so it cannot be
            // opened.
            if (!this._presenter.当年度版設定画面を表示) 
            {
                edzNenmatsuChosei.IsExpanded = false;
                edzNenmatsuChosei.IsEnabled = false;
            }

        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Load(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// 申告書A読み込み
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Save_SourceUpdated(object sender, RoutedEventArgs e)
        {


        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {

        }

        #endregion
    }
}
