namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Obtato.Kaikei.Shotoku.Data;
    using static Obtato.Kaikei.Shotoku.Data.申告設定;
    using Obtato.Kaikei.Shotoku.Models.BizAdapter;
    using Obtato.Kaikei.Shotoku.Models.BizService.BaseClasses;
    using Obtato.Kaikei.Shotoku.Models.BizService.CLIConverter;
    using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
    using Obtato.Kaikei.Shotoku.Models.BizService.Properties;
    using Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil;
    using Obtato.Kaikei.Shotoku.Models.BizService.Wrapper;
    using 青色申告特別控除 = Obtato.Kaikei.Shotoku.Data.申告設定.控除額設定.青色申告特別控除;

    /// <summary>
    /// 申告設定ビジネスロジッククラス
    /// (順序はインターフェースの定義に合わせて)
    /// </summary>
    public class ShinkokuSetteiLogic : DisposableBase, IShinkokuSetteiLogic
    {
        #region 制御データ

        /// <summary>
        /// 電子申告の改正年
        /// </summary>
        private int majorVer;

        /// <summary>
        /// 電子申告の改正月
        /// </summary>
        private int minorVer;

        /// <summary>
        /// 電子申告の年度
        /// </summary>
        public int KaikeiMajorVersion
        {
            get { return this.majorVer; }
            set
            {
                // Stored here for isOver16 and isKaikeiVersionAfter, and also forwarded to the
                // adapter wrapper so that both read the same version.
                this.majorVer = value;
                this.jigyoshoAdapter.KaikeiMajorVersion = value;
            }
        }

        /// <summary>
        /// 電子申告の月
        /// </summary>
        public int KaikeiMinorVersion
        {
            get { return this.minorVer; }
            set
            {
                // Like the major version, kept locally for isKaikeiVersionAfter and also forwarded
                // to the adapter wrapper.
                this.minorVer = value;
                this.jigyoshoAdapter.KaikeiMinorVersion = value;
            }
        }
        #endregion

        #region フィールド

        /// <summary>
        /// コンテナ
        /// </summary>
        private IInstanceContainer container;

        /// <summary>
        /// 事業所設定ラッパー
        /// </summary>
        private IJigyoshoSetteiAdapterWrapper jigyoshoAdapter;

        /// <summary>
        /// 共通出力マネージャ
        /// </summary>
        private IPsKessanShoCommonOutputManager commonOutputMgr;

        /// <summary>
        /// 個人 出力マネージャ
        /// </summary>
        private IPsKessanShoOutputManager outputMgrMain;

        /// <summary>
        /// 不動産 出力マネージャ
        /// </summary>
        private IPsKessanShoOutputManager outputMgrSub;

        /// <summary>
        /// 申告ビジネスロジック
        /// </summary>
        private IShinkokuBLogic shinkoukBLogic;

        /// <summary>
        /// Used only for a general (IsIppan) office, where LoadJigyoshoData reads and 事業所データ保存
        /// writes the membership group name through it rather than through the common manager.
        /// </summary>
        private IKanyuDantaiNameLogic kanyuDantaiNameLogic;
        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクター
        /// </summary>
        public ShinkokuSetteiLogic(IInstanceContainer container)
            : base(container)
        {
            this.container = container;
            // The adapter wrapper has to exist before Initialize runs, because Initialize reads
            // IsKojin, IsFudosanKengyo and ShinkokuKind from it.
            this.jigyoshoAdapter =
                new JigyoshoSetteiAdapterWrapper(
                    this.container.Resolve<IJigyoshoSetteiAdapter>(),
                    this.container.Resolve<IDataCtrlAdapter>());

            this.shinkoukBLogic = this.container.Resolve<IShinkokuBLogic>();
            this.kanyuDantaiNameLogic = this.container.Resolve<IKanyuDantaiNameLogic>();
            // Because Initialize throws for non-individual data, construction itself fails for
            // such data.
            this.Initialize();
        }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// 出力マネージャの集計処理
        /// </summary>
        public void SumUpOutPutMgr()
        {
            // The sub manager is summed only when IsFudosanKengyo holds and IsFudosan does not.
            // saveOutputMgr instead sums the sub manager whenever IsFudosanKengyo holds.
            this.ThrowIfDisposed();
            this.outputMgrMain.SumUp();

            // outputMgrSub is created only when IsFudosanKengyo holds, so this check also keeps
            // the sub call away from an unset manager.
            if (jigyoshoAdapter.IsFudosanKengyo && !this.jigyoshoAdapter.IsFudosan)
            {
                this.outputMgrSub.SumUp();
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            this.ThrowIfDisposed();

            // 個人のみ対応している（この処理が失敗したらＡＰ側の不具合）
            if (!this.jigyoshoAdapter.IsKojin)
            {
                throw new ArgumentOutOfRangeException(ServiceResources.非個人データ);
            }

            // 依存性引き込みで部品取得する
            this.commonOutputMgr =
                new PsKessanShoCommonOutputManagerWrapper(
                    container.Resolve<IBizAdapterDispatcher>().GetCommonoutputMgr(),
                    container.Resolve<IDataCtrlAdapter>(),
                    this.jigyoshoAdapter.adapter);

            // Every manager wraps the same data-control adapter and the wrapper's underlying
            // adapter, so the common and per-office managers share one data source.
            this.outputMgrMain =
                new PsKessanShoOutputManagerWrapper(
                    container.Resolve<IBizAdapterDispatcher>().GetOutputManagerMain(),
                    container.Resolve<IDataCtrlAdapter>(),
                    this.jigyoshoAdapter.adapter);


            // Without IsFudosanKengyo, outputMgrSub is not assigned here, and every later use of
            // it sits behind the same flag.
            if (this.jigyoshoAdapter.IsFudosanKengyo)
            {
                // 不動産兼業では副のみ使用
                this.outputMgrSub =
                    new PsKessanShoOutputManagerWrapper(
                        container.Resolve<IBizAdapterDispatcher>().GetOutputManagerSub(),
                        container.Resolve<IDataCtrlAdapter>(),
                        this.jigyoshoAdapter.adapter);
            }

            // The key comes from GetKojoMaeAmountID: 102 for a final return (確定申告), 105 for any
            // other kind. Index 0 holds the main office and index 1 the sub office.
            this.commonOutputMgr.SetDouble(GetKojoMaeAmountID(), this.outputMgrMain.GetKojoMaeAmount(), 0);
            if (this.jigyoshoAdapter.IsFudosanKengyo)
            {
                this.commonOutputMgr.SetDouble(GetKojoMaeAmountID(), this.outputMgrSub.GetKojoMaeAmount(), 1);
            }

            // This runs last because it reads the deduction choice from the common manager, which
            // has to be built by this point.
            控除額初期化();
        }

        /// <summary>
        /// Writes the default deduction split into the common manager. Nothing is written for a
        /// late return or when the choice is 青色申告特別控除額を編集する.
        /// </summary>
        private void 控除額初期化()
        {
            if (this.jigyoshoAdapter.ShinkokuKind == CommonDef.ShinkokuKind.期限後申告)
            {
                // 期限後申告では無し
                return;
            }

            if (Get控除設定() == 控除額設定.青色申告特別控除.青色申告特別控除額を編集する)
            {
                //控除なしなので何もしない
                return;
            }

            // デフォルトの控除額を返します。
            double main, sub;
            // Both outputs start at 0, and without IsFudosanKengyo sub stays 0. So index 1 below
            // receives 0 even when there is no sub office.
            デフォルト主副控除額取得(out main, out sub, this.Get控除設定());

            // The key follows the filing kind through GetKojoAmountID, 103 for a final return and
            // 106 otherwise.
            int kojoAmountID = GetKojoAmountID();
            this.commonOutputMgr.SetDouble(kojoAmountID, main, 0);
            this.commonOutputMgr.SetDouble(kojoAmountID, sub, 1);
        }

        /// <summary>
        /// Forms a key pair with GetKojoAmountID: 102 and 103 for a final return, 105 and 106 for
        /// every other filing kind.
        /// </summary>
        private int GetKojoMaeAmountID()
        {
            if (this.jigyoshoAdapter.ShinkokuKind == CommonDef.ShinkokuKind.確定申告)
            {
                return 102;
            }
            return 105;
        }

        private 青色申告特別控除 Get控除設定()
        {
            // The choice is stored as a KBN under Common_TokubetsuKojyoFlg. Any value that is not
            // a member of the enum throws ArgumentOutOfRangeException before a cast is attempted.
            var value = this.commonOutputMgr.GetKBN(PsDataIdDef.Common_TokubetsuKojyoFlg);
            if (!Enum.IsDefined(typeof(青色申告特別控除), value))
            {
                throw new ArgumentOutOfRangeException(Resources.特別控除区分矛盾);
            }
            return (青色申告特別控除)value;
        }



        /// <summary>
        /// デフォルトの控除額を主と副に振り分けて取得します。
        /// 副の控除前所得金額を先に充て、残りを主に充てます。
        /// </summary>
        private void デフォルト主副控除額取得(out double main, out double sub, 青色申告特別控除 setting)
        {
            main = 0;
            sub = 0;

            // Getデフォルト控除額 always returns a value, never null, so .Value cannot fail here. Every
            // choice other than the three amount choices yields a total of 0, which makes both
            // outputs 0.
            double totalValue = (double)Getデフォルト控除額(setting).Value;

            // 副事業所のバリデーション
            if (this.jigyoshoAdapter.IsFudosanKengyo)
            {
                sub = ValidateAndSetNumeric(this.outputMgrSub.GetKojoMaeAmount());

                // Capping the sub amount first means the sub office takes its share of the
                // deduction before the main office.
                if (sub > totalValue)
                {
                    sub = totalValue;
                }
                // Whatever the sub office uses is subtracted, so main can only take what remains.
                totalValue -= sub;
            }

            main = ValidateAndSetNumeric(this.outputMgrMain.GetKojoMaeAmount());

            if (main > totalValue)
            {
                main = totalValue;
            }
        }

        private static decimal? Getデフォルト控除額(青色申告特別控除 控除設定)
        {
            if (控除設定 == 青色申告特別控除._65万円の青色申告特別控除を受ける)
            {
                // Each amount is parsed from a resource string with decimal.Parse, which throws if
                // the resource is not a number.
                return decimal.Parse(Resources.特別控除_65万円);
            }

            if (控除設定 == 青色申告特別控除._10万円の青色申告特別控除を受ける)
            {
                return decimal.Parse(Resources.特別控除_10万円);
            }

            if (控除設定 == 青色申告特別控除._55万円の青色申告特別控除を受ける)
            {
                return decimal.Parse(Resources.特別控除_55万円);
            }
            // Covers 青色申告特別控除額を編集する and any other value.
            return 0;
        }

        /// <summary>
        /// 金額が負の値の場合0に設定して返します。
        /// </summary>
        /// <param name="target">対象</param>
        /// <returns>検証結果(0以下は0)</returns>
        private static decimal? ValidateAndSetNumeric(decimal? target)
        {
            // A null target makes this comparison false, so null passes through unchanged, and any
            // non-negative value is returned as is.
            if (target < 0)
            {
                return 0;
            }
            return target;
        }

        /// <summary>
        /// 金額が負の値の場合0に設定して返します。
        /// </summary>
        /// <param name="target">対象</param>
        /// <returns>検証結果(0以下は0)</returns>
        private static double ValidateAndSetNumeric(double target)
        {
            // The double is converted to decimal, clamped, and converted back. A double outside
            // decimal's range makes the cast throw OverflowException.
            return (double)ValidateAndSetNumeric((decimal)target).Value;

        }

        /// <summary>
        /// 申告設定::依頼税理士データを取得します。
        /// </summary>
        /// <returns>
        /// 依頼税理士データ
        /// (不動産兼業であっても、参照するデータは同じ)
        /// </returns>
        public 依頼税理士 LoadZeirishiData()
        {
            this.ThrowIfDisposed();

            // The same common-manager keys are read whether or not the office is IsFudosanKengyo.
            var data = new 依頼税理士();

            // Each Load method fills the classification fields first through 区分設定.
            this.区分設定(data);

            data.事務所所在地1 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address1);
            data.事務所所在地2 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Address2);
            data.氏名 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Name);
            data.電話番号1 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel1);
            data.電話番号2 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel2);
            data.電話番号3 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Zeirishi_Tel3);

            return data;
        }

        private void 区分設定(申告設定Base baseData)
        {
            // 事業種別 starts as 個人事業 and is replaced by the first flag that matches, checked in the
            // order IsIppan, IsNogyo, IsFudosan.
            baseData.不動産兼業か = this.jigyoshoAdapter.IsFudosanKengyo;
            baseData.申告区分 = CLICommonDefConverter.CLIShinkokuKindTo申告区分(this.jigyoshoAdapter.ShinkokuKind);
            baseData.事業種別 = 事業種別.個人事業;
            if (this.jigyoshoAdapter.IsIppan)
            {
                baseData.事業種別 = 事業種別.産業用;
                return;
            }
            if (this.jigyoshoAdapter.IsNogyo)
            {
                baseData.事業種別 = 事業種別.農業用;
                return;
            }
            if (this.jigyoshoAdapter.IsFudosan)
            {
                baseData.事業種別 = 事業種別.不動産の貸付用;
            }
        }


        /// <summary>
        /// 依頼税理士データを保存します。
        /// </summary>
        /// <param name="data">依頼税理士データ</param>
        private void 依頼税理士データ保存(依頼税理士 data)
        {
            // Writes go into the common manager only. In SaveAllCommon they are committed by the
            // later Update call.
            this.ThrowIfDisposed();

            this.commonOutputMgr.SetString(PsDataIdDef.Common_Zeirishi_Address1, data.事務所所在地1);
            this.commonOutputMgr.SetString(PsDataIdDef.Common_Zeirishi_Address2, data.事務所所在地2);
            this.commonOutputMgr.SetString(PsDataIdDef.Common_Zeirishi_Name, data.氏名);
            this.commonOutputMgr.SetString(PsDataIdDef.Common_Zeirishi_Tel1, data.電話番号1);
            this.commonOutputMgr.SetString(PsDataIdDef.Common_Zeirishi_Tel2, data.電話番号2);
            this.commonOutputMgr.SetString(PsDataIdDef.Common_Zeirishi_Tel3, data.電話番号3);
        }
        #region プロパティ

        /// <summary>
        /// <see cref="控除額"/>バックアップ
        /// </summary>
        private decimal? 控除額backUp { get; set; }

        /// <summary>
        /// <see cref="不動産兼業時控除額"/>バックアップ
        /// </summary>
        private decimal? 不動産控除額backUp { get; set; }

        /// <summary>
        /// <see cref="青色申告特別控除"/>バックアップ
        /// </summary>
        private 青色申告特別控除 控除額設定backup { get; set; }

        /// <summary>
        /// <see cref="控除前の所得金額"/>バックアップ
        /// </summary>
        private decimal? 控除前所得額backUp { get; set; }

        /// <summary>
        /// <see cref="不動産兼業時控除前の所得金額"/>バックアップ
        /// </summary>
        private decimal? 不動産控除前所得額backUp { get; set; }
        #endregion




        /// <summary>
        /// 申告設定::控除額データを取得します。
        /// 取得した値はバックアップとして保持します。
        /// </summary>
        /// <returns>控除額データ</returns>
        public 控除額設定 LoadKojoAmountSetting()
        {
            this.ThrowIfDisposed();

            // The backups below are taken from exactly the data returned, so a later teardown
            // restores what the caller was shown.
            var data = this.LoadKojoAmountWithoutRefresh();

            this.控除額backUp = data.控除額;
            this.不動産控除額backUp = data.不動産兼業時控除額;
            this.控除額設定backup = data.青色申告特別控除_65万円の;
            this.控除前所得額backUp = data.控除前の所得金額;
            this.不動産控除前所得額backUp = data.不動産兼業時控除前の所得金額;

            return data;
        }

        /// <summary>
        /// 出力マネージャから直接取得し、バックアップは更新しません
        /// </summary>
        /// <returns></returns>
        public 控除額設定 LoadKojoAmountWithoutRefresh()
        {
            this.ThrowIfDisposed();

            var data = new 控除額設定();

            this.区分設定(data);

            // The choice is read before the amounts so that Get控除額 can pass it along for each
            // office.
            data.青色申告特別控除_65万円の = this.Get控除設定();

            // The keys follow the filing kind: 102 and 103 for a final return, 105 and 106
            // otherwise.
            this.Get控除額(data, this.GetKojoMaeAmountID(), this.GetKojoAmountID());
            return data;

        }

        /// <summary>
        /// Returns the deduction-amount key, paired with GetKojoMaeAmountID: 103 for a final return
        /// and 106 for every other filing kind.
        /// </summary>
        private int GetKojoAmountID()
        {
            if (this.jigyoshoAdapter.ShinkokuKind == CommonDef.ShinkokuKind.確定申告)
            {
                return 103;
            }
            return 106;
        }

        /// <summary>
        /// 出力マネージャから控除額設定を取得します。
        /// </summary>
        /// <param name="data">申告設定::控除額設定のデータ</param>
        private void Get控除額(控除額設定 data, int 控除前所得金額ID, int 控除額ID)
        {
            // The stored double is cast to decimal?, so a null from the manager stays null.
            data.控除前の所得金額 = (decimal?)this.commonOutputMgr.GetDouble(控除前所得金額ID, 0);

            data.控除額 = this.Get控除額詳細(控除額ID, 0, data.青色申告特別控除_65万円の);

            // The sub-office values are read for any IsFudosanKengyo office. 控除額データ保存詳細 writes
            // them back only when IsFudosan does not also hold.
            if (this.jigyoshoAdapter.IsFudosanKengyo)
            {
                data.不動産兼業時控除前の所得金額 = (decimal?)this.commonOutputMgr.GetDouble(控除前所得金額ID, 1);
                data.不動産兼業時控除額 = this.Get控除額詳細(控除額ID, 1, data.青色申告特別控除_65万円の);
            }
        }

        private decimal? Get控除額詳細(int 控除額ID, int 主副区分, 青色申告特別控除 控除設定)
        {
            // Reads the stored amount at the given key and index (0 main, 1 sub) and returns it as
            // is.
            return (decimal?)this.commonOutputMgr.GetDouble(控除額ID, 主副区分);
        }

        /// <summary>
        /// 申告設定::控除額設定データを保存します。
        /// </summary>
        /// <param name="控除額設定">申告設定::控除額設定</param>
        public void SaveKojoAmouontData(控除額設定 控除額設定)
        {
            this.ThrowIfDisposed();
            // This writes only to the common manager. The output managers are updated separately
            // by saveOutputMgr.
            this.控除額データ保存詳細(控除額設定, this.GetKojoMaeAmountID(), this.GetKojoAmountID());
        }

        /// <summary>
        /// 利子控除額設定の変更を巻き戻します。
        /// </summary>
        public void TeardownKojoAmountSettingChange()
        {
            // Writes the values from the last LoadKojoAmountSetting back into both the common
            // manager and the output managers, undoing any change made through
            // ChangeAoiroTokubetuKojoSetting or SaveKojoAmouontData.
            this.ThrowIfDisposed();

            var recovered = new 控除額設定()
            {
                控除前の所得金額 = this.控除前所得額backUp, // ここをNULLにすると、ダウングレードした時に前の処理で保持したデータをNULLで上書きしてしまう
                控除額 = this.控除額backUp,
                青色申告特別控除_65万円の = this.控除額設定backup,
                不動産兼業時控除額 = this.不動産控除額backUp,
                不動産兼業時控除前の所得金額 = this.不動産控除前所得額backUp,
            };
            this.控除額データ保存詳細(recovered, this.GetKojoMaeAmountID(), this.GetKojoAmountID());
            // saveOutputMgr also re-sums the output managers, so totals derived from the restored
            // amounts are recomputed.
            this.saveOutputMgr(recovered);
        }

        /// <summary>
        /// 控除額設定のAoiroTokubetuKojo変更時に設定値
        /// </summary>
        /// <param name="控除額設定"></param>
        public void ChangeAoiroTokubetuKojoSetting(控除額設定 控除額設定)
        {
            // Unlike 控除額初期化, the late-return check here uses the 申告区分 carried by the data, not the
            // adapter's filing kind.
            this.ThrowIfDisposed();

            if (控除額設定.青色申告特別控除_65万円の != 青色申告特別控除.青色申告特別控除額を編集する && 控除額設定.申告区分 != 申告区分.期限後申告)
            {
                double main, sub;
                // The recomputed split replaces both amounts on the caller's object, so the caller
                // sees the new defaults after the call.
                デフォルト主副控除額取得(out main, out sub, 控除額設定.青色申告特別控除_65万円の);
                控除額設定.控除額 = (decimal)main;
                控除額設定.不動産兼業時控除額 = (decimal)sub;
            }

            this.控除額データ保存詳細(控除額設定, this.GetKojoMaeAmountID(), this.GetKojoAmountID()); // 画面に再表示させるのはアプリ側
        }

        /// <summary>
        /// 控除額設定を保存します。
        /// </summary>
        /// <param name="控除額設定">申告設定::控除額設定内データ</param>
        private void 控除額データ保存詳細(控除額設定 控除額設定, int 控除前所得金額ID, int 控除額ID)
        {

            // Only the three amount choices and the edit choice pass. Any other value throws
            // before anything is written.
            switch (控除額設定.青色申告特別控除_65万円の)
            {
                case 青色申告特別控除._10万円の青色申告特別控除を受ける:
                case 青色申告特別控除._65万円の青色申告特別控除を受ける:
                case 青色申告特別控除._55万円の青色申告特別控除を受ける:
                    break;

                // 控除なし区分
                case 青色申告特別控除.青色申告特別控除額を編集する:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(Resources.特別控除区分矛盾);

            }

            // 共通出力マネージャのデータ
            this.commonOutputMgr.SetDouble(控除前所得金額ID, 控除額設定.控除前の所得金額 == null ? null : (double?)控除額設定.控除前の所得金額, 0);
            // A null deduction is stored as 0, while a null pre-deduction income on the line above
            // is stored as null.
            this.commonOutputMgr.SetDouble(控除額ID, (double?)(控除額設定.控除額 ?? 0m), 0);

            // The sub-office index is written only for a combined office that is not itself
            // IsFudosan.
            if (this.jigyoshoAdapter.IsFudosanKengyo && !this.jigyoshoAdapter.IsFudosan)
            {
                this.commonOutputMgr.SetDouble(控除前所得金額ID, 控除額設定.不動産兼業時控除前の所得金額 == null ? null : (double?)控除額設定.不動産兼業時控除前の所得金額, 1);
                this.commonOutputMgr.SetDouble(控除額ID, (double?)(控除額設定.不動産兼業時控除額 ?? 0m), 1);
            }

            // The choice is stored last, as the enum's integer value under the key Get控除設定 reads.
            this.commonOutputMgr.SetKBN(PsDataIdDef.Common_TokubetsuKojyoFlg,
                                        (int)控除額設定.青色申告特別控除_65万円の);
        }

        /// <summary>
        /// 出力マネージャに保存する
        /// </summary>
        /// <param name="控除額設定"></param>
        public void saveOutputMgr(控除額設定 控除額設定)
        {
            // Both keys stay 0 unless the final-return, non-IsFudosan branch below picks a key
            // pair.
            int 不動産所得金額ID = 0;
            int 特別控除適用ID = 0;
            // The main manager receives both the main and the sub deduction. A null decimal
            // becomes a null double.
            this.outputMgrMain.SetKojoAmount(
                (double?)控除額設定.控除額,
                (double?)控除額設定.不動産兼業時控除額);


            if (this.jigyoshoAdapter.IsFudosanKengyo)
            {
                // The sub manager receives the sub deduction as its own, with 0 as its second
                // amount.
                this.outputMgrSub.SetKojoAmount((double?)控除額設定.不動産兼業時控除額, 0);
            }

            // The keys for the real-estate income and the special-deduction choice are set only for
            // a final return by a non-real-estate office, with one key pair for general business and
            // another for agriculture.
            if (this.jigyoshoAdapter.ShinkokuKind == CommonDef.ShinkokuKind.確定申告 &&
                !this.jigyoshoAdapter.IsFudosan)
            {
                if (this.jigyoshoAdapter.IsIppan)
                {
                    特別控除適用ID = PsDataIdDef.B_Ippan_UseSPKojo;
                    不動産所得金額ID = PsDataIdDef.B_Ippan_Kojo_01;
                }
                else if (this.jigyoshoAdapter.IsNogyo)
                {
                    特別控除適用ID = PsDataIdDef.B_Nogyo_UseSPKojo;
                    不動産所得金額ID = PsDataIdDef.B_Nogyo_Kojo_01;
                }



                // If IsFudosanKengyo holds but the office is neither general nor agriculture,
                // 不動産所得金額ID stays 0 and the value goes to key 0.
                if (this.jigyoshoAdapter.IsFudosanKengyo)
                {
                    // The sub office's B_Fudosan_Soneki_Amount_21 is read from the sub manager,
                    // and a missing value is treated as 0.
                    double? s値 = (this.outputMgrSub.GetDouble(PsDataIdDef.B_Fudosan_Soneki_Amount_21));
                    if (s値 == null) s値 = 0.0;
                    outputMgrMain.SetDouble(不動産所得金額ID, s値);

                }

                // The flag is true only for the 65 choice. The 10 and 55 choices and the edit
                // choice store false.
                this.outputMgrMain.SetBoolean(
                    特別控除適用ID,
                    控除額設定.青色申告特別控除_65万円の == 青色申告特別控除._65万円の青色申告特別控除を受ける);
            }

            
            // Summing comes after all values are set, so totals reflect the amounts written above.
            this.outputMgrMain.SumUp();
            if (this.jigyoshoAdapter.IsFudosanKengyo)
            {
                this.outputMgrSub.SumUp();
            }
        }

        /// <summary>
        /// 申告設定::事業主データを取得します。
        /// </summary>
        /// <returns>事業主データ</returns>
        public 事業主 LoadJigyoshuData()
        {
            this.ThrowIfDisposed();

            // When the major version is 23 or above, the data is loaded into a 事業主_V3_0. Otherwise
            // a plain 事業主 is used, and the same loader fills either one.
            return this.isOver16 ? this.LoadJigyoshuData(new 事業主_V3_0()) : this.LoadJigyoshuData(new 事業主());
        }

        private 事業主 LoadJigyoshuData(事業主 data)
        {

            this.区分設定(data);

            data.フリガナ = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Furigana);
            data.氏名 = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Name);
            data.住所1 = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Address1);
            data.住所2 = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Address2);
            // The occupation is read from the office's industry-name key only for an IsFudosan
            // office. Every other office gets an empty string.
            if (this.jigyoshoAdapter.IsFudosan)
            {
                data.職業 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_GyoshuName);
            }
            else
            {
                data.職業 = string.Empty;
            }
            data.電話番号1 = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel1);
            data.電話番号2 = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel2);
            data.電話番号3 = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Tel3);
            data.番号 = this.commonOutputMgr.GetString(PsDataIdDef.Common_JigyoNushi_Bango);

            // The three mobile numbers come from the display settings held by the shinkoku logic,
            // not from the common manager.
            var display = this.LoadDisplaySetting();
            data.携帯電話番号1 = ValidateAndGetString(display.携帯電話番号1);
            data.携帯電話番号2 = ValidateAndGetString(display.携帯電話番号2);
            data.携帯電話番号3 = ValidateAndGetString(display.携帯電話番号3);

            return data;
        }

        private static string ValidateAndGetString(string value)
        {
            // Turns null into an empty string, so the mobile-number fields are never null.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            else
            {
                return value;
            }
        }




        /// <summary>
        /// 申告設定::表示設定データを取得します。
        /// </summary>
        /// <returns>表示設定</returns>
        public 表示設定 LoadDisplaySetting()
        {
            this.ThrowIfDisposed();
            // Delegates to the shinkoku logic, which holds the display settings.
            return this.shinkoukBLogic.LoadDisplaySetting();
        }

        /// <summary>
        /// 会計のメジャーバージョンが23以上かどうか取得します。
        /// </summary>
        private bool isOver16 { get { return this.KaikeiMajorVersion >= 23; } }

        /// <summary>
        /// 会計データから 申告設定::事業主データを取得します。
        /// </summary>
        /// <param name="data">元データ</param>
        /// <returns>取得結果</returns>
        public 事業主 ImportJigyoshuData(事業主 data)
        {
            // Each field is replaced by the adapter's value only when that value is non-empty. For
            // example, an empty TelNo2 keeps the caller's 電話番号2. The caller's object is changed
            // and returned.
            this.ThrowIfDisposed();

            // The owner's name is imported only when the e-filing version is 2 or above.
            if (this.Version >= 2)
            {
                data.氏名 = string.IsNullOrEmpty(this.jigyoshoAdapter.JigyonushiName)
                          ? data.氏名
                          : this.jigyoshoAdapter.JigyonushiName;
            }
            data.住所1 = string.IsNullOrEmpty(this.jigyoshoAdapter.Address1)
                       ? data.住所1
                       : this.jigyoshoAdapter.Address1;
            data.住所2 = string.IsNullOrEmpty(this.jigyoshoAdapter.Address2)
                       ? data.住所2
                       : this.jigyoshoAdapter.Address2;
            data.電話番号1 = string.IsNullOrEmpty(this.jigyoshoAdapter.TelNo1)
                         ? data.電話番号1
                         : this.jigyoshoAdapter.TelNo1;
            data.電話番号2 = string.IsNullOrEmpty(this.jigyoshoAdapter.TelNo2)
                         ? data.電話番号2
                         : this.jigyoshoAdapter.TelNo2;
            data.電話番号3 = string.IsNullOrEmpty(this.jigyoshoAdapter.TelNo3)
                         ? data.電話番号3
                         : this.jigyoshoAdapter.TelNo3;

            return data;
        }

        /// <summary>
        /// 申告設定::事業主データを保存します。
        /// </summary>
        /// <param name="data">事業主データ</param>
        private void 事業主データ保存(事業主 data)
        {
            // The mobile numbers are not written here. SaveAllCommon copies them into the display
            // settings instead.
            this.ThrowIfDisposed();

            this.commonOutputMgr.SetString(PsDataIdDef.Common_JigyoNushi_Furigana, data.フリガナ);
            this.commonOutputMgr.SetString(PsDataIdDef.Common_JigyoNushi_Name, data.氏名);
            this.commonOutputMgr.SetString(PsDataIdDef.Common_JigyoNushi_Address1, data.住所1);
            this.commonOutputMgr.SetString(PsDataIdDef.Common_JigyoNushi_Address2, data.住所2);
            this.commonOutputMgr.SetString(PsDataIdDef.Common_JigyoNushi_Tel1, data.電話番号1);
            this.commonOutputMgr.SetString(PsDataIdDef.Common_JigyoNushi_Tel2, data.電話番号2);
            this.commonOutputMgr.SetString(PsDataIdDef.Common_JigyoNushi_Tel3, data.電話番号3);
            this.commonOutputMgr.SetString(PsDataIdDef.Common_JigyoNushi_Bango, data.番号);
            // Mirrors the load: the occupation is stored under the industry-name key only for an
            // IsFudosan office.
            if (this.jigyoshoAdapter.IsFudosan)
            {
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_GyoshuName, data.職業);
            }
        }

        //事業所データ

        /// <summary>
        /// 申告設定::事業所情報データを取得します。
        /// </summary>
        /// <returns>
        /// 事業所データ
        /// (主副共通)
        /// </returns>
        public 事業所情報 LoadJigyoshoData()
        {
            // The office kind is checked in the order IsFudosan, IsNogyo, IsIppan, and the first
            // match decides which fields are filled.
            this.ThrowIfDisposed();

            var data = new 事業所情報();
            this.区分設定(data);

            if (this.jigyoshoAdapter.IsFudosan)
            {
                data.屋号 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Yago);
                data.住所1 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Address1);
                data.住所2 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Address2);

                return data;
            }
            if (this.jigyoshoAdapter.IsNogyo)
            {
                // For an agricultural office the farm name shares the Common_Jigyosho_Yago key
                // with the trade name of the other kinds.
                data.農園名 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Yago);
                data.業種 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_GyoshuName);
                data.住所1 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Address1);
                data.住所2 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Address2);

                return data;
            }
            if (this.jigyoshoAdapter.IsIppan)
            {
                data.屋号 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Yago);
                // The membership group name comes from kanyuDantaiNameLogic, not from the common
                // manager.
                data.加入団体名 = kanyuDantaiNameLogic.LoadKanyuDantaiName();
                data.住所1 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Address1);
                data.住所2 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Address2);
                data.電話番号1 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Tel1);
                data.電話番号2 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Tel2);
                data.電話番号3 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_Tel3);
                data.業種 = this.commonOutputMgr.GetString(PsDataIdDef.Common_Jigyosho_GyoshuName);

                return data;
            }
            // Any office that matches none of the three kinds makes loading throw.
            throw new ArgumentOutOfRangeException(Resources.起動区分矛盾);
        }

        /// <summary>
        /// 事業所情報を会計から取得します。
        /// </summary>
        /// <param name="data">事業所情報</param>
        /// <returns>事業所情報</returns>
        public 事業所情報 ImportJigyoshoData(事業所情報 data)
        {
            this.ThrowIfDisposed();

            // The name comes from KaishaName into 農園名 or 屋号 depending on the kind, and phone
            // numbers are imported only for a general office. As in ImportJigyoshuData, empty
            // source values keep the caller's data.
            if (this.jigyoshoAdapter.IsNogyo)
            {
                data.農園名 = string.IsNullOrEmpty(this.jigyoshoAdapter.KaishaName)
                           ? data.農園名
                           : this.jigyoshoAdapter.KaishaName;
            }
            else if (this.jigyoshoAdapter.IsIppan)
            {
                data.屋号 = string.IsNullOrEmpty(this.jigyoshoAdapter.KaishaName)
                          ? data.屋号
                          : this.jigyoshoAdapter.KaishaName;
                data.電話番号1 = string.IsNullOrEmpty(this.jigyoshoAdapter.TelNo1)
                             ? data.電話番号1
                             : this.jigyoshoAdapter.TelNo1;
                data.電話番号2 = string.IsNullOrEmpty(this.jigyoshoAdapter.TelNo2)
                             ? data.電話番号2
                             : this.jigyoshoAdapter.TelNo2;
                data.電話番号3 = string.IsNullOrEmpty(this.jigyoshoAdapter.TelNo3)
                             ? data.電話番号3
                             : this.jigyoshoAdapter.TelNo3;
            }
            else if (this.jigyoshoAdapter.IsFudosan)
            {
                data.屋号 = string.IsNullOrEmpty(this.jigyoshoAdapter.KaishaName)
                          ? data.屋号
                          : this.jigyoshoAdapter.KaishaName;

            }

            // The addresses are imported for every office kind, including one that matches none of
            // the branches above.
            data.住所1 = string.IsNullOrEmpty(this.jigyoshoAdapter.Address1)
                       ? data.住所1
                       : this.jigyoshoAdapter.Address1;
            data.住所2 = string.IsNullOrEmpty(this.jigyoshoAdapter.Address2)
                       ? data.住所2
                       : this.jigyoshoAdapter.Address2;

            return data;
        }

        /// <summary>
        /// 事業所データを保存します。
        /// </summary>
        /// <param name="data">事業所</param>
        private void 事業所データ保存(事業所情報 data)
        {
            this.ThrowIfDisposed();

            // Writes mirror LoadJigyoshoData for each kind. When no kind matches, nothing is
            // written and no exception is thrown.
            if (this.jigyoshoAdapter.IsNogyo)
            {
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_Yago, data.農園名);
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_GyoshuName, data.業種);
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_Address1, data.住所1);
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_Address2, data.住所2);
            }
            else if (this.jigyoshoAdapter.IsIppan)
            {
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_Yago, data.屋号);
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_GyoshuName, data.業種);
                // The membership group name is saved through its own logic object, outside the
                // common manager's Update.
                this.kanyuDantaiNameLogic.SaveKanyuDantaiName(data.加入団体名);
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_Address1, data.住所1);
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_Address2, data.住所2);
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_Tel1, data.電話番号1);
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_Tel2, data.電話番号2);
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_Tel3, data.電話番号3);
            }
            else if (this.jigyoshoAdapter.IsFudosan)
            {
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_Yago, data.屋号);
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_Address1, data.住所1);
                this.commonOutputMgr.SetString(PsDataIdDef.Common_Jigyosho_Address2, data.住所2);
            }
        }

        /// <summary>
        /// ファイル出力使用の場合のSave
        /// </summary>
        /// <param name="事業主"></param>
        /// <param name="依頼税理士"></param>
        /// <param name="事業所情報"></param>
        /// <param name="表示設定"></param>
        /// <param name="控除額設定"></param>
        /// <returns></returns>
        public bool SaveAll(事業主 事業主, 依頼税理士 依頼税理士, 事業所情報 事業所情報, 表示設定 表示設定, 控除額設定 控除額設定, 帳票選択 帳票選択)
        {
            // The form choice is saved only if saving the display settings returned true.
            Func<bool> action = () =>
            {
                var result = this.表示設定データ保存(表示設定);
                if (result)
                {
                    result = this.SaveChohyoSetting(帳票選択);
                }
                return result;
            };
            return SaveAllCommon(事業主, 依頼税理士, 事業所情報, 表示設定, 控除額設定, action);
        }

        /// <summary>
        /// 画面表示及びファイル出力つかわない場合のSave
        /// </summary>
        /// <param name="事業主"></param>
        /// <param name="依頼税理士"></param>
        /// <param name="事業所情報"></param>
        /// <param name="表示設定"></param>
        /// <param name="控除額設定"></param>
        /// <returns></returns>
        public bool SaveAll(事業主 事業主, 依頼税理士 依頼税理士, 事業所情報 事業所情報, 表示設定 表示設定, 控除額設定 控除額設定)
        {
            // This overload saves the display settings and nothing else after the common update.
            Func<bool> action = () =>
            {
                return this.表示設定データ保存(表示設定);
            };
            return SaveAllCommon(事業主, 依頼税理士, 事業所情報, 表示設定, 控除額設定, action);
        }


        /// <summary>
        /// SaveAllの共通処理
        /// </summary>
        /// <param name="事業主"></param>
        /// <param name="依頼税理士"></param>
        /// <param name="事業所情報"></param>
        /// <param name="表示設定"></param>
        /// <param name="控除額設定"></param>
        /// <param name="saveShinkokuBLogicFunc">個別の処理</param>
        /// <returns></returns>
        private bool SaveAllCommon(
            事業主 事業主,
            依頼税理士 依頼税理士,
            事業所情報 事業所情報,
            表示設定 表示設定,
            控除額設定 控除額設定,
            Func<bool> saveShinkokuBLogicFunc)
        {
            this.ThrowIfDisposed();

            // The order matters: all sections are written into the common manager, the output
            // managers are updated and summed, and only then is the common manager committed with
            // Update.
            this.事業主データ保存(事業主);
            this.依頼税理士データ保存(依頼税理士);
            this.事業所データ保存(事業所情報);
            this.SaveKojoAmouontData(控除額設定);
            this.saveOutputMgr(控除額設定);
            var result = this.commonOutputMgr.Update();
            // If Update returns false, the display settings and the extra save are skipped and
            // false is returned.
            if (result)
            {
                // The mobile numbers entered on the owner data are copied into the caller's
                // display settings, because that is where LoadJigyoshuData reads them.
                表示設定.携帯電話番号1 = 事業主.携帯電話番号1;
                表示設定.携帯電話番号2 = 事業主.携帯電話番号2;
                表示設定.携帯電話番号3 = 事業主.携帯電話番号3;
                result = saveShinkokuBLogicFunc();
            }
            return result;
        }





        /// <summary>
        /// 表示設定データを保存します。
        /// </summary>
        /// <param name="data">表示設定</param>
        /// <returns>処理結果</returns>
        private bool 表示設定データ保存(表示設定 data)
        {
            this.ThrowIfDisposed();

            // Delegates to the shinkoku logic and returns its result unchanged.
            return this.shinkoukBLogic.SaveDisplaySetting(data);

        }

        /// <summary>
        /// 帳票選択データを取得します
        /// </summary>
        /// <returns>帳票選択データ</returns>
        public 帳票選択 LoadChohyoSetting()
        {
            this.ThrowIfDisposed();
            // Delegates to the shinkoku logic.
            return this.shinkoukBLogic.LoadChohyoSetting();
        }

        /// <summary>
        /// 帳票選択データを保存します。
        /// </summary>
        /// <param name="data">帳票選択データ</param>
        /// <returns>帳票選択データ</returns>
        private bool SaveChohyoSetting(帳票選択 data)
        {
            this.ThrowIfDisposed();

            // Called only from the SaveAll overload that takes a 帳票選択, and only after the display
            // settings were saved.
            return this.shinkoukBLogic.SaveChohyoSetting(data);
        }

        /// <summary>
        /// ナビゲーションパネルの設定を取得する
        /// </summary>
        /// <returns>ナビゲーションパネルの設定</returns>
        public 操作ナビ LoadNavi()
        {
            this.ThrowIfDisposed();

            // Delegates to the shinkoku logic.
            return this.shinkoukBLogic.LoadNavi();
        }

        /// <summary>
        /// ナビゲーションパネルの設定を保存する
        /// </summary>
        public void SaveNavi(操作ナビ data)
        {
            this.ThrowIfDisposed();
            // Delegates to the shinkoku logic without checking a result.
            shinkoukBLogic.SaveNavi(data);
        }

        #endregion

        /// <summary>
        /// 派生クラスでのリソースの解放を行います。
        /// </summary>
        /// <param name="disposing">明示的に解放する場合は true。</param>
        protected override void Dispose(bool disposing)
        {
            // Each owned object is disposed once and its field set to null. The container and
            // kanyuDantaiNameLogic are not disposed here.
            if (!_disposed)
            {
                if (disposing)
                {
                    if (this.commonOutputMgr != null)
                    {
                        this.commonOutputMgr.Dispose();
                        this.commonOutputMgr = null;
                    }

                    if (this.jigyoshoAdapter != null)
                    {
                        this.jigyoshoAdapter.Dispose();
                        this.jigyoshoAdapter = null;
                    }

                    if (this.outputMgrMain != null)
                    {
                        this.outputMgrMain.Dispose();
                        this.outputMgrMain = null;
                    }

                    if (this.outputMgrSub != null)
                    {
                        this.outputMgrSub.Dispose();
                        this.outputMgrSub = null;
                    }
                    if (this.shinkoukBLogic != null)
                    {
                        this.shinkoukBLogic.Dispose();
                        this.shinkoukBLogic = null;
                    }
                }
                // The flag is set even when disposing is false, so later calls guarded by
                // ThrowIfDisposed fail either way.
                _disposed = true;
            }
        }

        /// <summary>
        /// 電子申告バージョン
        /// </summary>
        public int Version
        {
            // Read by ImportJigyoshuData, where a value of 2 or above also enables importing the
            // owner's name.
            get;
            set;
        }


        public string GetMyNumber()
        {
            ThrowIfDisposed();
            // Unlike the spouse and dependant variants, this is passed through without a version
            // check.
            return this.jigyoshoAdapter.MyNumber;
        }

        public void SetMyNumber(string bango)
        {
            ThrowIfDisposed();
            this.jigyoshoAdapter.MyNumber = bango;
        }

        public string GetMyNumberHaigusha()
        {
            ThrowIfDisposed();
            // The spouse number is read only from accounting version 23.1 on. Older versions get
            // an empty string.
            if (this.isKaikeiMyNumber)
            {
                return this.jigyoshoAdapter.MyNumberHaigusha;
            }
            return string.Empty;

        }

        public void SetMyNumberHaigusha(string bango)
        {
            ThrowIfDisposed();
            if (this.isKaikeiMyNumber)
            {
                // On versions before 23.1 the value is silently ignored.
                this.jigyoshoAdapter.MyNumberHaigusha = bango;
            }
        }

        public IEnumerable<string> GetMyNumberFuyoShinzoku()
        {
            ThrowIfDisposed();
            if (this.isKaikeiMyNumber)
            {
                return this.jigyoshoAdapter.GetMyNumberFuyoShinzoku();
            }
            var result = new List<string>();
            // The bound is inclusive, so the fallback is ten empty strings (indexes 0 through 9).
            for (var i = 0; i <= 9; i++)// 0-9
            {
                result.Add("");
            }
            return result;
        }

        public void SetMyNumberFuyoShinzoku(IEnumerable<string> bangos)
        {
            ThrowIfDisposed();
            if (this.isKaikeiMyNumber)
            {
                // On versions before 23.1 the list is silently ignored.
                this.jigyoshoAdapter.SetMyNumberFuyoShinzoku(bangos);
            }
        }

        public IEnumerable<string> GetMyNumberJigyoSenjusha()
        {
            ThrowIfDisposed();
            if (this.isKaikeiMyNumber)
            {
                return this.jigyoshoAdapter.GetMyNumberJigyoSenjusha();
            }

            var result = new List<string>();
            // The bound is inclusive, so the fallback is six empty strings (indexes 0 through 5).
            for (var i = 0; i <= 5; i++)
            {
                result.Add("");
            }
            return result;
        }

        public void SetMyNumberJigyoSenjusha(IEnumerable<string> bangos)
        {
            ThrowIfDisposed();
            if (this.isKaikeiMyNumber)
            {
                this.jigyoshoAdapter.SetMyNumberJigyoSenjusha(bangos);
            }
        }

        public void SetMyNumberOutputStatus(bool hasOutput)
        {
            ThrowIfDisposed();
            // The output status is passed on only from accounting version 26.1 on.
            if (this.isKaikeiUchiwakeShoryaku)
            {
                this.jigyoshoAdapter.SetMyNumberOutputStatus(hasOutput);
            }
        }

        public void SetNozeichiShubetsu(申告書BPage1納税地種別? value)
        {
            // Only presence is stored: any value writes 1 and null writes 0, so which
            // 申告書BPage1納税地種別 value was given is not kept.
            this.commonOutputMgr.SetKBN(PsDataIdDef.Common_NozeichiShubetsu, (value.HasValue) ? 1 : 0);
        }

        public string GetKojinBango(string category, int index)
        {
            ThrowIfDisposed();
            if (this.isKaikeiMyNumber)
            {
                // Gated like the other individual-number accessors, with an empty string before
                // 23.1.
                return this.jigyoshoAdapter.GetKojinBango(category, index);
            }
            return string.Empty;
        }

        public void SetKojinBango(string category, int index, string value)
        {
            ThrowIfDisposed();
            if (this.isKaikeiMyNumber)
            {
                // On versions before 23.1 the value is silently ignored.
                this.jigyoshoAdapter.SetKojinBango(category, index, value);
            }
        }

        private bool isKaikeiMyNumber
        {
            // True from accounting version 23.1 on.
            get { return this.isKaikeiVersionAfter(23, 1); }
        }

        private bool isKaikeiUchiwakeShoryaku
        {
            // True from accounting version 26.1 on.
            get { return this.isKaikeiVersionAfter(26, 1); }
        }

        /// <summary>
        /// The parameters shadow the majorVer and minorVer fields, so inside this method those
        /// names mean the required version. The current version is read through the properties.
        /// </summary>
        private bool isKaikeiVersionAfter(int majorVer, int minorVer)
        {
            // Returns true when the current version is at or after the required one. With a
            // required 23.1: current 23.0 gives false, current 23.1 gives true, and current 24.0
            // gives true whatever the minor version.
            return ((majorVer < this.KaikeiMajorVersion)
                 || (majorVer == this.KaikeiMajorVersion) && (minorVer <= this.KaikeiMinorVersion));
        }
    }
}
