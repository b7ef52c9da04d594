/*
 * Checks on a worker thread whether the registration number is registered for the product, and
 * reports one RegistResult through the callback passed to the AsyncWorker base. StartAsync queues
 * IsAcconutRegisted, which checks the server date, resolves the product ID and the URL list, and
 * then asks for the account state. AsyncCallback maps the nullable answer to a result. Failures
 * turn into CheckError instead of exceptions, and the cancel flag's answer decides whether the
 * callback is raised.
 */
using System;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Protect;
using Obtato.NorviTor.Services.Activation;

namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// 非同期でIsAcconutRegistedの値を取得する非同期クラスです。
    /// </summary>

    internal class AccountChecker : RegistObtatoRegNo.AsyncWorker
    {
        public AccountChecker(NetworkSettings settings, ProductInfo product, string obtatoRegNo, Action<RegistAndCheckCompletedEventArgs> callback)
            : base(callback)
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
            // BeginInvoke runs the check on a thread-pool thread and passes cancelFlag through as
            // AsyncState, where AsyncCallback reads it back.
            new Func<bool?>(IsAcconutRegisted).BeginInvoke(AsyncCallback, cancelFlag);
        }

        /// <summary>
        /// Returns null instead of throwing when any step fails, so true and false come only from a
        /// completed account-state answer.
        /// </summary>
        private bool? IsAcconutRegisted()
        {
            try
            {
                //サーバー日付取得
                Obtato.NorviTor.Services.CheckSystemDate.ExecuteService(Settings.ValidateSysDateService, DateTime.UtcNow);
                // Uses a fixed fallback ID when the grade lookup throws.
                int productID = GetProductID(Product);

                // URLリストの取得
                GetUrlList result = GetUrlList.ExecuteService(ProtectCode.Key, Settings.AuthUrlListService, productID);
                int majorVersion = (int)Product.ModuleDefInfo.MajorVersion;

                // The account state is queried at the CUAIF02000 entry of the fetched URL list,
                // using the product's major version.
                return GetAccountState.ExecuteService(result.CUAIF02000, ObtatoRegNo, majorVersion).IsRegisted;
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
            // Cancel() is called before the result is read; when it returns true the outcome is
            // dropped and no callback is raised.
            bool canceled = ((AsyncCancelFlag)ar.AsyncState).Cancel();
            try
            {
                var result = ((Func<bool?>)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate).EndInvoke(ar);
                // Mapping: null gives CheckError, true gives Registed and false gives OnlineError;
                // an exception from EndInvoke also ends in CheckError below.
                var regist_result = Obtato.IxroTo.BizLogic.Procedures.RegistResult.CheckError;
                if (result.HasValue)
                {
                    regist_result = result.Value ? Obtato.IxroTo.BizLogic.Procedures.RegistResult.Registed : Obtato.IxroTo.BizLogic.Procedures.RegistResult.OnlineError;
                }
                if (!canceled)
                {
                    Cacllback(new RegistAndCheckCompletedEventArgs(regist_result, false));
                }
            }

            catch
            {
                if (!canceled)
                {
                    Cacllback(new RegistAndCheckCompletedEventArgs(Obtato.IxroTo.BizLogic.Procedures.RegistResult.CheckError, false));
                }
            }
        }

    }
}
