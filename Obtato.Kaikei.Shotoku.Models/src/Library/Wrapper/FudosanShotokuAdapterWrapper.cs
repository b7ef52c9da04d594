/*
 * Client for the IFudosanShotokuService table operations: listing, editing, reordering, cache
 * reload and the total row, each forwarded to the channel via CallService. Query and QueryDic both
 * call the same channel Query operation. QueryDic hands back the int-keyed dictionary, while Query
 * keeps only its values.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku.ServiceContract;

namespace Obtato.Kaikei.Shotoku.Library.Wrapper
{
    /// <summary>
    /// 不動産所得情報テーブルのアダプタ
    /// </summary>
    public class FudosanShotokuAdapterWrapper : AdapterWrapperBase<IFudosanShotokuService>, IFudosanShotokuAdapterWrapper
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FudosanShotokuAdapterWrapper()
            : base(Obtato.Kaikei.Shotoku.ServiceEndpoint.FudosanShotokuService)
        { }

		/// <summary>
		/// 一覧を取得する
		/// </summary>
		/// <returns></returns>
        public IDictionary<int, Data.FudousanDataContract> QueryDic()
        {
            return CallService<IDictionary<int, Data.FudousanDataContract>>(delegate(IFudosanShotokuService channel)
            {
                return channel.Query();
            });
        }

		/// <summary>
		/// 一覧を取得する
		/// </summary>
		/// <returns></returns>
        public Data.FudousanDataContract[] Query()
        {
            return CallService<Data.FudousanDataContract[]>(delegate(IFudosanShotokuService channel)
            {
                // The values are copied to an array in the dictionary's enumeration order, and the
                // keys are dropped. Because this runs inside the delegate, a failure here also
                // aborts the proxy.
                return channel.Query().Values.ToArray<Data.FudousanDataContract>();
            });
        }

		/// <summary>
		/// レコードを修正する
		/// </summary>
		/// <param name="rec">データコントラクト</param>
		/// <returns></returns>
        public bool Modify(Data.FudousanDataContract rec)
        {
            return CallService<bool>(delegate(IFudosanShotokuService channel)
            {
                // The service's bool result is returned unchanged; this wrapper neither retries
                // nor throws on false.
                return channel.Modify(rec);
            });
        }

		/// <summary>
		/// レコードを挿入する
		/// </summary>
		/// <param name="rec">データコントラクト</param>
		/// <returns></returns>
        public bool Append(Data.FudousanDataContract rec)
        {
            return CallService<bool>(delegate(IFudosanShotokuService channel)
            {
                // Like Modify, the success flag comes straight from the service.
                return channel.Append(rec);
            });
        }

		/// <summary>
		/// レコードを削除する
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
        public bool Delete(int id)
        {
            return CallService<bool>(delegate(IFudosanShotokuService channel)
            {
                return channel.Delete(id);
            });
        }

		/// <summary>
		/// 順序を入れ替える
		/// </summary>
		/// <param name="rec"></param>
		/// <returns></returns>
        public bool ModifyOrder(Data.FudousanDataContract rec)
        {
            // Takes a whole record rather than two positions; how the new order is read from it is
            // left to the service.
            return CallService<bool>(delegate(IFudosanShotokuService channel)
            {
                return channel.ModifyOrder(rec);
            });
        }

		/// <summary>
		/// キャッシュを再読み込みする
		/// </summary>
		public void ReloadCache()
		{
            // The bool overload is used only to run the void operation; the false returned here is
            // discarded.
            CallService<bool>(delegate(IFudosanShotokuService channel)
            {
            	channel.ReloadCache();
                return false;
            });
        }


		/// <summary>
		/// 合計行を返す
		/// </summary>
		/// <returns></returns>
        public Data.FudousanDataContract GetTotal()
        {
        	// The total comes back as a record of the same contract type as the list rows.
        	return CallService<Data.FudousanDataContract>(delegate(IFudosanShotokuService channel){
				return channel.GetTotal();
			});
        }
    }
}
