/*
 * Enumerations shared with plugins for base-info change notifications and for kinds of data
 * operation.
 */
namespace Obtato.Kaikei.Plugin.Proxy
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 変更が発生した基本情報の種類です。
    /// </summary>
    [Flags]
    [Guid("05766EF0-3807-4377-8AEA-6BDCD1AA2F7A")]
    public enum BaseInfoType
    {
        /// <summary>
        /// The two flags use distinct bits, so a single notification can report both kinds combined
        /// as 3.
        /// </summary>
        KamokuTaikei = 1,
        ShinkokuKind = 2
    }

    /// <summary>
    /// データ操作の種類です。
    /// </summary>
    [Guid("E40A20A2-CAD8-4C75-981A-4534FE39C1A2")]
    public enum DataCopyType
    {
        /// <summary>
        /// Each kind's number is spelled out, so it stays fixed when passed across COM.
        /// </summary>
        DCP_CopyDataProc = 0,
        DCP_CarryOverProc = 1,
        DCP_AgainProc = 2,
        DCP_ReplicaProc = 3,
        DCP_BackupProc = 4,
        DCP_RestoreProc = 5,
        DCP_RemoveProc = 6,
        DCP_BackupInitImageProc = 7,
        DCP_RestoreInitImageProc = 8,
        DCP_CopyAllDataProc = 9
    }
}
