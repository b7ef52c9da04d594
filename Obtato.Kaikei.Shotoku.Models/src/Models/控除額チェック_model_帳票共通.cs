/*
 * Compares the amount before deduction with the deduction amount, both taken from the data-check
 * adapter, and records the result as notices in the shared dictionary. 控除額チェック runs a main
 * comparison, and also a sub comparison when IsFudosanKengyo is set without IsFudosan. The message
 * ID depends on 決算書か, the filing kind and main versus sub. Set is overridden to attach a
 * form-and-page link and to fill the deduction wording into the text.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// 控除額チェックModel
    /// </summary>
    public class 控除額チェック_model_帳票共通 : DataCheckBase, I控除額チェック_model_帳票共通
    {
        #region プロパティ

        /// <summary>
        /// 決算書から実行するなら true
        /// </summary>
        public bool 決算書か
        { get; set; }
        #endregion

        #region フィールド

        /// <summary>
        /// Set by either constructor and queried twice per comparison, with isMain choosing the
        /// main or the sub amounts.
        /// </summary>
        protected IKaikeiDataCheckAdapterWrapper dataCheck;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="container">アダプタコンテナ</param>
        public 控除額チェック_model_帳票共通(KessanshoAdapterContainer container)
        {
            Container = container;
            // This constructor builds its own adapter, while the other one takes it from the
            // caller.
            dataCheck = new KaikeiDataCheckAdapterWrapper();
        }

        //Unity対応
        /// <summary>
        /// Unityコンテナでインスタンス生成するための、引数を持ったコンストラクタ
        /// </summary>
        /// <param name="JigyoshoAdp">事業所設定</param>
        /// <param name="dataCheck">データチェック</param>
        public 控除額チェック_model_帳票共通(IJigyoshoSetteiAdapterWrapper JigyoshoAdp, IKaikeiDataCheckAdapterWrapper dataCheck)
        {
            // The new container gets only JigyoshoAdp, which is the only adapter the checks here
            // read from it.
            Container = new KessanshoAdapterContainer();
            Container.JigyoshoAdp = JigyoshoAdp;
            this.dataCheck = dataCheck;
        }
        #endregion

        /// <summary>
        /// 破棄処理を行います。
        /// </summary>
        /// <param name="disposing">リソースの解放のみを行うなら false 。</param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// 控除額チェックを行います。
        /// </summary>
        public void 控除額チェック()
        {
            // 終了していたら例外
            this.ThrowIfDisposed();

            // Non-individual data is rejected with an exception before any notice is changed.
            if (!Container.JigyoshoAdp.IsKojin)
            {
                throw new ArgumentOutOfRangeException(ServiceResources.非個人データ);
            }

            // 申告書からの場合、白色申告系はチェックなし
            if (Container.JigyoshoAdp.ShinkokuKind == ShinkokuKind.Shiro && 決算書か == false)
            {
                // Returning here leaves any notices from an earlier run in the dictionary as they
                // were.
                return;
            }
            // All
            this.控除額設定チェック詳細(true);

            // 申告書で不動産所得を計算している場合は、不動産判定も必要
            if (Container.JigyoshoAdp.IsFudosanKengyo == true && Container.JigyoshoAdp.IsFudosan == false)
            {
                // The sub comparison runs only for this flag combination. When IsFudosan is set,
                // 申告書不動産チェック結果設定 fills the sub ID from the main result instead.
                this.控除額設定チェック詳細(false);
            }


        }

        /// <summary>
        /// 控除額チェック 詳細
        /// </summary>
        /// <remarks>
        /// 青色申告特別控除 が 控除前所得を超えている場合はエラー
        /// 表示する項目が複数あるため、個別にメインメソッドを呼び出す構造にしている。
        /// </remarks>
        /// <param name="isMain">
        /// メイン判定 
        /// false のときは サブ判定 （呼出を２回する）
        /// </param>
        private void 控除額設定チェック詳細(bool isMain)
        {
            // isMain selects the main or the sub figures. Both amounts are doubles and are
            // compared directly below.
            double beforeAmount = dataCheck.GetKojomaeAmount(isMain);	// 控除前の金額
            double kojoAmount = dataCheck.GetKojoAmount(isMain);		// 控除金額

            var id = お知らせメッセージID取得(isMain);

            // An error needs a nonzero deduction larger than the amount before deduction. For
            // example, 500,000 before and 650,000 deducted sets the notice, while a deduction of 0
            // never does, even against a negative amount.
            if ((beforeAmount < kojoAmount)
                && (kojoAmount != 0))
            {
                // エラー
                Set(お知らせメッセージ一覧, id);
                // Called on both branches so the mirrored sub notice is set or removed in step
                // with the main one.
                申告書不動産チェック結果設定(true, isMain);
            }
            else
            {
                // エラー無し
                Remove(お知らせメッセージ一覧, id);
                申告書不動産チェック結果設定(false, isMain);
            }
        }

        /// <summary>
        /// Copies the main result onto the sub ID (A103, since 決算書か is false here) only for a 申告書
        /// run on an IsFudosan business, where no separate sub comparison is made.
        /// </summary>
        private void 申告書不動産チェック結果設定(bool isErr, bool isMain)
        {
            // 決算書起動の場合
            if (決算書か == true)
            {
                return;
            }
            // 不動産出ないか
            if (Container.JigyoshoAdp.IsFudosan == false)
            {
                return;
            }

            if (isMain == false)
            {
                return;
            }

            if (isErr == true)
            {
                // エラー
                Set(お知らせメッセージ一覧, お知らせメッセージID取得(false));
            }
            else
            {
                // エラー無し
                Remove(お知らせメッセージ一覧, お知らせメッセージID取得(false));
            }
        }

        /// <summary>
        /// 指定したメッセージリストにメッセージを追加します。
        /// </summary>
        /// <param name="noticeMessageDic">メッセージリスト</param>
        /// <param name="id">メッセージID</param>
        protected override void Set(
            IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic,
            お知らせメッセージID id)
        {
            // The three-argument base Set is not overridden here, so this builds the entry with
            // its link list before the text is formatted.
            base.Set(noticeMessageDic, id, お知らせリンク取得(id));
            string kind = string.Empty;
            // Only Aoiro gets the 青色申告特別 wording; every other filing kind gets 専従者.
            if (Container.JigyoshoAdp.ShinkokuKind == ShinkokuKind.Aoiro)
            {
                kind = "青色申告特別";
            }
            else
            {
                kind = "専従者";
            }
            // {0} in the message text receives the wording chosen above.
            noticeMessageDic[id].内容 = string.Format(noticeMessageDic[id].内容, kind);
        }

        /// <summary>
        /// お知らせメッセージIDを返す
        /// サブかメインかで取得する値を変更する
        /// </summary>
        /// <param name="isMain">メイン判定なら true</param>
        /// <returns>お知らせメッセージID</returns>
        private お知らせメッセージID お知らせメッセージID取得(bool isMain)
        {
            // 決算書 runs choose among A009 to A012 by filing kind and main or sub. 申告書 runs use A102
            // for main and A103 for sub, whatever the kind. Example: 決算書か true, sub, Shiro filing
            // gives A012.
            if (決算書か)
            {
                if (isMain)
                {
                    //決算書：メイン判定
                    if (Container.JigyoshoAdp.ShinkokuKind != ShinkokuKind.Aoiro)
                    {
                        return お知らせメッセージID.A011;
                    }
                    else
                    {
                        return お知らせメッセージID.A009;
                    }
                }
                else
                {
                    //決算書：サブ判定
                    if (Container.JigyoshoAdp.ShinkokuKind != ShinkokuKind.Aoiro)
                    {
                        return お知らせメッセージID.A012;
                    }
                    else
                    {
                        return お知らせメッセージID.A010;
                    }
                }
            }
            else
            {
                if (isMain)
                {
                    //申告書：青色申告特別
                    return お知らせメッセージID.A102;
                }
                else
                {
                    //申告書：専従者控除
                    return お知らせメッセージID.A103;
                }
            }
        }



        /// <summary>
        /// お知らせメッセージIDからリンク先を返す
        /// </summary>
        /// <param name="id">お知らせメッセージID</param>
        /// <returns>リンク情報</returns>
        private お知らせリンク お知らせリンク取得(お知らせメッセージID id)
        {
            お知らせリンク links = new お知らせリンク();
            お知らせリンク.LinkItem link = new お知らせリンク.LinkItem();
            // Defaults are no form, page 一頁目 and the 青色申告特別控除額 location name; each case overrides
            // only what differs.
            link.帳票 = BOOT_MODULE.なし;
            link.page = ERR_PAGE.一頁目;
            link.name = Properties.Resources.発生場所_決算書1_青色申告特別控除額;

            switch (id)
            {
                // A009 picks the form by flag in the order IsIppan, IsFudosan, IsNogyo. With none
                // set, the form stays なし and no link is added.
                case お知らせメッセージID.A009:
                    {
                        // 青色申告特別控除
                        if (Container.JigyoshoAdp.IsIppan)
                        {
                            // 一般
                            link.帳票 = BOOT_MODULE.一般決算書;
                        }
                        else if (Container.JigyoshoAdp.IsFudosan)
                        {
                            // 不動産
                            link.帳票 = BOOT_MODULE.不動産決算書;
                        }
                        else if (Container.JigyoshoAdp.IsNogyo)
                        {
                            // 農業
                            link.帳票 = BOOT_MODULE.農業決算書;
                        }
                        break;
                    }
                case お知らせメッセージID.A010:
                    {
                        // 青色申告特別控除　白色
                        link.帳票 = BOOT_MODULE.不動産決算書;
                        break;
                    }
                // A011 has no IsNogyo branch, so an IsNogyo-only business ends with no link even
                // though the name is changed.
                case お知らせメッセージID.A011:
                    {
                        // 専従者控除
                        if (Container.JigyoshoAdp.IsIppan)
                        {
                            link.帳票 = BOOT_MODULE.一般決算書2;
                        }
                        else if (Container.JigyoshoAdp.IsFudosan)
                        {
                            link.帳票 = BOOT_MODULE.不動産決算書2;
                        }
                        link.name = Properties.Resources.発生場所_決算書1_専従者控除;
                        break;
                    }
                case お知らせメッセージID.A012:
                    {
                        // 専従者控除　白色
                        link.帳票 = BOOT_MODULE.不動産決算書2;
                        link.name = Properties.Resources.発生場所_決算書1_専従者控除;
                        break;
                    }
                case お知らせメッセージID.A102:
                    {
                        // 青色申告特別控除
                        link.帳票 = BOOT_MODULE.所得税の確定申告書;
                        link.name = Properties.Resources.発生場所_第一表_青色申告特別控除額;
                        break;
                    }
                case お知らせメッセージID.A103:
                    {
                        // 専従者控除
                        link.帳票 = BOOT_MODULE.所得税の確定申告書;
                        // Only A103 points to the second page.
                        link.page = ERR_PAGE.二頁目;
                        link.name = Properties.Resources.発生場所_第二表_青色申告特別控除額;
                        break;
                    }

            }

            // 帳票が指定されていない場合は何もしない
            if (link.帳票 != BOOT_MODULE.なし)
            {
                // An ID with no case, or a case that left the form at なし, yields an empty link
                // list.
                links.Add(link);
            }

            return links;
        }
    }
}
