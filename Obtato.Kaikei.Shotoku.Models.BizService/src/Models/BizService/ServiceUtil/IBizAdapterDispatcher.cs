/*
 * Dispatcher for BizAdapter instances, with each Get method matched by a Regist method of the same
 * suffix. Output managers, genka-shokyaku, kessansho item and kessansho kamoku adapters each come
 * as Main and Sub, while the common output manager has one instance only. Main and Sub return the
 * same interface type, so the caller chooses the instance by method, not by type.
 */
using System;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;

namespace Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil
{
    /// <summary>
    /// アダプタのインスタンスの登録と取得を行うインターフェイス
    /// </summary>
    public interface IBizAdapterDispatcher : IDisposable
    {
        IPsKessanShoCommonOutputManager GetCommonoutputMgr();
        IPsGenkaShokyakuListAdapter GetGenkaShokyakuAdapterMain();
        IPsGenkaShokyakuListAdapter GetGenkaShokyakuAdapterSub();
        IPsKessanShoItemAdapter GetKessanshoItemAdapterMain();
        IPsKessanShoItemAdapter GetKessanshoItemAdapterSub();
        IPsKessanShoKamokuAdapter GetKessanshoKamokuAdapterMain();
        IPsKessanShoKamokuAdapter GetKessanshoKamokuAdapterSub();
        IPsKessanShoOutputManager GetOutputManagerMain();
        IPsKessanShoOutputManager GetOutputManagerSub();
        /// <summary>
        /// Regist methods take no arguments and return nothing, so the implementation decides how
        /// each instance is created.
        /// </summary>
        void RegistCommonoutputMgr();
        void RegistGenkaShokyakuAdapterMain();
        void RegistGenkaShokyakuAdapterSub();
        void RegistKessanshoItemAdapterMain();
        void RegistKessanshoItemAdapterSub();
        void RegistKessanshoKamokuAdapterMain();
        void RegistKessanshoKamokuAdapterSub();
        void RegistOutputManagerMain();
        void RegistOutputManagerSub();
    }
}
