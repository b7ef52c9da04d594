using Obtato.CommonApp.Print.Frame;

namespace Obtato.CommonApp.Print.RW
{
    /// <summary>
    /// レポートライターの初期値を設定するためのクラス
    /// </summary>
    public class ReportWriterInfo
    {
        /// <summary>
        /// ドキュメント名を指定する。
        /// </summary>
        public string documentTitle
        {
            get;
            set;
        }

        /// <summary>
        /// 開始ページ
        /// </summary>
        public int startPage
        {
            get;
            set;
        }

        /// <summary>
        /// 終了ページ
        /// </summary>
        public int endPage
        {
            get;
            set;
        }

        /// <summary>
        /// 印刷開始ページ(全体出力であるとき)
        /// </summary>
        public int firstPage
        {
            get;
            set;
        }

        /// <summary>
        /// プリンタに設定する余白の横幅
        /// </summary>
        public int marginWidth
        {
            get;
            set;
        }

        /// <summary>
        /// プリンタに設定する余白の縦幅
        /// </summary>
        public int marginHeight
        {
            get;
            set;
        }

        /// <summary>
        /// プリンタ名
        /// </summary>
        public string printername
        {
            get;
            set;
        }

        /// <summary>
        /// プリンタに設定する用紙方向
        /// </summary>
        public Orientation printerorientation
        {
            get;
            set;
        }

        /// <summary>
        /// カラーならTRUE？
        /// </summary>
        public bool colorprint
        {
            get;
            set;
        }

        /// <summary>
        /// ゴーストモード
        /// </summary>
        public bool ghostmode
        {
            get;
            set;
        }

        /// <summary>
        /// プリンタ独自設定用の
        /// 使用する場合、クラスの方も、Getとかを要作成される
        /// </summary>
        public IDeviceData devicedata
        {
            get;
            set;
        }

        /// <summary>
        /// 表示スケール 分子
        /// </summary>
        public int viewScale
        {
            get;
            set;
        }

        /// <summary>
        /// 表示スケール 分母
        /// </summary>
        public int viewScaleDenomi
        {
            get;
            set;
        }

        /// <summary>
        /// 網掛け有り なしは内部では作らない
        /// </summary>
        public bool hatching
        {
            get;
            set;
        }


        /// <summary>
        /// Defaults match no range (0 and 0), zero margin, 100/100 view scale, color and hatching
        /// on. firstPage stays 0, which the writer reads as 1.
        /// </summary>
        public ReportWriterInfo()
        {
            //設定されなかった場合、標準の設定で
            documentTitle = "";
            startPage = 0;
            endPage = 0;
            marginWidth = 0;
            marginHeight = 0;
            printername = null;
            printerorientation = Orientation.DMORIENT_PORTRAIT;
            colorprint = true;
            ghostmode = false;
            devicedata = null;
            viewScale = 100;
            viewScaleDenomi = 100;
            hatching = true;
        }

        /// <summary>
        /// ページ設定用
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>

        public void SetPage(int start, int end)
        {
            startPage = start;
            endPage = end;
        }

        /// <summary>
        /// マージン設定用
        /// </summary>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public void SetMargin(int width, int height)
        {
            marginWidth = width;
            marginHeight = height;
        }
    }

}
