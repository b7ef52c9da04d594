/*
 * Reads and stores 勘定科目設定 through an IKanjokamokuProxy whose endpoint comes from
 * DispatchServiceEndpoint: Ippan, then Fudosan, then Nogyo, and otherwise an exception. The static
 * registration methods build models and register them in a Unity container. The main model is
 * registered once its data passes the IsKojin check. The 不動産兼業 model is registered only when the
 * business is 不動産兼業 but is not itself Fudosan, and it uses the fixed FudosanSub endpoint. Set
 * raises DataReloadEvent after storing.
 */
using System;
using System.Collections.Generic;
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
    /// 全科目目設定モデル
    /// </summary>
    public class 勘定科目設定_Model : IDisposable
    {
        public event EventHandler DataReloadEvent;

        /// <summary>
        /// Replaced by ResetProxy, and closed and cleared by Dispose.
        /// </summary>
        protected IKanjokamokuProxy proxy;

        /// <summary>
        /// Must be set before ResetProxy is called; the registration methods assign it right after
        /// construction.
        /// </summary>
        public IJigyoshoSetteiAdapterWrapper jigyoshoAdp;

        /// <summary>
        /// 全科目目設定モデルのコンストラクタ
        /// </summary>
        /// <param name="endPoint"></param>
        public 勘定科目設定_Model(string endPoint)
        {
            proxy = new KanjokamokuProxy(endPoint);
        }

        public virtual void ResetProxy()
        {
            // The endpoint is recomputed from the current jigyoshoAdp, so a change of business
            // type selects another service.
            string endPoint = DispatchServiceEndpoint(jigyoshoAdp);
            proxy = new KanjokamokuProxy(endPoint);
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            if (proxy != null)
            {
                proxy.Close();
                proxy = null;
            }
        }

        protected 勘定科目設定_Model(IKanjokamokuProxy proxy)
        {
            this.proxy = proxy;
        }

        /// <summary>
        /// フィールド名称に対応した勘定科目設定データを取得します。
        /// </summary>
        /// <param name="フィールド名称">対象のフィールド名称</param>
        /// <returns>勘定科目設定データ</returns>
        public 勘定科目設定 Get勘定科目(string フィールド名称)
        {
            // An ArgumentNullException or KeyNotFoundException from the proxy becomes an empty
            // 勘定科目設定; any other exception propagates to the caller.
            try
            {
                return proxy.Get(フィールド名称);
            }
            catch (ArgumentNullException)
            {
                //フィールド名称が空っぽの場合は空っぽを返す
                return new 勘定科目設定();
            }
            catch (KeyNotFoundException)
            {
                // An unknown field name also gives empty settings, so callers cannot tell a
                // missing setting from an empty one.
                return new 勘定科目設定();
            }
        }

        /// <summary>
        /// 渡された設定データを登録します。
        /// </summary>
        /// <param name="data"></param>
        public bool Set勘定科目(勘定科目設定 data)
        {
            bool result = proxy.Set(data);

            // The event is raised whether Set returned true or false; it is skipped only if
            // proxy.Set throws.
            if (DataReloadEvent != null)
            {
                DataReloadEvent(this, new EventArgs());
            }
            return result;
        }

        /// <summary>
        /// 勘定科目設定_Model
        /// </summary>
        public static void 主業用勘定科目設定登録(KessanshoAdapterContainer adapterContainer,  IUnityContainer unityConatiner)
        {
            var model = 勘定科目設定_Model_Factory(adapterContainer);

            model.jigyoshoAdp = adapterContainer.JigyoshoAdp;

            // Registered as an instance, so resolving 勘定科目設定_Model from this container returns
            // this object.
            unityConatiner.RegisterInstance(typeof(勘定科目設定_Model), model);
        }

        private static 勘定科目設定_Model 勘定科目設定_Model_Factory(KessanshoAdapterContainer adapterContainer)
        {
            return new 勘定科目設定_Model(DispatchServiceEndpoint(adapterContainer.JigyoshoAdp));
        }

        protected static string DispatchServiceEndpoint(IJigyoshoSetteiAdapterWrapper jigyoshoAdp)
        {
            // Non-個人 data is rejected before any business type is examined.
            if (!jigyoshoAdp.IsKojin)
            {
                throw new ArgumentOutOfRangeException(ServiceResources.非個人データ);
            }

            string dest = string.Empty;
            // The first flag that is set wins; for example, with IsIppan and IsFudosan both true,
            // the Ippan endpoint is used.
            if (jigyoshoAdp.IsIppan)
            {
                dest = ServiceEndpoint.KanjoKamokuService_Ippan;
            }
            else if (jigyoshoAdp.IsFudosan)
            {
                dest = ServiceEndpoint.KanjoKamokuService_Fudosan;
            }
            else if (jigyoshoAdp.IsNogyo)
            {
                dest = ServiceEndpoint.KanjoKamokuService_Nogyo;
            }
            else
            {
                throw new ArgumentOutOfRangeException(Obtato.Kaikei.Shotoku.Properties.Resources.ロード区分矛盾);
            }
            return dest;
        }

        public static void 副業用勘定科目設定登録(KessanshoAdapterContainer adapterContainer, IUnityContainer unityConatiner)
        {
            if (!adapterContainer.JigyoshoAdp.IsKojin)
            {
                throw new ArgumentOutOfRangeException(ServiceResources.非個人データ);
            }

            // Registering under the subclass type lets the 副業 model sit alongside the main one;
            // when the condition fails, nothing is registered.
            if (adapterContainer.JigyoshoAdp.IsFudosanKengyo && !adapterContainer.JigyoshoAdp.IsFudosan)
            {
                var model = new 勘定科目設定_Model_不動産兼業();
                model.jigyoshoAdp = adapterContainer.JigyoshoAdp;

                unityConatiner.RegisterInstance(typeof(勘定科目設定_Model_不動産兼業), model);
            }
        }
    }

    public class 勘定科目設定_Model_不動産兼業 : 勘定科目設定_Model
    {
        /// <summary>
        /// Always uses the FudosanSub endpoint, whatever jigyoshoAdp says.
        /// </summary>
        public 勘定科目設定_Model_不動産兼業() : base(ServiceEndpoint.KanjoKamokuService_FudosanSub) { }

        /// <summary>
        /// Does nothing, so the FudosanSub proxy is kept instead of being replaced by the main
        /// business endpoint.
        /// </summary>
        public override void ResetProxy() { }
    }
}
