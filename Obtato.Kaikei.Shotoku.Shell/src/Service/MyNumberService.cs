/*
 * WCF service, one instance for all calls, that answers GetMyNumberSet from the values held in
 * KojinBangoCacher.Instatnce; construction and Dispose do nothing.
 */
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.Main.Service {
    /// <summary>
    /// マイナンバー 取得サービス
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single,
                     IncludeExceptionDetailInFaults = true)]
    public class MyNumberService : IMyNumberService , IDisposable {
        public MyNumberService() {
        }

        public void Dispose() {

        }

        /// <summary>
        /// マイナンバーを得る 依頼
        /// </summary>
        public MyNumberSet GetMyNumberSet()
        {
            // Both lists are copied into new List instances, so the returned set never shares list
            // objects with the cache; Haigusha is a string and is passed as is.
            return new MyNumberSet()
                       {
                           Haigusha =  KojinBangoCacher.Instatnce.Haigusha,
                           FuyoShinzoku = new List<string>(KojinBangoCacher.Instatnce.FuyoShinzoku),
                           JigyoSenjusha = new List<string>(KojinBangoCacher.Instatnce.JigyoSenjusha)
            };

        }

    }



}
