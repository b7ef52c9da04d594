/*
 * WCF service contract for the e-Tax settings: each property of IEtaxSetteiLogic appears here as a
 * pair of Get and Set operations, because service operations are methods, plus the address lookup.
 * Each value keeps the same type as in the logic interface, whether int or string.
 */
using System;
using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract
{
    /// <summary>
    /// e-Tax設定Serviceコントラクト。
    /// </summary>
    [ServiceContract]
    public interface IEtaxSetteiService : IDisposable
    {
        #region 個別プロパティアクセッサ

        /// <summary>
        /// Getters take no arguments and setters return nothing, so changing a value takes one call
        /// and reading it back takes another.
        /// </summary>
        [OperationContract]
        string GetAddr();
        [OperationContract]
        void SetAddr(string value);

        [OperationContract]
        string GetFurigana();
        [OperationContract]
        void SetFurigana(string value);

        [OperationContract]
        string GetJisAreaCode();
        [OperationContract]
        void SetJisAreaCode(string value);

        [OperationContract]
        string GetKyokushoCode();
        [OperationContract]
        void SetKyokushoCode(string value);

        [OperationContract]
        string GetName();
        [OperationContract]
        void SetName(string value);

        /// <summary>
        /// prefCode travels as int, while every other code except zeimushoCode travels as a string.
        /// </summary>
        [OperationContract]
        int GetPrefCode();
        [OperationContract]
        void SetPrefCode(int value);

        [OperationContract]
        string GetSoftNM();
        [OperationContract]
        void SetSoftNM(string value);

        [OperationContract]
        string GetTelNo1();
        [OperationContract]
        void SetTelNo1(string value);

        [OperationContract]
        string GetTelNo2();
        [OperationContract]
        void SetTelNo2(string value);

        [OperationContract]
        string GetTelNo3();
        [OperationContract]
        void SetTelNo3(string value);

        [OperationContract]
        string GetUserCode();
        [OperationContract]
        void SetUserCode(string value);

        [OperationContract]
        int GetZeimushoCode();
        [OperationContract]
        void SetZeimushoCode(int value);

        [OperationContract]
        string GetZipCode1();
        [OperationContract]
        void SetZipCode1(string value);

        [OperationContract]
        string GetZipCode2();
        [OperationContract]
        void SetZipCode2(string value);

        /// <summary>
        /// The only operation that is not a getter or setter; it takes an address string and
        /// returns a code string.
        /// </summary>
        [OperationContract]
        string SearchJISAreaCode(string strAddress);

        /// <summary>
        /// The five notification settings follow, each exchanged as an int.
        /// </summary>
        [OperationContract]
        int GetNotifyShohiKanpu();
        [OperationContract]
        void SetNotifyShohiKanpu(int value);

        [OperationContract]
        int GetNotifyShohiKasan();
        [OperationContract]
        void SetNotifyShohiKasan(int value);

        [OperationContract]
        int GetNotifvelleVexKanpu();
        [OperationContract]
        void SetNotifvelleVexKanpu(int value);

        [OperationContract]
        int GetNotifvelleVexYotei();
        [OperationContract]
        void SetNotifvelleVexYotei(int value);

        [OperationContract]
        int GetNotifvelleVexKasan();
        [OperationContract]
        void SetNotifvelleVexKasan(int value);

        #endregion
    }
}
