/*
 * Builds the print data for the page from the document bound to the declaration B view presenter.
 * The name is read from page 1, while both flags and the detail rows come from the first page-2
 * entry. The rows are then padded with blank entries so the form always has at least 11 lines.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using System.Linq;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.TaishokuShotokuHaigusha
{
    /// <summary>
    /// 退職所得のある配偶者親族の明細のプレゼンター
    /// </summary>
    public class TaishokuShotokuHaigushaPresenter
        : Obtato.Kaikei.Shotoku.UIModules.PagePresenter
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">コンテナ</param>
        /// <param name="eventAggregator">イベントアグリゲーター</param>
        /// <param name="viewPresenter">申告書Bのビュープレゼンター</param>
        public TaishokuShotokuHaigushaPresenter(
                IUnityContainer container,
                IEventAggregator eventAggregator,
                IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            var doc = ((申告書B)viewPresenter.BindData).AsV110();
            var page1 = ((申告書B)doc).Page1.AsV100();
            // First() throws InvalidOperationException if Page2 has no entries.
            var page2 = ((申告書B)doc).Page2.First().AsV110();

            this.BindData = new TaishokuShotokuHaigushaPrintData();
            this.BindData.氏名 = ((申告書BPage1)page1).氏名.Value;
            this.BindData.寡婦 = page2.住民税上の寡婦;
            this.BindData.ひとり親 = page2.住民税上のひとり親;
            foreach (var item in page2.退職所得のある配偶者親族)
            {
                this.BindData.Items.Add(item);
            }
            // Pads up to 11 rows, so 3 real items get 8 blank ones. A list that already has 11 or
            // more rows is left as is, with nothing added or removed.
            while (this.BindData.Items.Count < 11)
            {
                this.BindData.Items.Add(new 退職所得のある配偶者親族明細());
            }
        }

        /// <summary>
        /// 印刷用のバインドデータ
        /// </summary>
        public TaishokuShotokuHaigushaPrintData BindData { get; private set; }
    }
}
