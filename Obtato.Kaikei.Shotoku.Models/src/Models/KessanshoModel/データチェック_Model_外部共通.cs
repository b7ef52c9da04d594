/*
 * Runs checks on accounting data through kaikeiDataCheckAdapter and records each result in a
 * notice dictionary keyed by お知らせメッセージID: a failed check sets an entry, and a passed check removes
 * it. When 決算書か is true, each check uses its own ID (A001–A008, A013, B201). When it is false,
 * every check except 普通償却費のチェック records a flag of 確定B共通エラー項目 in one shared A101 entry, and that
 * entry stays until all of its flags are cleared. Each public check runs its private overload
 * against the inherited お知らせメッセージ一覧, and each overload calls ThrowIfDisposed first. The public
 * constructor rejects data whose IsKojin is false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Xps;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Properties;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    /// <summary>
    /// データチェックモデル（決算書・外部共通）
    /// </summary>
    public class データチェック_Model_外部共通 : DataCheckBase, Iデータチェック_Model_外部共通
    {
        /// <summary>
        /// クラス格納の科目一覧
        /// </summary>
        private IDictionary<int, int> 繰戻額区分一覧
        {
            // These three dictionaries are filled only by SetUpKamokuDictionary, during 科目区分のチェック
            // in 決算書 mode; FilterErrItemIdArray matches against their values only, never their
            // keys.
            get;
            set;
        }
        /// <summary>
        /// クラス格納の科目一覧
        /// </summary>
        private IDictionary<int, int> 繰入額区分一覧
        {
            get;
            set;
        }
        /// <summary>
        /// クラス格納の科目一覧
        /// </summary>
        private IDictionary<int, int> 専従給与一覧
        {
            get;
            set;
        }

        /// <summary>
        /// 会計データCheckerAdapterのWrapper
        /// </summary>
        protected IKaikeiDataCheckAdapterWrapper kaikeiDataCheckAdapter;

        /// <summary>
        /// 仕訳データの更新有無
        /// </summary>
        public bool データ更新が発生したか
        {
            get
            {
                // Asks the adapter each time; nothing is cached here.
                ThrowIfDisposed();
                return kaikeiDataCheckAdapter.IsDataChanged();
            }
        }

        /// <summary>
        /// Chooses which message IDs the checks write. The public constructor leaves it false, so
        /// callers must set it before running the checks to get the per-check 決算書 IDs.
        /// </summary>
        public bool 決算書か
        {
            get;
            set;
        }

        /// <summary>
        /// データチェック_Model_外部共通
        /// </summary>
        /// <param name="container"></param>
        public データチェック_Model_外部共通(KessanshoAdapterContainer container)
        {
            Container = container;
            // Container and the adapter are assigned before the IsKojin check, which throws
            // ArgumentOutOfRangeException with the 非個人データ message.
            kaikeiDataCheckAdapter = new KaikeiDataCheckAdapterWrapper();

            if (!Container.JigyoshoAdp.IsKojin)
            {
                throw new ArgumentOutOfRangeException(ServiceResources.非個人データ);
            }
        }

        /// <summary>
        /// Takes the adapters directly, builds a container that holds only JigyoshoAdp, and does
        /// not check IsKojin.
        /// </summary>
        private データチェック_Model_外部共通(IKaikeiDataCheckAdapterWrapper kaikeiDataCheckAdapter, IJigyoshoSetteiAdapterWrapper JigyoshoAdp, bool isKessansho)
        {
            this.kaikeiDataCheckAdapter = kaikeiDataCheckAdapter;
            Container = new KessanshoAdapterContainer();
            Container.JigyoshoAdp = JigyoshoAdp;
            this.決算書か = isKessansho;
        }

        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared setter for the per-check IDs and for A101. Non-A101 IDs go through the base Set,
        /// and their text is then filled in for A003 and A006–A008. For A101, the given flag is
        /// OR-ed into the entry.
        /// </summary>
        protected void Set(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id, 確定B共通エラー項目 item)
        {
            // An A101 entry that already exists is not passed to the base Set again, so the flags
            // that earlier checks recorded are kept.
            if ((お知らせメッセージID.A101 == id) && noticeMessageDic.ContainsKey(お知らせメッセージID.A101))
            {
            }
            else
            {
                this.Set(noticeMessageDic, id);
            }

            string errStrWork = string.Empty;

            switch (id)
            {
                case お知らせメッセージID.A003:
                    // The {0}-style placeholders in the message text are filled with the adapter's
                    // 複合科目名, or, for A006–A008, with a fixed resource string; the result replaces
                    // 内容 at the end of the method.
                    errStrWork = string.Format(noticeMessageDic[id].内容, this.kaikeiDataCheckAdapter.複合科目名);
                    break;
                case お知らせメッセージID.A006:
                    errStrWork = string.Format(noticeMessageDic[id].内容, Obtato.Kaikei.Shotoku.Contract.Properties.Resources.繰戻額等);
                    break;
                case お知らせメッセージID.A007:
                    errStrWork = string.Format(noticeMessageDic[id].内容, Obtato.Kaikei.Shotoku.Contract.Properties.Resources.繰入額等);
                    break;
                case お知らせメッセージID.A008:
                    errStrWork = string.Format(noticeMessageDic[id].内容, Obtato.Kaikei.Shotoku.Contract.Properties.Resources.専従給与);
                    break;
                case お知らせメッセージID.A101:
                    // Flags accumulate. For example, a failing 今期の仕分承認 and then a failing 複合科目
                    // leave both bits set on the one A101 entry. The return skips the text
                    // rewrite.
                    noticeMessageDic[id].確定B共通エラー項目 |= item;
                    return;
                default:
                    // Other IDs keep the text that the base Set gave them.
                    return;
            }

            noticeMessageDic[id].内容 = errStrWork;
        }

        /// <summary>
        /// Non-A101 IDs are removed outright. For A101, only the given flag is cleared. For
        /// example, with 複合科目|未確定勘定 set, removing 複合科目 leaves the entry in place; removing 未確定勘定
        /// afterwards leaves エラーなし and drops the entry.
        /// </summary>
        protected void Remove(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id, 確定B共通エラー項目 item)
        {
            if (お知らせメッセージID.A101 != id)
            {
                this.Remove(noticeMessageDic, id);
                return;
            }

            // With no A101 entry there is nothing to clear, and this check keeps the indexer below
            // from throwing KeyNotFoundException.
            if (!noticeMessageDic.ContainsKey(id))
            {
                return;
            }

            noticeMessageDic[id].確定B共通エラー項目 = お知らせ項目.RemoveFlagIfSet(noticeMessageDic[id].確定B共通エラー項目, item);

            if (noticeMessageDic[id].確定B共通エラー項目 == 確定B共通エラー項目.エラーなし)
            {
                this.Remove(noticeMessageDic, id);
            }
        }

        /// <summary>
        /// 前期以前の仕訳承認チェック
        /// </summary>
        /// <returns></returns>
        private void 前期以前の仕訳承認チェック(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic)
        {
            ThrowIfDisposed();

            // This is the pattern every check here follows: in 決算書 mode it uses its own ID (here
            // A001); otherwise it uses A101 together with its own 確定B共通エラー項目 flag. The adapter's
            // validity result alone decides between Set and Remove.
            var tgtId = (this.決算書か) ? お知らせメッセージID.A001 : お知らせメッセージID.A101;

            if (!this.kaikeiDataCheckAdapter.IsValidShoninPrevNendo())
            {
                this.Set(noticeMessageDic, tgtId, 確定B共通エラー項目.前期以前の仕分);
            }
            else
            {
                this.Remove(noticeMessageDic, tgtId, 確定B共通エラー項目.前期以前の仕分);
            }
        }

        /// <summary>
        /// 前期以前の仕訳承認チェック
        /// </summary>
        /// <returns></returns>
        public void 前期以前の仕訳承認チェック()
        {
            // Runs against the model's own お知らせメッセージ一覧; the other public checks do the same.
            前期以前の仕訳承認チェック(this.お知らせメッセージ一覧);
        }

        /// <summary>
        /// 今期の仕訳承認チェック
        /// </summary>
        /// <returns></returns>
        private void 今期の仕訳承認チェック(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic)
        {
            ThrowIfDisposed();

            var tgtId = (this.決算書か) ? お知らせメッセージID.A002 : お知らせメッセージID.A101;

            if (!this.kaikeiDataCheckAdapter.IsValidShonin())
            {
                this.Set(noticeMessageDic, tgtId, 確定B共通エラー項目.今期の仕分承認);
            }
            else
            {
                this.Remove(noticeMessageDic, tgtId, 確定B共通エラー項目.今期の仕分承認);
            }
        }

        /// <summary>
        /// 今期の仕訳承認チェック
        /// </summary>
        /// <returns></returns>
        public void 今期の仕訳承認チェック()
        {
            今期の仕訳承認チェック(this.お知らせメッセージ一覧);
        }

        /// <summary>
        /// 複合科目のチェック
        /// </summary>
        private void 複合科目のチェック(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic)
        {
            ThrowIfDisposed();

            // A003 is the one per-check ID whose text Set fills in with the adapter's 複合科目名.
            var tgtId = (this.決算書か) ? お知らせメッセージID.A003 : お知らせメッセージID.A101;

            if (!this.kaikeiDataCheckAdapter.IsValidFukugoZandaka())
            {
                this.Set(noticeMessageDic, tgtId, 確定B共通エラー項目.複合科目);
            }
            else
            {
                this.Remove(noticeMessageDic, tgtId, 確定B共通エラー項目.複合科目);
            }
        }

        /// <summary>
        /// 複合科目のチェック
        /// </summary>
        public void 複合科目のチェック()
        {
            this.複合科目のチェック(this.お知らせメッセージ一覧);
        }

        /// <summary>
        /// 未確定勘定科目のチェック
        /// </summary>
        private void 未確定勘定科目のチェック(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic)
        {
            ThrowIfDisposed();

            var tgtId = (this.決算書か) ? お知らせメッセージID.A004 : お知らせメッセージID.A101;

            if (!this.kaikeiDataCheckAdapter.IsValidMikakuteiKanjo())
            {
                this.Set(noticeMessageDic, tgtId, 確定B共通エラー項目.未確定勘定);
            }
            else
            {
                this.Remove(noticeMessageDic, tgtId, 確定B共通エラー項目.未確定勘定);
            }
        }

        /// <summary>
        /// 未確定勘定科目のチェック
        /// </summary>
        public void 未確定勘定科目のチェック()
        {
            this.未確定勘定科目のチェック(this.お知らせメッセージ一覧);
        }

        /// <summary>
        /// 科目残高バランスのチェック
        /// </summary>
        private void 科目残高バランスのチェック(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic)
        {
            ThrowIfDisposed();

            お知らせメッセージID id1 = (this.決算書か) ? お知らせメッセージID.A005 : お知らせメッセージID.A101;

            if (!this.kaikeiDataCheckAdapter.IsValidBeginBalance())
            {
                this.Set(noticeMessageDic, id1, 確定B共通エラー項目.科目残高バランス);
            }
            else
            {
                this.Remove(noticeMessageDic, id1, 確定B共通エラー項目.科目残高バランス);
            }
        }

        /// <summary>
        /// 科目残高バランスのチェック
        /// </summary>
        public void 科目残高バランスのチェック()
        {
            this.科目残高バランスのチェック(this.お知らせメッセージ一覧);
        }

        /// <summary>
        /// 普通償却費のチェック
        /// </summary>
        public void 普通償却費のチェック()
        {
            this.普通償却費のチェック(this.お知らせメッセージ一覧);
        }

        /// <summary>
        /// 普通償却費のチェック
        /// </summary>
        private void 普通償却費のチェック(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic)
        {
            ThrowIfDisposed();

            // 確定Bでは使用しない処理なので早期リターン
            if (!this.決算書か)
            {
                return;
            }

            お知らせメッセージID id = お知らせメッセージID.B201;
            // Passing true reads the main set of amounts; passing false is used at 450 only for
            // the 副業 side.
            var 普通償却費s = this.kaikeiDataCheckAdapter.GetFutsuShokyakuAmounts(true);

            BOOT_MODULE eDFormErr = BOOT_MODULE.なし;

            // Only the first negative amount matters. The forms it selects depend only on the
            // jigyosho settings, so the loop breaks after the first match.
            foreach (var 普通償却費 in 普通償却費s)
            {
                // A lifted comparison with null yields false, so null amounts never count as
                // negative.
                if (普通償却費 < 0 && 普通償却費.HasValue)
                {
                    // For Aoiro, each business type that is set adds its 決算書3 form; for example,
                    // IsIppan plus IsNogyo gives 決算書3|決算書3_農業. For other declaration kinds, only
                    // the 決算書2 general and 不動産 forms can be added.
                    if (Container.JigyoshoAdp.ShinkokuKind == ShinkokuKind.Aoiro)
                    {
                        eDFormErr |= (Container.JigyoshoAdp.IsIppan ? BOOT_MODULE.決算書3 : BOOT_MODULE.なし);
                        eDFormErr |= (Container.JigyoshoAdp.IsFudosan ? BOOT_MODULE.決算書3_不動産 : BOOT_MODULE.なし);
                        eDFormErr |= (Container.JigyoshoAdp.IsNogyo ? BOOT_MODULE.決算書3_農業 : BOOT_MODULE.なし);
                        break;
                    }
                    eDFormErr |= (Container.JigyoshoAdp.IsIppan ? BOOT_MODULE.決算書2 : BOOT_MODULE.なし);
                    eDFormErr |= (Container.JigyoshoAdp.IsFudosan ? BOOT_MODULE.決算書2_不動産 : BOOT_MODULE.なし);

                    break;
                }
            }

            // 不動産兼業の場合は、副業側のチェックを行う
            if (Container.JigyoshoAdp.IsFudosanKengyo && !Container.JigyoshoAdp.IsFudosan)
            {
                foreach (var 普通償却費Sub in this.kaikeiDataCheckAdapter.GetFutsuShokyakuAmounts(false))
                {
                    if (普通償却費Sub < 0 && 普通償却費Sub.HasValue)
                    {
                        // A negative 副業 amount adds the 不動産 form: 決算書3_不動産 for Aoiro, 決算書2_不動産
                        // otherwise. It is OR-ed with any forms the main loop selected.
                        eDFormErr |= (Container.JigyoshoAdp.ShinkokuKind == ShinkokuKind.Aoiro ? BOOT_MODULE.決算書3_不動産 : BOOT_MODULE.決算書2_不動産);
                        break;
                    }
                }
            }

            // One link is added for each selected form. The 決算書3 forms use the marume page with
            // the 青色 name, and the 決算書2 forms use the flowhyou page with the 白色 name, so page and
            // name are switched between the two groups.
            if (eDFormErr != BOOT_MODULE.なし)
            {
                お知らせリンク linkAry = new お知らせリンク();
                お知らせリンク.LinkItem _link = new お知らせリンク.LinkItem();

                _link.page = ERR_PAGE.marume;
                _link.name = Obtato.Kaikei.Shotoku.Properties.Resources.発生場所_決算書3_普通償却費_青色;


                if ((eDFormErr & BOOT_MODULE.決算書3) > 0)
                {
                    _link.帳票 = BOOT_MODULE.決算書3;
                    linkAry.Add(_link);
                }

                if ((eDFormErr & BOOT_MODULE.決算書3_不動産) > 0)
                {
                    _link.帳票 = BOOT_MODULE.決算書3_不動産;
                    linkAry.Add(_link);
                }

                if ((eDFormErr & BOOT_MODULE.決算書3_農業) > 0)
                {
                    _link.帳票 = BOOT_MODULE.決算書3_農業;
                    linkAry.Add(_link);
                }

                _link.page = ERR_PAGE.flowhyou;
                _link.name = Obtato.Kaikei.Shotoku.Properties.Resources.発生場所_決算書2_普通償却費_白色;

                if ((eDFormErr & BOOT_MODULE.決算書2) > 0)
                {
                    _link.帳票 = BOOT_MODULE.決算書2;
                    linkAry.Add(_link);
                }

                if ((eDFormErr & BOOT_MODULE.決算書2_不動産) > 0)
                {
                    _link.帳票 = BOOT_MODULE.決算書2_不動産;
                    linkAry.Add(_link);
                }

                // The entry is read right after this call, so Set must have created the B201
                // entry. エラー画面 keeps the combined form flags.
                this.Set(noticeMessageDic, id, linkAry);

                noticeMessageDic[id].エラー画面 = eDFormErr;
            }
            else
            {
                // If no amount is negative, any earlier B201 entry is cleared.
                this.Remove(noticeMessageDic, id);
            }

        }

        /// <summary>
        /// 科目区分のチェック
        /// </summary>
        public void 科目区分のチェック()
        {
            this.科目区分のチェック(this.お知らせメッセージ一覧);
        }

        /// <summary>
        /// 科目区分のチェック
        /// </summary>
        private void 科目区分のチェック(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic)
        {
            ThrowIfDisposed();

            // Only ShinkokuKind.Shiro is checked; for other kinds this returns without adding or
            // removing messages.
            if (Container.JigyoshoAdp.ShinkokuKind != ShinkokuKind.Shiro)
            {
                return;
            }

            // Both helpers run before the early return because they also clear messages when their
            // side passes; here an empty array means that side passed.
            var 主業分_ids = 主業分科目区分チェック(noticeMessageDic);
            var 副業分_ids = 副業分科目区分チェック(noticeMessageDic);

            if (!(主業分_ids.Length > 0 || 副業分_ids.Length > 0))
            {
                return;
            }

            // Outside 決算書 mode, a failure on either side becomes the single 科目区分 flag on A101,
            // whichever ids failed.
            if (!決算書か)
            {
                Set(noticeMessageDic, お知らせメッセージID.A101, 確定B共通エラー項目.科目区分);
                return;
            }
                
            // The dictionaries are reloaded on each run that reaches this point.
            SetUpKamokuDictionary();

            // Each filter keeps the failing main ids that appear among one dictionary's values.
            // For example, ids {5, 9} with 繰戻額区分一覧 values {9, 12} give {9}, so A006 is set; with
            // 繰入額区分一覧 values {3}, the result is empty and A007 is removed.
            var 繰戻額_等_ids = FilterErrItemIdArray(主業分_ids, 繰戻額区分一覧);
            var 繰入額_等_ids = FilterErrItemIdArray(主業分_ids, 繰入額区分一覧);
            var 専従給与_ids = FilterErrItemIdArray(主業分_ids, 専従給与一覧);

            RemoveOrSetMessageId(noticeMessageDic, お知らせメッセージID.A006, 繰戻額_等_ids.Length == 0);
            RemoveOrSetMessageId(noticeMessageDic, お知らせメッセージID.A007, 繰入額_等_ids.Length == 0);
            // Failing 副業 ids are not filtered, so any of them keeps A008 set. This re-sets the
            // A008 that 主業分科目区分チェック may have just cleared.
            RemoveOrSetMessageId(noticeMessageDic, お知らせメッセージID.A008, 専従給与_ids.Length == 0 && 副業分_ids.Length == 0);

        }

        private void RemoveOrSetMessageId(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic,
            お知らせメッセージID id,
            bool condition
            )
        {
            // A true condition means no error for this ID, so the ID is removed.
            if (condition)
            {
                Remove(noticeMessageDic, id, 確定B共通エラー項目.科目区分);
                return;
            }

            Set(noticeMessageDic, id, 確定B共通エラー項目.科目区分);
        }

        /// <summary>
        /// Returns, in input order, the ids found among rec's values; duplicate ids in the array
        /// are kept.
        /// </summary>
        private int[] FilterErrItemIdArray(int[] array, IDictionary<int, int> rec)
        {
            return (from ids in array 
                    where rec.Values.ToList().Exists(d => d == ids) 
                    select ids).ToArray();
        }

        private int[] 主業分科目区分チェック(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic)
        {
            // Returns the failing ids, and an empty array when the main side passes.
            int[] result = kaikeiDataCheckAdapter.IsValidZandakaShiroiro(true);

            // On a pass, clears A006–A008 in 決算書 mode, or only the 科目区分 flag of A101 otherwise;
            // 科目区分のチェック sets them again afterwards if the 副業 side fails.
            if (result.Length == 0)
            {
                if (決算書か)
                {
                    Remove(noticeMessageDic, お知らせメッセージID.A006, 確定B共通エラー項目.科目区分);
                    Remove(noticeMessageDic, お知らせメッセージID.A007, 確定B共通エラー項目.科目区分);
                    Remove(noticeMessageDic, お知らせメッセージID.A008, 確定B共通エラー項目.科目区分);
                    return result;
                }
                Remove(noticeMessageDic, お知らせメッセージID.A101, 確定B共通エラー項目.科目区分);
            }

            return result;
        }

        private int[] 副業分科目区分チェック(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic)
        {
            // Without 不動産兼業 there is no 副業 side: its message is cleared and an empty array is
            // returned without asking the adapter.
            if (!Container.JigyoshoAdp.IsFudosanKengyo)
            {
                Remove(noticeMessageDic, 決算書か ? お知らせメッセージID.A008 : お知らせメッセージID.A101, 確定B共通エラー項目.科目区分);
                return new int[0];
            }

            int[] result = kaikeiDataCheckAdapter.IsValidZandakaShiroiro(false);
            if (result.Length == 0)
            {
                Remove(noticeMessageDic, 決算書か ? お知らせメッセージID.A008 : お知らせメッセージID.A101, 確定B共通エラー項目.科目区分);
            }
            return result;
        }

        /// <summary>
        /// Loads the three id lists used to sort failing main ids into A006, A007 and A008.
        /// </summary>
        private void SetUpKamokuDictionary()
        {
            繰戻額区分一覧 = kaikeiDataCheckAdapter.GetKurimodoshiAmountKubun();
            繰入額区分一覧 = kaikeiDataCheckAdapter.GetKuriireAmountKubun();
            専従給与一覧 = kaikeiDataCheckAdapter.GetSenjuuKyuuyo();
        }

        /// <summary>
        /// 利用制限仕訳のチェック
        /// </summary>
        private void 利用制限仕訳のチェック(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic)
        {
            ThrowIfDisposed();

            // A013 is the 決算書 ID here; otherwise the 利用制限仕訳 flag goes on A101.
            お知らせメッセージID id1 = (this.決算書か) ? お知らせメッセージID.A013 : お知らせメッセージID.A101;
            if (!this.kaikeiDataCheckAdapter.IsValidUsageLimitShiwake())
            {
                this.Set(noticeMessageDic, id1, 確定B共通エラー項目.利用制限仕訳);
            }
            else
            {
                this.Remove(noticeMessageDic, id1, 確定B共通エラー項目.利用制限仕訳);
            }
        }

        /// <summary>
        /// 利用制限仕訳のチェック
        /// </summary>
        public void 利用制限仕訳のチェック()
        {
            利用制限仕訳のチェック(this.お知らせメッセージ一覧);
        }
    }
}
