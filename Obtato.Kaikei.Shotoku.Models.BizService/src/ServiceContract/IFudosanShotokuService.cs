using System;
using System.Collections.Generic;
using System.ServiceModel;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizService.BizLogic;

namespace Obtato.Kaikei.Shotoku.ServiceContract
{
	/// <summary>
	/// 不動産所得サービス ① 不動産所得サービス用
	/// </summary>
	[System.ServiceModel.ServiceContract]
    public interface IFudosanShotokuService
		: IDisposable
	{
		/// <summary>
		/// 不動産所得を追加する
		/// </summary>
		/// <param name="rec">不動産所得レコード</param>
		[OperationContract]
		bool Append(FudousanDataContract rec);

        /// <summary>
        /// 不動産所得削除
        /// </summary>
        /// <param name="id">削除したい行のID</param>
		[OperationContract]
        bool Delete(int id);

        /// <summary>
        /// 合計取得
        /// </summary>
		[OperationContract]
        FudousanDataContract GetTotal();

        /// <summary>
        /// 変更
        /// </summary>
		[OperationContract]
        bool Modify(FudousanDataContract rec);

        /// <summary>
        /// 表示順を編集する
        /// </summary>
		[OperationContract]
        bool ModifyOrder(FudousanDataContract rec);

		/// <summary>
		/// 不動産所得レコード群の取得
		/// 
		/// KeyはID　16進数なので不動産所得以外から使う際は16進数に変換すること。
		/// </summary>
        [OperationContract]
        IDictionary<int, FudousanDataContract> Query();

        /// <summary>
        /// キャッシュを再取得する
        /// </summary>
        [OperationContract]
        void ReloadCache();
    }
}
