/*
 * Data context for a printing page that chooses which records the page shows. The constructor
 * takes the page, the paging control model and the header/footer model, and sets records per page
 * from the page's displayable count. Update then picks preview or print mode from the page's
 * CreatesAsPreview flag. Preview returns only the current page's slice, while print returns the
 * whole list. Both paths store the list size as _totalModelCount and call SetPageNo, which sets
 * the page's PageNo from the header/footer PageNoOffset and re-initializes the paging control with
 * the recomputed page count. Update stores null in TargetModelCollection when the list's element
 * type M cannot be cast to IEnumerable<T>.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls;
    using PageControlModel = Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.PageControlModel;

    /// <summary>
    /// プレビュー表示データまたは印刷用表示データを設定するprintingpageのデータコンテキスト
    /// </summary>
    [ComVisible(false)]
    public class SelectablePrintModel<T>
    {
        #region field

        /// <summary>
        /// ページングコントロールビューモデル
        /// </summary>
        protected PageControlModel _pageControlModel;

        /// <summary>
        /// 帳票データ件数
        /// </summary>
        protected int _totalModelCount;

        /// <summary>
        /// 印刷ページ
        /// </summary>
        protected IFlexiblePrintPage _page;

        /// <summary>
        /// ヘッダー/フッタービューモデル
        /// </summary>
        protected HeaderFooterModel _hfModel;
        #endregion

        #region property

        /// <summary>
        /// 選択可能なモデルにより、帳票に表示されるモデルを返却する
        /// </summary>
        protected IEnumerable<T> targetModelCollection;

        /// <summary>
        /// プレビュー用/印刷用帳票に表示されるモデルプロパティ
        /// </summary>
        public IEnumerable<T> TargetModelCollection
        {
            get
            {
                // Stays null until Update has run.
                return this.targetModelCollection;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// 帳票印刷モデル
        /// </summary>
        /// <param name="page">印刷ページ</param>
        /// <param name="pageModel">ページコントローラーモデル</param>
        public SelectablePrintModel(IFlexiblePrintPage page,PageControlModel pageModel,HeaderFooterModel hfModel)    
        {
            // All three arguments are required, and any null throws a plain ArgumentException with
            // no parameter name.
            if (page == null || pageModel == null || hfModel == null)
            {
                throw new System.ArgumentException();
            }

            this._page = page;
            // Supplies CurrentPageNo and RecordNumPerPage for preview paging. For example, page 3
            // with 10 records per page skips 20, takes 10, and sets PageNo to PageNoOffset + 2.
            this._pageControlModel = pageModel;
            // Its PageNoOffset is added to every PageNo that SetPageNo writes. RecordNumPerPage is
            // then read from the page, and later paging depends on this value.
            this._hfModel = hfModel;

            //1ページのレコード数をセット
            this._pageControlModel.RecordNumPerPage = this._page.PrintPageData.GetDisplayableRecordCount();

        }
        #endregion

        #region function

        /// <summary>
        /// SelectablePrintModel型クラスのTargetModelCollectionプロパティの更新
        /// </summary>
        /// <param name="source">設定リスト</param>
        public void Update<M>(List<M> source)
        {
            //プレビュー表示の場合
            if (this._page.CreatesAsPreview)
            {
                //プレビュー用モデル
                this.targetModelCollection = GetDataSourceForPreview(source) as IEnumerable<T>;
            }
            else
            {
                //印刷用モデル
                this.targetModelCollection = GetDataSourceForPrint(source) as IEnumerable<T>;
            }
        }

        /// <summary>
        /// プレビュー用の表示データリストを設定するメソッド
        /// </summary>
        /// <param name="source">元となる表示データリスト</param>
        /// <returns>表示データリスト</returns>
        protected virtual IEnumerable<M> GetDataSourceForPreview<M>(List<M> source)
        {
            //全里コレクション表示個数
            this._totalModelCount = source.Count;

            //現在ページ
            var currentPageNo = this._pageControlModel.CurrentPageNo;
            //1ページ当たりの表示数
            var displayedModelCountPerPage = this._pageControlModel.RecordNumPerPage;
            //スキップ数
            var skipModelCountNo = (currentPageNo - 1) * displayedModelCountPerPage;
            //PageNoを現在ページに設定する
            SetPageNo(currentPageNo - 1);
            //返却値リストの設定
            return source.Skip(skipModelCountNo).Take(displayedModelCountPerPage);
        }

        /// <summary>
        /// 印刷用の表示データリストを設定するメソッド
        /// </summary>
        /// <param name="source">元となる表示データリスト</param>
        /// <returns>表示データリスト</returns>
        protected virtual IEnumerable<M> GetDataSourceForPrint<M>(List<M> source)
        {
            //全里コレクション表示個数
            this._totalModelCount = source.Count;

            // PageNoを設定する
            SetPageNo(0);

            //全データリストを返却する
            return source;

        }

        /// <summary>
        /// ページの初期化及びPageNoの設定
        /// </summary>
        /// <param name="offsetPageNo">オフセット値</param>
        protected void SetPageNo(int offsetPageNo)
        {
            //ページNoを設定する
            ((Obtato.CommonApp.Print.OutputDevice.Controls.PrintPage)this._page.PrintPageData).PageNo =
                this._hfModel.PageNoOffset + offsetPageNo;

            //ページ数の初期化
            this._pageControlModel.Initialize(GetMaxPageNumber());
        }

        /// <summary>
        /// 帳票の表示される最大ページ番号取得
        /// </summary>
        protected int GetMaxPageNumber()
        {
            //表示対象のページ数
            int maxPage = 0;

            //1ページの表示行数があれば、以下の処理
            if (_pageControlModel.RecordNumPerPage != 0)
            {
                //ページ数を取得する
                maxPage = _totalModelCount / this._pageControlModel.RecordNumPerPage;

                //余りがあるかどうか判定する
                int mod = _totalModelCount % this._pageControlModel.RecordNumPerPage;

                 // Rounds up so a partly filled last page counts. For example, 25 records at 10
                 // per page gives 25 / 10 = 2, remainder 5, so 3 pages. 20 records give exactly 2
                 // pages, and 0 records give 0 pages.
                 maxPage = mod == 0? maxPage : maxPage + 1;
            }
            // Returns 0 when RecordNumPerPage is 0, which avoids a division by zero.
            return maxPage;
        }

        /// <summary>
        /// ページ情報の初期化
        /// </summary>
        public void InitializePageControl()
        {
            // Recomputes the page count from the current _totalModelCount without changing PageNo
            // or the target records.
            this._pageControlModel.Initialize(GetMaxPageNumber());
        }
        #endregion
    }//end of class
}//nedn of namespace
