/*
 * WCF contract that turns the read-only business-office properties of IJigyoshoSetteiLogic into
 * Get and Is methods, because service operations must be methods. It exposes dates, business type,
 * names, addresses, phone numbers, account system and electronic-book status. It does not expose
 * the MyNumber accessors, IsMenzei, IsKaniKazei or IsExistKazeiKikanKaishibi.
 */
using System;
using System.ServiceModel;
using BizLogic = Obtato.Kaikei.Shotoku.Models.BizService.BizLogic;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.ServiceContract 
{
    /// <summary>
    /// 事業所設定サービス 事業所設定サービス用
    /// </summary>
    [System.ServiceModel.ServiceContract]
    public interface IJigyoshoSetteiService
        : IDisposable
    {
        #region メソッド
        /// <summary>
        /// Nullable, so callers must handle a missing start date, and the same applies to GetEOP.
        /// </summary>
        [OperationContract]
        System.Nullable<DateTime> GetBOP();

        [OperationContract]
        System.Nullable<DateTime> GetEOP();

        /// <summary>
        /// KessanshoType resolves to the Data namespace through the using directive, and it is a
        /// distinct type from the adapter-level KessanshoDef.KessanshoType in the wrapper.
        /// </summary>
        [OperationContract]
        KessanshoType GetGyoshu();

        [OperationContract]
        bool IsFudosan();

        [OperationContract]
        bool IsFudosanKengyo();

        [OperationContract]
        bool IsIppan();

        [OperationContract]
        bool IsKojin();

        [OperationContract]
        bool IsNogyo();

        [OperationContract]
        string GetKaishaName();

        /// <summary>
        /// Returns a plain int, while the wrapper exposes the CommonDef.KamokuTaikei enum.
        /// </summary>
        [OperationContract]
        int GetKamokuTaikei();

        [OperationContract]
        Data.ShinkokuKind GetShinkokuKind();

        [OperationContract]
        bool UseSeizoGenka();

        [OperationContract]
        string GetAddress1();

        [OperationContract]
        string GetAddress2();

        [OperationContract]
        string GetTelNo1();

        [OperationContract]
        string GetTelNo2();

        [OperationContract]
        string GetTelNo3();

        [OperationContract]
        string GetJigyonushiName();

		[OperationContract]
		bool IsDenshiChoboOn();
        #endregion
    }
}
