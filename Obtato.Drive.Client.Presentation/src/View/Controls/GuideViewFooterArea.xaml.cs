/*
 * Fills a footer Canvas with guide-view buttons. Any existing children are cleared, and a
 * GuideViewButton is created for each configured entry. The entries are sorted with the content
 * area's top-then-left comparison and numbered with tab indexes from 900 upward, above the 0-based
 * indexes used for slide buttons. Nothing here subscribes to the Next/Previous events.
 */
using Obtato.Drive.Client.Presentation.Entity.Configuration;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using Button = Obtato.Drive.Client.Presentation.Entity.Configuration.Button;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>
    /// スライドショー用の表示エリア - フッターエリアのコントロール
    /// </summary>
    public class GuideViewFooterArea : Canvas
    {
        #region 定数/enum
       
        /// <summary>
        ///  アプリケーション全体としてのボタンの最低Index番号
        /// </summary>
        private const int MIN_FOOTERBUTTON_TABINDEX = 900;

        #endregion 定数/enum

        #region コンストラクタ
        /// <summary>
        /// スライドショー用の表示エリア - フッターエリアのコントロールを生成する
        /// </summary>
        public GuideViewFooterArea() : base()
        {
        }
        #endregion コンストラクタ

        #region メソッド
        /// <summary>
        /// スライドの表示エリア - フッターエリアにUIエレメントの設置する
        /// </summary>
        /// <param name="footerButtonList">フッターエリアにボタンリストの情報</param>
        public void SetFooterAreaUIElement(List<Button> footerButtonList)
        {
            //フッター表示エリアのボタンの削除
            this.Children.Clear();
            //フッターボタンの設置
            this.SetFooterButton(footerButtonList);
        }

        /// <summary>
        /// フッターエリアにあるボタンを設置する
        /// </summary>
        /// <param name="footerAreaButtonList">フッターエリアにボタンリストの情報</param>
        private void SetFooterButton(List<Button> footerAreaButtonList)
        {
            GuideViewButton guideViewButton;
            int counter = MIN_FOOTERBUTTON_TABINDEX;
            // Sorts the caller's list in place, so the list passed to SetFooterAreaUIElement is
            // reordered.
            footerAreaButtonList.Sort(GuideViewContentArea.CompareButtonPosition);

            foreach (var button in footerAreaButtonList)
            {
                guideViewButton = new GuideViewButton(button);
                KeyboardNavigation.SetTabIndex(guideViewButton, counter);
                this.Children.Add(guideViewButton);
                counter++;
            }
        }
        #endregion メソッド
    }
}
