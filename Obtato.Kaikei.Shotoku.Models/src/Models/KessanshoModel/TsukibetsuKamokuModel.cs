/*
 * Reads and stores 月別売上勘定科目設定 records through an ITsukibetsuKamokuProxy that the model owns. Get
 * passes the field name straight to the proxy. Set stores the data and then raises DataReloadEvent
 * so that listeners can reload. Dispose closes the proxy and clears it, so Get and Set must not be
 * called after Dispose.
 */
using System;
using System.ServiceModel;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Xps;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    /// <summary>
    /// 月別売上勘定科目設定モデル
    /// </summary>
    public class 月別売上勘定科目設定_Model : IDisposable
    {
        /// <summary>
        /// Raised only by Set, and only after proxy.Set returns; if proxy.Set throws, listeners are
        /// not notified.
        /// </summary>
        public event EventHandler DataReloadEvent;

        private ITsukibetsuKamokuProxy proxy;

        /// <summary>
        /// 月別売上勘定科目設定モデルのコンストラクタ
        /// </summary>
        public 月別売上勘定科目設定_Model()
        {
            proxy = new TsukibetsuKamokuProxy();
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            // The null check lets Dispose be called more than once; later calls do nothing.
            if (proxy != null)
            {
                proxy.Close();
                proxy = null;
            }
        }

        /// <summary>
        /// Uses the given proxy instead of creating one; the model then owns it and closes it in
        /// Dispose.
        /// </summary>
        private 月別売上勘定科目設定_Model(ITsukibetsuKamokuProxy proxy)
        {
            this.proxy = proxy;
        }

        /// <summary>
        /// フィールド名に対応した月別科目設定情報を返します。
        /// </summary>
        /// <param name="フィールド名">フィールド名</param>
        /// <returns>月別売上勘定科目設定情報</returns>
        public 月別売上勘定科目設定 Get_月別売上勘定科目設定(string フィールド名)
        {
            return proxy.Get(フィールド名);
        }

        /// <summary>
        /// 渡された月別売上勘定科目設定情報を登録します。
        /// </summary>
        /// <param name="data">月別売上勘定科目設定情報</param>
        public void Set_月別売上勘定科目設定(月別売上勘定科目設定 data)
        {
            proxy.Set(data);

            // With no subscribers the event is null, so it is raised only when someone is
            // listening.
            if(DataReloadEvent != null)
            {
                DataReloadEvent(this, new EventArgs());
            }
        }
    }
}
