/*
 * Edits and reads the real-estate income rows held by one adapter resolved in the constructor. It
 * supports adding, deleting, modifying, reordering, querying, totalling and reloading the cache.
 * Every call goes through Execute. Rows cross between data-contract form and the adapter's record
 * form using ContractToCLI on the way in and CLIToContract on the way out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// 不動産所得の【業務ロジック】。
    /// </summary>
    /// <remarks>
    /// 不動産所得の【業務ロジック】。
    /// </remarks>
    public class FudosanShotokuBizLogic : BaseClasses.DisposableBase, IFudosanShotokuBizLogic
    {

        #region 変数

        /// <summary>
        /// IoCコンテナ。DI用。
        /// </summary>
        private IInstanceContainer container;

        /// <summary>
        /// FudosanShotokuAdapter。
        /// </summary>
        private BizAdapter.IFudosanShotokuAdapter adapter;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// 【業務】FudosanShotokuBizLogicコンストラクタ。
        /// </summary>
        /// <remarks>
        /// 【業務】コンストラクタ
        /// </remarks>
        /// <param name="container">IoCコンテナ。</param>
        public FudosanShotokuBizLogic(IInstanceContainer container)
            : base(container)
        {
            this.container = container;
            // The adapter is resolved once here and used by every method until Dispose sets it to
            // null.
            this.adapter = this.container.Resolve<BizAdapter.IFudosanShotokuAdapter>();
        }

        #endregion

        #region publicメソッド

        #region 各入力レコードへの操作メソッド

        /// <summary>
        /// 新規の全行を追加するメソッド。
        /// </summary>
        /// <param name="rec">不動産所得の入力レコード。</param>
        /// <returns></returns>
        /// <remarks>
        /// 新規の全行を追加する。
        /// </remarks>
        public bool Append(Data.FudousanDataContract rec)
        {
            //コア連携側は、レコード内に親科目名称を持たないため
            //引数のレコードより親科目ID名称に関する情報を除去しコア側へ情報を渡している
            return Execute<bool>(() => this.adapter.Append(Shotoku.Models.BizService.CLIConverter.CLIAndContractExtension.ContractToCLI(rec)));
 		}

        /// <summary>
        /// 行削除メソッド。
        /// </summary>
        /// <param name="id">削除IDを指定。</param>
        /// <returns></returns>
        public bool Delete(int id)
 		{
            // The ID is passed unchanged, and the adapter's bool result is returned as is.
            return Execute<bool>(() => this.adapter.Delete(id));
 		}

        /// <summary>
        /// 総合計を取得するメソッド。
        /// </summary>
        /// <returns>不動産レンタル欄の入力レコード（合計）。</returns>
        /// <remarks>
        /// 総合計を返却する。
        /// </remarks>
        public Data.FudousanDataContract GetTotal()
		{
            // The adapter's Total record is converted to contract form inside Execute, so the
            // conversion runs under the same call wrapper as the read.
            return Execute<Data.FudousanDataContract>(() => Shotoku.Models.BizService.CLIConverter.CLIAndContractExtension.CLIToContract(this.adapter.Total));
		}

        /// <summary>
        /// 行修正メソッド。
        /// </summary>
        /// <param name="rec">不動産所得の各構成レコード。</param>
        /// <returns></returns>
        /// <remarks>
        /// 指定の行の情報をサーバー側に修正する。
        /// </remarks>
        public bool Modify(Data.FudousanDataContract rec)
        {
            //コア連携側は、レコード内に親科目名称を持たないため
            //引数のレコードより親科目ID名称に関する情報を除去しコア側へ情報を渡している
            return Execute<bool>(() => this.adapter.Modify(Shotoku.Models.BizService.CLIConverter.CLIAndContractExtension.ContractToCLI(rec)));
        }

        /// <summary>
        /// 行順序変更メソッド。
        /// </summary>
        /// <param name="rec">不動産所得の各構成レコード。</param>
        /// <returns></returns>
        /// <remarks>
        /// 指定のIdの行の順序を変更する。
        /// </remarks>
        public bool ModifyOrder(Data.FudousanDataContract rec)
 		{
            // The record is converted to the adapter's form before the order change is passed on.
            // Which fields the adapter uses for the new position is decided by the adapter.
            return Execute<bool>(() => this.adapter.ModifyOrder(Shotoku.Models.BizService.CLIConverter.CLIAndContractExtension.ContractToCLI(rec)));
 		}

        /// <summary>
        /// クエリメソッド
        /// </summary>
        /// <returns>クエリ結果</returns>
        public IDictionary<int, Data.FudousanDataContract> Query()
		{
            // The adapter's dictionary is read once, and the conversion loop below works on that
            // result.
            IDictionary<int, BizAdapter.KessanshoRec.FudosanShotokuRecord> rec =
                Execute<IDictionary<int, BizAdapter.KessanshoRec.FudosanShotokuRecord>>(() =>  this.adapter.Query());
            IDictionary<int, Data.FudousanDataContract> ret = new Dictionary<int, Data.FudousanDataContract>();

            // Each record is converted and stored under its original key, so IDs match the
            // adapter's. An empty adapter result gives an empty dictionary.
            foreach (KeyValuePair<int, BizAdapter.KessanshoRec.FudosanShotokuRecord> recT in rec)
            {
                ret[recT.Key] = Shotoku.Models.BizService.CLIConverter.CLIAndContractExtension.CLIToContract(recT.Value);
            }
            return ret;
        }

        /// <summary>
        /// キャッシングデータのリロード。
        /// </summary>
        public void ReloadCache()
        {
            // Only the adapter's cache is reloaded. This class keeps no copy of its own.
            Execute(() => this.adapter.ReloadCache());
        }
        #endregion

        #endregion


        #region IDisposable メンバ

        /// <summary>
        /// リソースを解放する。
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            // _disposed is inherited. The single adapter is disposed once and set to null so
            // repeated calls skip it.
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
