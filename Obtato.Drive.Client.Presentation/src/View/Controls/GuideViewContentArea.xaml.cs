/*
 * Shows one slide of a guide at a time on a Canvas. SetContentAreaUIElement stores the slides and
 * the shared page-move buttons and sizes the canvas to the largest slide bitmap, then shows slide
 * 0. Each redraw detaches the old buttons and clears the children. It then adds the slide image
 * and builds GuideViewButtons for that slide's buttons plus the page-move buttons. These are
 * sorted top-to-bottom, then left-to-right, and get tab indexes from 0. Next and Previous events
 * from those buttons change CurrentSlideOrder and redraw. The static helpers for button ordering
 * and bitmap conversion are shared with the footer and the buttons.
 */
using Obtato.Drive.Client.Presentation.Entity.Configuration;
using Obtato.Drive.Client.Presentation.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Button = Obtato.Drive.Client.Presentation.Entity.Configuration.Button;
using Size = System.Windows.Size;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>
    /// スライドショー用の表示エリア - 真ん中のコントロール
    /// </summary>
    public class GuideViewContentArea : Canvas
    {
        #region 定数/enum
       
        /// <summary>
        ///  アプリケーション全体としてのボタンの最低Index番号
        /// </summary>
        private const int MIN_CONTENTBUTTON_TABINDEX = 0;

        #endregion 定数/enum

        #region プロパティ

        /// <summary>
        ///  単一のスライドの処理を管理するメンバ変数
        /// </summary>
        private List<Button> PageMoveButtonList
        {
            get;
            set;
        }

        /// <summary>
        ///  スライドの処理を管理するメンバ変数
        /// </summary>
        private List<Slide> ContentAreaSlideList
        {
            get;
            set;
        }

        /// <summary>
        ///  カレントスライドの順番を管理するメンバ変数
        /// </summary>
        private int CurrentSlideOrder
        {
            get;
            set;
        }

        /// <summary>
        ///  ガイドビューで使う専用ボタンのリスト
        /// </summary>
        private List<GuideViewButton> GuideViewButtonList
        {
            get;
            set;
        }

        #endregion プロパティ

        #region コンストラクタ
        /// <summary>
        /// スライドショー用の表示エリアのコントロールを生成するコンストラクタ
        /// </summary>
        public GuideViewContentArea() : base()
        {
        }
        #endregion コンストラクタ

        #region メソッド
        /// <summary>
        /// ボタンの位置を比べる
        /// </summary>
        /// <param name="elementA">比較対象のボタンA</param>
        /// <param name="elementB">比較対象のボタンB</param>
        /// <returns>大小判断用の値</returns>
        public static int CompareButtonPosition(Button elementA, Button elementB)
        {
            // Top is compared first, and Left only breaks ties. Example: buttons at (Left 10, Top
            // 50) and (Left 5, Top 50) order the second first. A button at Top 20 comes before one
            // at Top 50 whatever their Left values.
            var resultLeft = elementA.Left.CompareTo(elementB.Left);
            var resultTop = elementA.Top.CompareTo(elementB.Top);

            if (resultTop != 0)
            {
                return resultTop;
            }
            return resultLeft;
        }

        /// <summary>
        /// Bitmap型の命令列と値をラベルに設定
        /// </summary>
        /// <param name="bitmap">Bitmap型の命令列</param>
        /// <returns>BitmapSource型の値</returns>
        public static BitmapSource GetBitmapSource(Bitmap bitmap)
        {
            // Creates a GDI bitmap handle, which is deleted in finally whether or not the
            // conversion succeeds. A zero handle returns null.
            var hBitmap = bitmap.GetHbitmap();

            if (hBitmap == IntPtr.Zero)
            {
                return null;
            }

            try
            {
                // Int32Rect.Empty converts the whole bitmap, and FromEmptyOptions keeps its
                // original size.
                return Imaging.CreateBitmapSourceFromHBitmap(hBitmap,
                    IntPtr.Zero,
                    Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                NativeMethods.DeleteObject(hBitmap);
            }
        }

        /// <summary>
        /// スライド用のコントロールにUIエレメントを設置する
        /// </summary>
        /// <param name="guideViewInfo">スライド情報</param>
        public void SetContentAreaUIElement(GuideViewInfo guideViewInfo)
        {
            //メンバ変数への値の保存
            this.ContentAreaSlideList = guideViewInfo.Slide;
            this.PageMoveButtonList = guideViewInfo.PageMoveButton;
            this.CurrentSlideOrder = 0;
            // A fresh list is needed before the first AllocateUIElementToContentArea, whose
            // unsubscribe loop enumerates it.
            this.GuideViewButtonList = new List<GuideViewButton>();

            // The canvas is sized to the largest width and height over all slides, so it does not
            // resize when paging. Example: slides of 800x600 and 640x700 give 800x700.
            Size contentAreaSlideSize = this.GetContentAreaSize(this.ContentAreaSlideList);
            this.Height = contentAreaSlideSize.Height;
            this.Width = contentAreaSlideSize.Width;

            //表示エリアにUIエレメントの見直し
            this.AllocateUIElementToContentArea(this.ContentAreaSlideList[this.CurrentSlideOrder]);
        }

        /// <summary>
        /// 表示エリアにUIエレメントの見直し
        /// </summary>
        /// <param name="slide">スライド情報</param>
        private void AllocateUIElementToContentArea(Slide slide)
        {
            //表示エリアのImageおよびGuideViewButtonの削除前の念のためのイベント切断
            foreach (var guideViewButton in this.GuideViewButtonList)
            {
                // The handlers are removed before the old buttons are dropped, so a discarded
                // button no longer points back at this canvas.
                guideViewButton.NextButtonClickEvent -= this.DoNextButton;
                guideViewButton.PreviousButtonClickEvent -= this.DoPreviousButton;
            }

            //表示エリアのImageおよびGuideViewButtonを削除
            this.Children.Clear();

            //表示エリアにスライドのイメージを設置する
            this.SetContentAreaImage(slide);

            //表示エリアにスライドのボタンを設置する
            this.SetContentAreaButton((slide.Button.Union(this.PageMoveButtonList)).ToList());
        }

        /// <summary>
        /// 表示エリアにスライドのイメージを設置する
        /// </summary>
        /// <param name="slide">スライドのイメージの情報</param>
        private void SetContentAreaImage(Slide slide)
        {
            System.Windows.Controls.Image image = new System.Windows.Controls.Image();
            // slide.Image is a resource name looked up in the generated Resource class.
            image.Source = GetBitmapSource((Bitmap)Resource.ResourceManager.GetObject(slide.Image));
            this.Children.Add(image);
        }

        /// <summary>
        /// 表示エリアにスライドのボタンを設置する
        /// </summary>
        /// <param name="contentAreaButtonList">スライドにあるボタンのリスト</param>
        private void SetContentAreaButton(List<Button> contentAreaButtonList)
        {
            this.GuideViewButtonList = new List<GuideViewButton>();

            int counter = 0;

            contentAreaButtonList.Sort(CompareButtonPosition);

            foreach (var button in contentAreaButtonList)
            {
                //次ボタンの最後の画面
                if (button.Type == "Next" && this.CurrentSlideOrder + 1 == this.ContentAreaSlideList.Count)
                {
                    continue;
                }
                //前ボタンの最初の画面
                if (button.Type == "Previous" && this.CurrentSlideOrder == 0)
                {
                    continue;
                }
                GuideViewButton guideViewButton = new GuideViewButton(button);

                guideViewButton.NextButtonClickEvent += this.DoNextButton;
                guideViewButton.PreviousButtonClickEvent += this.DoPreviousButton;

                this.GuideViewButtonList.Add(guideViewButton);
                // The counter grows only for buttons actually added, so the tab indexes stay
                // contiguous from 0.
                KeyboardNavigation.SetTabIndex(guideViewButton, counter);

                this.Children.Add(guideViewButton);
                counter++;
            }
        }

        /// <summary>
        /// 次ボタンのイベント発生の時に対してスライドを進む
        /// </summary>
        /// <param name="sender">指定イベント送信元のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DoNextButton(object sender, System.EventArgs e)
        {
            this.CurrentSlideOrder++;
            //表示エリアにUIエレメントの見直し
            this.AllocateUIElementToContentArea(this.ContentAreaSlideList[this.CurrentSlideOrder]);
        }

        /// <summary>
        /// 前ボタンのイベント発生の時に対してスライドを戻る
        /// </summary>
        /// <param name="sender">指定イベント送信元のオブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DoPreviousButton(object sender, System.EventArgs e)
        {
            this.CurrentSlideOrder--;
            //表示エリアにUIエレメントの見直し
            this.AllocateUIElementToContentArea(this.ContentAreaSlideList[this.CurrentSlideOrder]);
        }

        /// <summary>
        /// コンテンツエリアのサイズを取得する
        /// </summary>
        /// <param name="slideList">コンテンツエリアのスライド情報のリスト</param>
        /// <returns>コンテンツエリアのサイズ</returns>
        private Size GetContentAreaSize(List<Slide> slideList)
        {
            Size contentAreaSlideSize = new Size();

            foreach (var slide in slideList)
            {
                // Each slide bitmap is loaded from resources only to measure it; the maximum
                // starts at 0x0.
                Bitmap bitmap = (Bitmap)Resource.ResourceManager.GetObject(slide.Image);
                if (contentAreaSlideSize.Height < bitmap.Height)
                {
                    contentAreaSlideSize.Height = bitmap.Height;
                }
                if (contentAreaSlideSize.Width < bitmap.Width)
                {
                    contentAreaSlideSize.Width = bitmap.Width;
                }
            }
            return contentAreaSlideSize;
        }
        #endregion メソッド
    }
}
