/*
 * XML-serializable description of a guide window: a title, ordered slides that each have an image
 * and overlay buttons, page-move buttons and footer buttons. LoadFile reads an embedded assembly
 * resource with XmlSerializer and runs the Validate methods over the whole tree. On success it
 * returns the object with slides sorted by Order; any exception or failed check yields null. The
 * constructors of all three types give lists and strings non-null defaults, and the validators
 * rely on these when they call Any or test strings.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
#endregion

namespace Obtato.Drive.Client.Presentation.Entity.Configuration
{
    /// <summary>
    /// ガイド画面の構成情報
    /// </summary>
    [Serializable]
    [XmlRoot("GuideViewInfo")]
    public class GuideViewInfo
    {
        /// <summary>
        /// Window.Title
        /// </summary>
        [XmlElement("Title")]
        public string Title { get; set; }

        /// <summary>
        /// スライド情報
        /// </summary>
        [XmlElement("Slide")]
        public List<Slide> Slide { get; set; }

        /// <summary>
        /// スライドのページ遷移ボタン
        /// </summary>
        [XmlElement("PageMoveButton")]
        public List<Button> PageMoveButton { get; set; }

        /// <summary>
        /// フッダのボタン（閉じる）
        /// </summary>
        [XmlElement("FooterButton")]
        public List<Button> FooterButton { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GuideViewInfo()
        {
            // Lists start empty rather than null, so the validators can call Any on them when the
            // XML has no matching elements.
            Title = null;
            this.Slide = new List<Slide>();
            this.PageMoveButton = new List<Button>();
            this.FooterButton = new List<Button>();
        }

        /// <summary>
        /// 定義ファイルを読み込みます
        /// ロードに失敗した場合はnullで戻る
        /// </summary>
        /// <param name="guideViewInfoFile">ガイド画面定義ファイル（リソースファイル名です）</param>
        /// <returns></returns>
        public static GuideViewInfo LoadFile(string guideViewInfoFile)
        {
            GuideViewInfo info = null;
            try
            {
                // The argument is a manifest resource name inside this assembly, not a file path
                // on disk.
                using (var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(guideViewInfoFile))
                {
                    var serializer = new XmlSerializer(typeof(GuideViewInfo));
                    info = (GuideViewInfo)serializer.Deserialize(stream);
                }

                // 想定した値を取得できたかチェック
                if (ValidateGuideViewInfo(info) == false)
                {
                    info = null;
                    return info;
                }

                // 表示順にソートしておく
                info.Slide.Sort((a, b) => a.Order - b.Order);

                return info;
            }
            catch
            {
                // Any exception while reading, deserializing or sorting ends here and yields null,
                // the same result as a failed validation.
                info = null;
                return info;
            }
        }

        /// <summary>
        /// ガイド画面の構成情報のバリデートチェック
        /// </summary>
        /// <param name="guideViewInfo">ガイド画面情報</param>
        /// <returns>ガイド画面の設定OKならtrue</returns>
        private static bool ValidateGuideViewInfo(GuideViewInfo guideViewInfo)
        {
            try
            {
                // A missing Title element makes the whole definition invalid.
                if (guideViewInfo == null || guideViewInfo.Title == null)
                {
                    return false;
                }

                if (!ValidateSlideInfo(guideViewInfo.Slide))
                {
                    return false;
                }

                if (!ValidateButtonInfo(guideViewInfo.PageMoveButton))
                {
                    return false;
                }

                if (!ValidateButtonInfo(guideViewInfo.FooterButton))
                {
                    return false;
                }
            }
            catch
            {
                // An exception from a nested check, for example Any on a null list, counts as
                // invalid.
                return false;
            }

            return true;
        }

        /// <summary>
        /// スライド情報のバリデートチェック
        /// </summary>
        /// <param name="slideList">スライド情報</param>
        /// <returns>バリデートチェックOKならtrue、スライドが１件もない場合はfalse</returns>
        private static bool ValidateSlideInfo(List<Slide> slideList)
        {
            // At least one slide is required, whereas empty button lists are accepted.
            if (!slideList.Any())
            {
                return false;
            }

            // 表示順チェック
            if (!IsOrderDuplicate(slideList))
            {
                // IsOrderDuplicate returns false when two slides share an Order, so a duplicate
                // rejects the whole definition.
                return false;
            }

            foreach (var slide in slideList)
            {
                // 画像は必須
                if (string.IsNullOrEmpty(slide.Image))
                {
                    return false;
                }

                // ボタン情報の設定チェック
                if (!ValidateButtonInfo(slide.Button))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 表示順の重複の確認
        /// </summary>
        /// <param name="slideList">スライド情報</param>
        /// <returns>重複していなければTRUE、重複がある場合はFALSE</returns>
        private static bool IsOrderDuplicate(List<Slide> slideList)
        {
            // HashSet.Add returns false for a value already present. With orders 1, 2, 2 the third
            // slide fails and the method returns false, so true means every Order is distinct.
            var hashSet = new HashSet<int>();
            foreach (var slide in slideList)
            {
                if (!hashSet.Add(slide.Order))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ボタン情報のバリデートチェック
        /// </summary>
        /// <param name="buttonList">ボタン情報</param>
        /// <returns>バリデートチェックOKならtrue、ボタンが１件もない場合は常にtrue</returns>
        private static bool ValidateButtonInfo(List<Button> buttonList)
        {
            // An empty list is valid, so slides, page-move and footer sections may omit buttons
            // entirely.
            if (!buttonList.Any())
            {
                return true;
            }

            foreach (var button in buttonList)
            {
                // The Button constructor defaults Type to Link, so only an explicitly empty type
                // attribute fails here. A missing Image element keeps the empty-string default and
                // fails.
                if (string.IsNullOrEmpty(button.Type) || string.IsNullOrEmpty(button.Image))
                {
                    return false;
                }
            }

            return true;
        }
    }

    /// <summary>
    /// ガイド画面のスライド情報
    /// </summary>
    [Serializable]
    public class Slide
    {
        /// <summary>
        /// 表示順
        /// </summary>
        [XmlAttribute("order")]
        public int Order { get; set; }

        /// <summary>
        /// 表示する画像ファイル
        /// </summary>
        [XmlElement("Image")]
        public string Image { get; set; }

        /// <summary>
        /// 表示するボタン
        /// </summary>
        [XmlElement("Button")]
        public List<Button> Button { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Slide()
        {
            // Image is still null during construction, so this always sets an empty string, which
            // ValidateSlideInfo treats as a missing image unless the XML supplies one.
            Image = Image ?? "";
            this.Button = new List<Button>();
        }
    }

    /// <summary>
    /// ガイド画面の構成情報のボタン
    /// （画像に対する透過ボタンとか）
    /// </summary>
    [Serializable]
    public class Button
    {
        /// <summary>
        /// ボタンの種類
        /// Blankはダミーボタンで押しても何もしない。
        /// Link:リンク先へ遷移
        /// Pagenation:ページ送りボタン
        /// </summary>
        [XmlAttribute("type")]
        public string Type { get; set; }

        /// <summary>
        /// 表示する画像
        /// </summary>
        [XmlElement("Image")]
        public string Image { get; set; }

        /// <summary>
        /// マウスオーバー時の表示する画像
        /// </summary>
        [XmlElement("MouseOverImage")]
        public string MouseOverImage { get; set; }

        /// <summary>
        /// クリックしたとにの表示する画像
        /// </summary>
        [XmlElement("ClickImage")]
        public string ClickImage { get; set; }

        /// <summary>
        /// 遷移先に設定するアドレス
        /// </summary>
        [XmlElement("NavigateUri")]
        public string NavigateUri { get; set; }

        /// <summary>
        /// ボタンの横幅のピクセル値
        /// </summary>
        [XmlElement("Width")]
        public double Width { get; set; }

        /// <summary>
        /// ボタンの縦幅のピクセル値
        /// </summary>
        [XmlElement("Height")]
        public double Height { get; set; }

        /// <summary>
        /// ボタンの左からのピクセル値
        /// </summary>
        [XmlElement("Left")]
        public double Left { get; set; }

        /// <summary>
        /// ボタンの上からのピクセル値
        /// </summary>
        [XmlElement("Top")]
        public double Top { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Button()
        {
            // The constructor runs before XmlSerializer assigns any values, so every right-hand
            // property is still null here and these defaults survive only for elements absent from
            // the XML.
            Type = Type ?? "Link";
            Image = Image ?? "";
            // MouseOverImage and ClickImage copy Image as it is at this moment, which is the empty
            // string just assigned, not the image deserialized later. A button with only Image set
            // therefore keeps empty hover and click images.
            MouseOverImage = MouseOverImage ?? Image;
            ClickImage = ClickImage ?? Image;
            // The numeric Width, Height, Left and Top are not touched, so they stay 0 when their
            // elements are absent.
            NavigateUri = NavigateUri ?? "";
        }
    }
}
