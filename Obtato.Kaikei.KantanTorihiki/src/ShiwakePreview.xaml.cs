/*
 * Chooses the preview's whole ControlTemplate from its own resources according to two dependency
 * properties, Format and ShowBumon. SetTemplate maps the four combinations to resource keys. It
 * runs after InitializeComponent, from each property's change callback, and again from each CLR
 * setter. PreviewTemplateSelector only defers to the base DataTemplateSelector.
 */
using System.Windows.Controls;
using System.Windows;

namespace Obtato.Kaikei.KantanTorihiki
{
    /// <summary>
    /// プレビューのテンプレートを選択します。
    /// </summary>
    internal class PreviewTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// The base implementation returns null, so this selector chooses no template itself.
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            return base.SelectTemplate(item, container);
        }
    }

    /// <summary>
    /// ShiwakePreview.xaml の相互作用ロジック
    /// </summary>
    internal partial class ShiwakePreview : UserControl
    {
        public ShiwakePreview()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which loads the resources the keys refer to; with
            // the defaults, KokuyoFormat and ShowBumon true, "KokuyoWithBumon" is applied.
            SetTemplate();
        }

        /// <summary>
        /// Defaults to KokuyoFormat; OnFormatChanged reapplies the template whenever the value
        /// changes, including changes from bindings or styles that never call the CLR setter.
        /// </summary>
        static DependencyProperty FormatProperty =
            DependencyProperty.Register("Format",
            typeof(ShiwakePreviewFormat),
            typeof(ShiwakePreview),
            new PropertyMetadata(ShiwakePreviewFormat.KokuyoFormat, OnFormatChanged));

        /// <summary>
        /// Only the template is updated here, so any binding on the property stays in place.
        /// </summary>
        private static void OnFormatChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var control = sender as ShiwakePreview;
            if (control != null)
                control.SetTemplate();
        }

        /// <summary>
        /// フォーマットの種別を取得または設定します。
        /// </summary>
        public ShiwakePreviewFormat Format
        {
            get
            {
                return (ShiwakePreviewFormat)this.GetValue(FormatProperty);
            }
            set
            {
                this.SetValue(FormatProperty, value);

                // Covers direct assignments; when the value actually changed, the callback has
                // already applied the same template.
                SetTemplate();
            }
        }

        static DependencyProperty ShowBumonProperty =
            DependencyProperty.Register("ShowBumon",
            typeof(bool),
            typeof(ShiwakePreview),
            new PropertyMetadata(true, OnShowBumonChanged));

        /// <summary>
        /// Does for ShowBumon what OnFormatChanged does for Format.
        /// </summary>
        private static void OnShowBumonChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var control = sender as ShiwakePreview;
            if (control != null)
                control.SetTemplate();
        }

        /// <summary>
        /// 部門欄があるかどうかを取得または設定します。
        /// </summary>
        public bool ShowBumon
        {
            get
            {
                return (bool)this.GetValue(ShowBumonProperty);
            }
            set
            {
                this.SetValue(ShowBumonProperty, value);

                SetTemplate();
            }
        }

        /// <summary>
        /// 現在の状態に合わせて、テンプレートを変更します。
        /// </summary>
        private void SetTemplate()
        {
            string key = null;
            // Example: ObtatoFormat with ShowBumon false selects "ObtatoNoBumon".
            if (Format == ShiwakePreviewFormat.ObtatoFormat && ShowBumon == true)
            {
                key = "ObtatoWithBumon";
            }
            else if (Format == ShiwakePreviewFormat.ObtatoFormat && ShowBumon == false)
            {
                key = "ObtatoNoBumon";
            }
            else if (Format == ShiwakePreviewFormat.KokuyoFormat && ShowBumon == true)
            {
                key = "KokuyoWithBumon";
            }
            else if (Format == ShiwakePreviewFormat.KokuyoFormat && ShowBumon == false)
            {
                key = "KokuyoNoBumon";
            }

            // A missing resource, or one that is not a ControlTemplate, gives null here and leaves
            // the control without a template.
            this.Template = this.Resources[key] as ControlTemplate;
        }
    }
}
