/*
 * Exposes office settings read from one adapter resolved in the constructor, such as the period
 * dates, business type, filing kind, contact details and MyNumber values. Every member first calls
 * ThrowIfDisposed, so use after Dispose is rejected before the adapter is touched. It then reads
 * or writes through Execute. Newer members cast the adapter to its V2 to V5 interfaces, so the
 * resolved adapter must implement the matching interface for those members to work. Enum values
 * are converted to contract types or to int on the way out.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using log4net;
using Obtato.Kaikei.Logger;

using Obtato.Kaikei;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// 事業所設定【業務ロジック】。
    /// </summary>
    /// <remarks>
    /// 事業所設定【業務ロジック】。
    /// </remarks>
    public class JigyoshoSetteiLogic : BaseClasses.DisposableBase, IJigyoshoSetteiLogic
    {
        #region 変数

        /// <summary>
        /// IoCコンテナ。DI用。
        /// </summary>
        private IInstanceContainer container;

        /// <summary>
        /// Adapterクラスのインタフェース。
        /// </summary>
        private BizAdapter.IJigyoshoSetteiAdapter adapter;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 【業務】コンストラクタ。
        /// </summary>
        /// <remarks>
        /// 【業務】コンストラクタ
        /// </remarks>
        /// <param name="container">IoCコンテナ。</param>
        public JigyoshoSetteiLogic(IInstanceContainer container)
            : base(container)
        {
            this.container = container;
            // Only one adapter is resolved, and every property and method shares it. After Dispose
            // it is null, which is why each member checks for disposal first.
            this.adapter = this.container.Resolve<BizAdapter.IJigyoshoSetteiAdapter>();
        }

        #endregion

        #region publicメソッド

        /// <summary>
        /// 事業所設定のBOPを返す
        /// </summary>
        /// <returns>期首日</returns>
        /// <remarks></remarks>
        public DateTime? BOP
        {
            get
            {
                // The disposal check runs outside Execute, so it is not routed through the call
                // wrapper.
                ThrowIfDisposed();
                return Execute<DateTime?>(() => this.adapter.BOP);
            }
        }

        /// <summary>
        /// 事業所設定のEOPを返す
        /// </summary>
        /// <returns>期末日</returns>
        /// <remarks></remarks>
        public DateTime? EOP
        {
            get
            {
                ThrowIfDisposed();
                return Execute<DateTime?>(() => this.adapter.EOP);
            }
        }

        /// <summary>
        /// 事業所設定の業種を返す
        /// </summary>
        /// <returns>業種</returns>
        /// <remarks></remarks>
        public Obtato.Kaikei.Shotoku.Data.KessanshoType Gyoshu
        {
            get
            {
                ThrowIfDisposed();
                // The adapter's business type is converted to the contract's KessanshoType before
                // being returned.
                return Execute<Obtato.Kaikei.Shotoku.Data.KessanshoType>(() => 
                    Shotoku.Models.BizService.CLIConverter.CLIAndContractExtension.CLIToContract(this.adapter.Gyoshu));
            }
        }

        /// <summary>
        /// 事業所設定の業種区分が不動産かを返す
        /// </summary>
        /// <returns>true：不動産業 false：それ以外の業種</returns>
        /// <remarks></remarks>
        public bool IsFudosan
        {
            get
            {
                ThrowIfDisposed();
                return Execute<bool>(() => this.adapter.IsFudosan);
            }
        }

        /// <summary>
        /// 事業所設定の業種区分が不動産兼業かを返す
        /// </summary>
        /// <returns>true：不動産兼業 false：それ以外</returns>
        /// <remarks></remarks>
        public bool IsFudosanKengyo
        {
            get
            {
                ThrowIfDisposed();
                return Execute<bool>(() => this.adapter.IsFudosanKengyo);
            }
        }

        /// <summary>
        /// 事業所設定の業種区分が一般業種かを返す
        /// </summary>
        /// <returns>true：一般業種 false：それ以外</returns>
        /// <remarks></remarks>
        public bool IsIppan
        {
            get
            {
                ThrowIfDisposed();
                return Execute<bool>(() => this.adapter.IsIppan);
            }
        }

        /// <summary>
        /// 事業所設定の業種区分が個人かを返す
        /// </summary>
        /// <returns>true：個人 false：それ以外</returns>
        /// <remarks></remarks>
        public bool IsKojin
        {
            get
            {
                ThrowIfDisposed();
                return Execute<bool>(() => this.adapter.IsKojin);
            }
        }

        /// <summary>
        /// 事業所設定の業種区分が農業かを返す
        /// </summary>
        /// <returns>true：農業 false：それ以外</returns>
        /// <remarks></remarks>
        public bool IsNogyo
        {
            get
            {
                ThrowIfDisposed();
                return Execute<bool>(() => this.adapter.IsNogyo);
            }
        }

        /// <summary>
        /// 事業所設定の会社名を返す
        /// </summary>
        /// <returns>会社名</returns>
        /// <remarks></remarks>
        public string KaishaName
        {
            get
            {
                ThrowIfDisposed();
                return Execute<string>(() => this.adapter.KaishaName);
            }
        }

        /// <summary>
        /// コアの事業所設定.科目体系を返す
        /// </summary>
        /// <returns>コアの科目の種類</returns>
        /// <remarks></remarks>
        public int KamokuTaikei
        {
            get
            {
                ThrowIfDisposed();
                // The adapter's value is cast to int, so callers get its numeric value instead of
                // an enum.
                return Execute<int>(() => (int)this.adapter.KamokuTaikei);
            }
        }

        /// <summary>
        /// 事業所設定.申告種類を返す
        /// </summary>
        /// <returns>申告種類</returns>
        /// <remarks></remarks>
        public Data.ShinkokuKind ShinkokuKind
        {
            get
            {
                ThrowIfDisposed();
                return Execute<Data.ShinkokuKind>(() => 
                    Shotoku.Models.BizService.CLIConverter.CLIAndContractExtension.CLIToContract(this.adapter.ShinkokuKind));
            }
        }

        /// <summary>
        /// 事業所設定.製造原価の使用有無を返す
        /// </summary>
        /// <returns>製造原価を使用する場合にtrue。使用しない場合はfalse。</returns>
        /// <remarks></remarks>
        public bool UseSeizoGenka
        {
            get
            {
                ThrowIfDisposed();
                return Execute<bool>(() => this.adapter.UseSeizoGenka);
            }
        }

        /// <summary>
        /// 事業所設定.住所1を返す
        /// </summary>
        /// <returns>住所1</returns>
        /// <remarks></remarks>
        public string Address1
        {
            get
            {
                ThrowIfDisposed();
                return Execute<string>(() => this.adapter.Address1);
            }
        }

        /// <summary>
        /// 事業所設定.住所2を返す
        /// </summary>
        /// <returns>住所2</returns>
        /// <remarks></remarks>
        public string Address2
        {
            get
            {
                ThrowIfDisposed();
                return Execute<string>(() => this.adapter.Address2);
            }
        }

        /// <summary>
        /// 事業所設定.電話番号1を返す
        /// </summary>
        /// <returns>電話番号1</returns>
        /// <remarks></remarks>
        public string TelNo1
        {
            get
            {
                ThrowIfDisposed();
                return Execute<string>(() => this.adapter.TelNo1);
            }
        }

        /// <summary>
        /// 事業所設定.電話番号2を返す
        /// </summary>
        /// <returns>電話番号2</returns>
        /// <remarks></remarks>
        public string TelNo2
        {
            get
            {
                ThrowIfDisposed();
                return Execute<string>(() => this.adapter.TelNo2);
            }
        }

        /// <summary>
        /// 事業所設定.電話番号3を返す
        /// </summary>
        /// <returns>電話番号3</returns>
        /// <remarks></remarks>
        public string TelNo3
        {
            get
            {
                ThrowIfDisposed();
                return Execute<string>(() => this.adapter.TelNo3);
            }
        }

        /// <summary>
        /// 事業所設定の事業主名称を取得する
        /// </summary>
        /// <returns>事業主名称</returns>
        public string JigyonushiName
        {
            get
            {
                ThrowIfDisposed();
                // The as cast gives null when the adapter does not implement
                // IJigyoshoSetteiAdapter_V2. In that case the member access throws
                // NullReferenceException inside Execute.
                return Execute<string>(() => (this.adapter as BizAdapter.IJigyoshoSetteiAdapter_V2).JigyonushiName);
            }
        }

        /// <summary>
        /// 事業所設定のマイナンバーを取得|設定する(納税者等のもの)
        /// </summary>
        /// <returns>マイナンバー</returns>
        public string MyNumber
        {
            get
            {
                ThrowIfDisposed();
                return Execute<string>(() => (this.adapter as BizAdapter.IJigyoshoSetteiAdapter_V2).MyNumber);
            }
            set
            {
                ThrowIfDisposed();
                // The assignment expression has a string value, so the lambda fits
                // Execute<string>. Its result is discarded.
                Execute<string>(() => (this.adapter as BizAdapter.IJigyoshoSetteiAdapter_V2).MyNumber = value);
            }
        }

        /// <summary>
        /// 事業所設定の配偶者のマイナンバーを取得|設定する(納税者等のもの)
        /// </summary>
        /// <returns>マイナンバー</returns>
        public string MyNumberHaigusha
        {
            get
            {
                ThrowIfDisposed();
                // The spouse's number is read with a category label and index 0. The label string
                // must match what the adapter expects.
                return Execute<string>(() => (this.adapter as BizAdapter.IJigyoshoSetteiAdapter_V2).GetMyNumber("配偶者", 0));
            }
            set
            {
                ThrowIfDisposed();
                // Writes to the same category and index that the getter reads, so a set value is
                // returned by the next get.
                Execute(() => (this.adapter as BizAdapter.IJigyoshoSetteiAdapter_V2).SetMyNumber("配偶者", 0, value));
            }
        }

        /// <summary>
        /// 事業所設定の扶養親族のマイナンバーを取得する(納税者等のもの)
        /// </summary>
        /// <returns>マイナンバー</returns>
        public IEnumerable<string> GetMyNumberFuyoShinzoku()
        {
            ThrowIfDisposed();

            List<string> bangos = new List<string>();
            // IDs 0 through 9 inclusive give a fixed list of ten entries, one per dependent slot,
            // including slots with no number stored.
            for (int id = 0; id <= 9; id++)
            {
                bangos.Add(Execute<string>(() => (this.adapter as BizAdapter.IJigyoshoSetteiAdapter_V2).GetMyNumber("扶養親族", id)));
            }
            return bangos;
        }

        /// <summary>
        /// 事業所設定の扶養親族のマイナンバーを設定する(納税者等のもの)
        /// </summary>
        /// <param name="bangos">マイナンバー</param>
        public void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos)
        {
            ThrowIfDisposed();

            // The ID starts at 0 and goes up by one for each element. For example, three numbers
            // write slots 0, 1 and 2, and no other slot is touched. There is no upper limit on the
            // ID here.
            int id = 0;
            foreach (string bango in bangos)
            {
                // Each element is written through its own Execute call, so the slots are written
                // one at a time in sequence order.
                Execute(() => (this.adapter as BizAdapter.IJigyoshoSetteiAdapter_V2).SetMyNumber("扶養親族", id, bango));
                id++;
            }
        }

        /// <summary>
        /// 事業所設定の事業専従者のマイナンバーを取得する(納税者等のもの)
        /// </summary>
        /// <returns>マイナンバー</returns>
        public IEnumerable<string> GetMyNumberJigyoSenjusha()
        {
            ThrowIfDisposed();

            List<string> bangos = new List<string>();
            // IDs 0 through 5 inclusive give six entries, one per family-employee slot, in slot
            // order.
            for (int id = 0; id <= 5; id++)
            {
                bangos.Add(Execute<string>(() => (this.adapter as BizAdapter.IJigyoshoSetteiAdapter_V2).GetMyNumber("事業専従者", id)));
            }
            return bangos;
        }

        /// <summary>
        /// 事業所設定の事業専従者のマイナンバーを設定する(納税者等のもの)
        /// </summary>
        /// <param name="bangos">マイナンバー</param>
        public void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos)
        {
            ThrowIfDisposed();

            int id = 0;
            // As with dependents, only as many slots are written as the sequence has elements,
            // starting at slot 0.
            foreach (string bango in bangos)
            {
                Execute(() => (this.adapter as BizAdapter.IJigyoshoSetteiAdapter_V2).SetMyNumber("事業専従者", id, bango));
                id++;
            }
        }

        /// <summary>
        /// 課税区分が免税であるかを返す
        /// </summary>
        /// <returns>true：免税である false：免税でない</returns>
        public bool IsMenzei
        {
            get
            {
                ThrowIfDisposed();
                // Requires the adapter to implement IJigyoshoSetteiAdapter_V3. IsKaniKazei below
                // relies on the same cast.
                return Execute<bool>(() => (this.adapter as BizAdapter.IJigyoshoSetteiAdapter_V3).IsMenzei);
            }
        }

        /// <summary>
        /// 課税区分が簡易課税であるかを返す
        /// </summary>
        /// <returns>true：簡易課税である false：簡易課税でない</returns>
        public bool IsKaniKazei
        {
            get
            {
                ThrowIfDisposed();
                return Execute<bool>(() => (this.adapter as BizAdapter.IJigyoshoSetteiAdapter_V3).IsKaniKazei);
            }
        }

        /// <summary>
        /// 電子帳簿保存法が選択されているかを取得する
        /// </summary>
        /// <returns>true：電子帳簿保存法が選択されている false：電子帳簿保存法が選択されていない</returns>
        public bool IsDenshiChoboOn
        {
            get
            {
                ThrowIfDisposed();
                // Requires IJigyoshoSetteiAdapter_V4. The next property requires V5.
                return Execute<bool>(() => (this.adapter as BizAdapter.IJigyoshoSetteiAdapter_V4).IsDenshiChoboOn);
            }
        }

        /// <summary>
        /// 課税期間開始日があるかを取得する
        /// </summary>
        /// <returns>true：課税期間開始日がある false：課税期間開始日がない</returns>
        public bool IsExistKazeiKikanKaishibi
        {
            get
            {
                ThrowIfDisposed();
                return Execute<bool>(() => (this.adapter as BizAdapter.IJigyoshoSetteiAdapter_V5).IsExistKazeiKikanKaishibi);
            }
        }
        #endregion

        #region IDisposable メンバ

        /// <summary>
        /// リソースを解放する。
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // The inherited _disposed flag prevents a second release. After this runs, every
            // member throws through ThrowIfDisposed.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (this.adapter != null)
                    { 
                        this.adapter.Dispose();
                        this.adapter = null;
                    }
                }
                _disposed = true;
            }
        }
        #endregion
    }
}
