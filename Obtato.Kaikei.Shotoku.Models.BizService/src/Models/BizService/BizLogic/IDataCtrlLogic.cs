using System;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// データ制御ロジックのインターフェース
    /// </summary>
    public interface IDataCtrlLogic : IDisposable
    {
        /// <summary>
        /// データベースを開いていたら true
        /// </summary>
        bool IsOpenDatabase {get;}

        /// <summary>
        /// 毎年清算の青色申告個人かどうかを返します。
        /// </summary>
        bool IsBIppan { get; }

        /// <summary>
        /// 毎年清算の青色不動産かどうかを返します。
        /// </summary>
        bool IsBFudosan { get; }

        /// <summary>
        /// 毎年清算の青色建設業かどうかを返します。
        /// </summary>
        bool IsBKengyo { get; }

        /// <summary>
        /// 毎年清算の白色個人かどうかを返します。
        /// </summary>
        bool IsWIppan { get; }

        /// <summary>
        /// 毎年清算の白色不動産かどうかを返します。
        /// </summary>
        bool IsWFudosan { get; }

        /// <summary>
        /// 毎年清算の白色建設業かどうかを返します。
        /// </summary>
        bool IsWKengyo { get; }

        /// <summary>
        /// 個人かどうかを返します。
        /// </summary>
        bool IsIppan { get;}

        /// <summary>
        /// 青色農業かどうかを返します。
        /// </summary>
        bool IsNogyo { get; }

        /// <summary>
        /// 青色不動産かどうかを返します。
        /// </summary>
        bool IsFudosan { get; }

        /// <summary>
        /// 青色建設業かどうかを返します。
        /// </summary>
        bool IsKengyo { get; }
    }
}
