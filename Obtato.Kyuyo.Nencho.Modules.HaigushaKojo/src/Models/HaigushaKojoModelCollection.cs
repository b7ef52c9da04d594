/*
 * Supplies the payer fields for printing the spouse-deduction form. Initialize copies the company
 * name, address and corporate number from the common master. Thirteen properties then expose the
 * corporate number one character each. IgnoreMynumber resolves the print view model at every read.
 * Both Initialize and IgnoreMynumber resolve from the container, so they need the non-null
 * container given to the constructor.
 */
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.Models
{
    /// <summary>
    /// 配偶者控除等申告書印刷の給与支払者情報を提供するPrintModelCollectionです
    /// </summary>
    public class HaigushaKojoModelCollection : NullModelCollectionForPrint
    {
        /// <summary>
        /// コンテナのインスタンスです。
        /// </summary>
        private readonly IUnityContainer _container;

        /// <summary>
        /// 開始チェック
        /// </summary>
        public override bool ExecutesStartingChecking
        {
            // The starting check is turned off for this collection.
            get { return false; }
        }

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="container">UnityContainerのインスタンス</param>
        public HaigushaKojoModelCollection(IUnityContainer container)
        {
            this._container = container;
        }

        /// <summary>
        /// 会社情報からデータを取るための初期化メソッドです。
        /// </summary>
        /// <param name="viewmodel">印刷設定画面で設定した明細単位で印刷するか、ページ単位で印刷するかの設定を持っているViewModelです</param>
        public override void Initialize(PrintViewModel viewmodel)
        {
            // The base initializes first, then the payer fields are filled from the master.
            base.Initialize(viewmodel);

            // 会社情報を格納する
            var master = this._container.Resolve<CommonMasterModel>();

            // The values are copied at this moment. Later edits to the master show up only after
            // Initialize runs again.
            this.給与支払者の名称_氏名 = master.CompanyInfo.社名;

            this.法人番号 = master.MynumberInfo.法人番号;

            this.給与の支払者の所在地_住所 = master.CompanyInfo.所在地;
        }


        /// <summary>
        /// 給与支払者の名称_氏名
        /// </summary>
        public string 給与支払者の名称_氏名
        {
            get;
            set;
        }

        /// <summary>
        /// 給与の支払者の所在地_住所
        /// </summary>
        public string 給与の支払者の所在地_住所
        {
            get;
            set;
        }

        /// <summary>
        /// 会社情報の法人番号
        /// </summary>
        public string 法人番号
        {
            get;
            set;
        }

        /// <summary>
        /// 給与の支払者の法人番号_01桁目
        /// </summary>
        public string 給与の支払者の法人番号_01桁目
        {
            // Every digit property works the same way. A null number gives null; otherwise it
            // returns the character at index n−1. Example: "1234567890123" gives "1" for digit 01
            // and "3" for digit 13. A string shorter than n characters makes the indexer throw
            // IndexOutOfRangeException for digit n.
            get
            {
                if (this.法人番号 == null)
                {
                    return null;
                }
                return this.法人番号[0].ToString();
            }
        }
        /// <summary>
        /// 給与の支払者の法人番号_02桁目
        /// </summary>
        public string 給与の支払者の法人番号_02桁目
        {
            get
            {
                if (this.法人番号 == null)
                {
                    return null;
                }
                return this.法人番号[1].ToString();
            }
        }
        /// <summary>
        /// 給与の支払者の法人番号_03桁目
        /// </summary>
        public string 給与の支払者の法人番号_03桁目
        {
            get
            {
                if (this.法人番号 == null)
                {
                    return null;
                }
                return this.法人番号[2].ToString();
            }
        }
        /// <summary>
        /// 給与の支払者の法人番号_04桁目
        /// </summary>
        public string 給与の支払者の法人番号_04桁目
        {
            get
            {
                if (this.法人番号 == null)
                {
                    return null;
                }
                return this.法人番号[3].ToString();
            }
        }
        /// <summary>
        /// 給与の支払者の法人番号_05桁目
        /// </summary>
        public string 給与の支払者の法人番号_05桁目
        {
            get
            {
                if (this.法人番号 == null)
                {
                    return null;
                }
                return this.法人番号[4].ToString();
            }
        }
        /// <summary>
        /// 給与の支払者の法人番号_06桁目
        /// </summary>
        public string 給与の支払者の法人番号_06桁目
        {
            get
            {
                if (this.法人番号 == null)
                {
                    return null;
                }
                return this.法人番号[5].ToString();
            }
        }
        /// <summary>
        /// 給与の支払者の法人番号_07桁目
        /// </summary>
        public string 給与の支払者の法人番号_07桁目
        {
            get
            {
                if (this.法人番号 == null)
                {
                    return null;
                }
                return this.法人番号[6].ToString();
            }
        }
        /// <summary>
        /// 給与の支払者の法人番号_08桁目
        /// </summary>
        public string 給与の支払者の法人番号_08桁目
        {
            get
            {
                if (this.法人番号 == null)
                {
                    return null;
                }
                return this.法人番号[7].ToString();
            }
        }
        /// <summary>
        /// 給与の支払者の法人番号_09桁目
        /// </summary>
        public string 給与の支払者の法人番号_09桁目
        {
            get
            {
                if (this.法人番号 == null)
                {
                    return null;
                }
                return this.法人番号[8].ToString();
            }
        }
        /// <summary>
        /// 給与の支払者の法人番号_10桁目
        /// </summary>
        public string 給与の支払者の法人番号_10桁目
        {
            get
            {
                if (this.法人番号 == null)
                {
                    return null;
                }
                return this.法人番号[9].ToString();
            }
        }
        /// <summary>
        /// 給与の支払者の法人番号_11桁目
        /// </summary>
        public string 給与の支払者の法人番号_11桁目
        {
            get
            {
                if (this.法人番号 == null)
                {
                    return null;
                }
                return this.法人番号[10].ToString();
            }
        }
        /// <summary>
        /// 給与の支払者の法人番号_12桁目
        /// </summary>
        public string 給与の支払者の法人番号_12桁目
        {
            get
            {
                if (this.法人番号 == null)
                {
                    return null;
                }
                return this.法人番号[11].ToString();
            }
        }
        /// <summary>
        /// 給与の支払者の法人番号_13桁目
        /// </summary>
        public string 給与の支払者の法人番号_13桁目
        {
            get
            {
                if (this.法人番号 == null)
                {
                    return null;
                }
                return this.法人番号[12].ToString();
            }
        }

        /// <summary>
        /// 個人番号を出力しない
        /// </summary>
        public new bool IgnoreMynumber
        {
            get
            {
                // The print view model is resolved from the container on every read, so the value
                // follows the print settings current at print time.
                var viewmodel = this._container.Resolve<PrintViewModel>();

                // `new` hides the base member. Callers that hold the base type get the base value,
                // not this one.
                return viewmodel.IgnoreMynumber;
            }
        }
    }
}
