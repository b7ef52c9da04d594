/*
 * Asks the server, on a pool thread, whether a registration number is listed as invalid, and
 * reports the outcome through the base worker's callback. StartAsync queues IsBlackListRegisted
 * with the shared cancel flag as the async state. That method checks the server date, resolves the
 * product ID, fetches the auth URL list, and then queries the list check service. AsyncCallback
 * ends the delegate and reports only when Cancel() returns false, so a worker that finishes after
 * another one stays silent. Failures become null or AbendError instead of escaping the pool
 * thread.
 */
using System;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Protect;

namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// 非同期でBlackListの値を取得して非同期クラスです。
    /// </summary>
    internal class BlackListChecker:RegistObtatoRegNo.AsyncWorker
    {
        public BlackListChecker(NetworkSettings settings, ProductInfo product, string obtatoRegNo, Action<RegistAndCheckCompletedEventArgs> callback)
            :base(callback)
        {
            this.Settings = settings;
            this.Product = product;
            ObtatoRegNo = obtatoRegNo;
        }
        protected NetworkSettings Settings { get; private set; }
        protected ProductInfo Product { get; private set; }
        protected string ObtatoRegNo { get; set; }
        public override void StartAsync(AsyncCancelFlag cancelFlag)
        {
            new Func<bool?>(IsBlackListRegisted).BeginInvoke(AsyncCallback, cancelFlag);
        }

        /// <summary>
        /// Returns null on any failure; only an explicit true rejects the number.
        /// </summary>
        private bool? IsBlackListRegisted()
        {
            try
            {
                //サーバー日付取得
                Obtato.NorviTor.Services.CheckSystemDate.ExecuteService(Settings.ValidateSysDateService, DateTime.UtcNow);
                // A failed grade lookup yields 9009 here, so the check still runs.
                int productID = GetProductID(Product);

                // URLリストの取得
                Obtato.NorviTor.Services.Activation.GetUrlList urlList = Obtato.NorviTor.Services.Activation.GetUrlList.ExecuteService(ProtectCode.Key, Settings.AuthUrlListService, productID);
                uint majorVersion = Product.ModuleDefInfo.MajorVersion;
                
                // True means the number is listed; false means it is not.
                return Obtato.NorviTor.Services.BlackListCheck.ExecuteService(ProtectCode.Key, urlList, ObtatoRegNo, majorVersion).IsInvalid;
            }
            catch
            {
                return null;
            }
        }
        private int GetProductID(ProductInfo productInfo)
        {
            try
            {
                return (int)productInfo.GetCurrentGradeDefInfo().ProductID;
            }
            catch
            {
                //9009(アカウント登録なしの試算表無印)
                return 9009;
            }
        }
        private void AsyncCallback(IAsyncResult ar)
        {
            // The first worker to complete wins; later ones do not raise the callback.
            bool canceled = ((AsyncCancelFlag)ar.AsyncState).Cancel();
            try
            {
                // The cast recovers the delegate queued in StartAsync. The outer catch covers the
                // casts, EndInvoke and the callback call.
                var result = ((Func<bool?>)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);

                if (!canceled)
                {
                    // A null result, meaning the check failed, is not treated as listed.
                    if (result.HasValue && result.Value)
                    {
                        // A listed number is reported as an exception; both the unlisted and
                        // failure cases go to AbendError.
                        Cacllback(new RegistAndCheckCompletedEventArgs(new ArgumentException("入力された番号は使用できません。")));
                    }
                    else
                    {
                        Cacllback(new RegistAndCheckCompletedEventArgs(Obtato.IxroTo.BizLogic.Procedures.RegistResult.AbendError, false));
                    }
                }
            }
            catch
            {
                if (!canceled)
                {
                    Cacllback(new RegistAndCheckCompletedEventArgs(Obtato.IxroTo.BizLogic.Procedures.RegistResult.AbendError, false));
                }
            }

        }

    }
}
