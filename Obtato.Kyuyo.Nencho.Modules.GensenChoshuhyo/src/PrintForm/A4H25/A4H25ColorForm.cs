/*
 * Supplies a colored A4 single-sheet print form and the model that colors it.
 * CreatePrintPageObject builds a page, scales its paper to the preview presenter's current zoom,
 * binds a color-mode model to the form layer and hands the same model to the static layer. Test
 * output builds one page from a test model through the base class. A4H25PrintFormModel picks the
 * two corner brushes: either two fixed colors or one shared black brush.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using System.Windows.Media;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4H25
{
    /// <summary>
    /// A4単票 カラー
    /// </summary>
    internal class A4H25ColorForm : GensenChoshuhyoPrintFormBase
    {
        public override string FormName
        {
            get { return "A4単票（カラー）"; }
        }

        public A4H25ColorForm(IUnityContainer container)
            : base(container)
        {
            this.printsNotBorder = false;
        }

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            A4H25ColorPage a4ColorPage = new A4H25ColorPage();
            var vp = this.localContainer.Resolve<PrintFrame.PrintViewPresenter>();
            // Width and height take the same scale value, so the page keeps its proportions in the
            // preview.
            a4ColorPage.PrintPage.PaperStretchHeight = vp.ScaleControl.Scale;
            a4ColorPage.PrintPage.PaperStretchWidth = vp.ScaleControl.Scale;
            // Passing true selects the colored brushes rather than black.
            A4H25PrintFormModel data=new A4H25PrintFormModel(true);
            a4ColorPage.FormLayer.DataContext = data;
            (a4ColorPage.StaticLayer as StaticLayer).SetPrintColor(data);
            return a4ColorPage;
        }

        public override IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            var visualList = new List<PrintPage>();
            var model = this.localContainer.GetForTestPrintGensenChoshuhyoModel();
            var testPrintPage = this.GeneratePrintablePage(false, model);
            visualList.Add(testPrintPage.PrintPage);
            return visualList;
        }
    }
    /// <summary>
    /// A4単票PageFormで使うデータ
    /// </summary>
    public class A4H25PrintFormModel{
        private Brush leftUpperColor = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255,28, 134, 238));
        private Brush rightUpperColor = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 82, 237, 65));
        private Brush monoColor = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 0 ,0));
        /// <summary>
        /// Leaves IsColor false and both brushes null, unlike the other constructor.
        /// </summary>
        public A4H25PrintFormModel()
        {
        }

        public A4H25PrintFormModel(bool isColor)
        {
            this.IsColor = isColor;
            // With isColor false, both brushes are the same black monoColor instance.
            this.LeftUpperBrush = isColor ? this.leftUpperColor : this.monoColor;
            this.RightUpperBrush = isColor ? this.rightUpperColor : this.monoColor;
        }
        public bool IsColor { get; private set; }

        public Brush LeftUpperBrush { get; private set; }
        public Brush RightUpperBrush { get; private set; }
    }
}
