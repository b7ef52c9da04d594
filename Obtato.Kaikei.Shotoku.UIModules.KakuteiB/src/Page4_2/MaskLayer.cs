/*
 * Mask layer of the 第四表（二） page; apart from BindData it has no logic, and BindData stores the
 * presenter and makes the presenter's 申告書B object the data context.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_2
{
    /// <summary>
    /// 確定申告書作成コーナ－第四表（二） (損失額等の計算) 画面に対応するマスクレイヤ。
    /// </summary>
    public partial class MaskLayer : UserControl
    {
        #region フィールド
        /// <summary>
        /// Null until BindData is called.
        /// </summary>
        KakuteiBPage4_2Presenter _presenter;
        #endregion;

        #region コンストラクタ
        public MaskLayer()
        {
            InitializeComponent();
        }
        #endregion

        #region データバインディング
        /// <summary>
        /// データバインドを行います。
        /// </summary>
        /// <param名="presenter">プレゼンター</param>
        public void BindData(KakuteiBPage4_2Presenter presenter)
        {
            _presenter = presenter;
            this.DataContext = _presenter.BindData;
        }
        #endregion
    }
}
