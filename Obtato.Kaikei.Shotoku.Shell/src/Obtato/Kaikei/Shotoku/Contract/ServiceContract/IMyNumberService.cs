/*
 * WCF contract by which a client asks for a MyNumberSet, the held My Number values gathered into
 * one string and two string lists.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract {

    /// <summary>
    /// Plain data carrier sent over WCF; Haigusha holds one value, while FuyoShinzoku and
    /// JigyoSenjusha each hold a list.
    /// </summary>
    public class MyNumberSet {
        public string Haigusha { get; set; }
        public List<string> FuyoShinzoku { get; set; }
        public List<string> JigyoSenjusha { get; set; }
    }

    /// <summary>
    /// マイナンバー 取得サービス インターフェース定義
    /// </summary>
    [ServiceContract()]
    public interface IMyNumberService : IDisposable {
        /// <summary>
        /// マイナンバーを得る 依頼
        /// </summary>
        [OperationContract]
        MyNumberSet GetMyNumberSet();

    }


}
