/*
 * Exports, through MEF, an ISmartLoadData implementation so that a container can supply it
 * wherever that interface is imported. Execute forwards to the Communication-layer SmartLoadData
 * and converts its result with the FromChildDataDef extension. That extension copies the result
 * into a SmartLoadDataResultCrossDomain, turning the ResultType enum into an int. The inner object
 * is created in the constructor and disposed by the first explicit Dispose.
 */
using System;
using ISmartLoadData = Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart.ISmartLoadData;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart
{
    /// <summary>
    /// SmartMeisai.XMLを取り込むモジュール
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(ISmartLoadData))]
    public class SmartLoadData : ISmartLoadData, IDisposable
    {
        private bool isDisposed;

        private Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.SmartLoadData instance;

        ~SmartLoadData()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
                return;

            if (disposing)
            {
                // Reached only from Dispose(), never from the finalizer, so the inner object is
                // released deterministically or not at all.
                instance.Dispose();

                instance = null;
            }

            isDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public SmartLoadData()
        {
            instance = new Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTSmart.SmartLoadData();
        }

        public SmartLoadDataResultCrossDomain Execute(IntPtr parent, string url, string jsonDataPath, Guid jigyoshoToken)
        {
            // The inner result is converted right away, so callers never receive the
            // Communication-layer SmartLoadDataResult type itself.
            return instance.Execute(parent, url, jsonDataPath, jigyoshoToken).FromChildDataDef();
        }
    }

    /// <summary>
    /// SmartMeisai.XMLを取り込むモジュールの処理戻り値クラス
    /// </summary>
    public static class SmartLoadDataResultExt
    {
        /// <summary>
        /// Copies the four fields one to one, and d must be non-null because it is dereferenced.
        /// ResultType is cast to int, so an enum member whose value is 2 arrives as 2, and the
        /// cross-domain object carries a plain number instead of the enum.
        /// </summary>
        public static SmartLoadDataResultCrossDomain FromChildDataDef(this SmartLoadDataResult d)
        {
            return new SmartLoadDataResultCrossDomain()
            {
                ResultCode = d.ResultCode,
                ResultMessage = d.ResultMessage,
                ResultType = (int)d.ResultType,
                SmartDataPath = d.SmartDataPath,
            };
        }
    }
}
