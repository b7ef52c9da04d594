/*
 * Converts between the permission codes stored in the user and business group masters, the
 * ObtatoDriveAccessRight enum, and the symbols shown on screen. One case-insensitive dictionary
 * backs both directions, so the three codes and three rights are paired in one place. None stands
 * for any blank or unknown code and maps back to an empty string.
 */
using System;
using System.Collections.Generic;

namespace Obtato.Drive.Client.Model.Presentation.Managements.Enums
{
    /// <summary>
    /// ユーザー／ビジネスグループマスタのPERMISSIONS列に対応するアクセス権の変換。
    /// </summary>
    public static class ObtatoDriveAccessRightExtensions
    {
        /// <summary>
        /// Keys compare with OrdinalIgnoreCase, so "full" and "Full" both match FULL;
        /// ConvertFromEnumToDB returns the keys exactly as written here.
        /// </summary>
        private static readonly IReadOnlyDictionary<string, ObtatoDriveAccessRight> MasterPermissionCodeToAccessRight =
            new Dictionary<string, ObtatoDriveAccessRight>(StringComparer.OrdinalIgnoreCase)
            {
                ["FULL"] = ObtatoDriveAccessRight.Full,
                ["NO_DELETE"] = ObtatoDriveAccessRight.NoDelete,
                ["NO_ACCESS"] = ObtatoDriveAccessRight.NoAccess,
            };

        /// <summary>
        /// マスタ保存の FULL / NO_DELETE / NO_ACCESSを表示記号に変換する。
        /// </summary>
        public static string ToScreenSymbolFromMasterCode(
            this string masterPermissionCode)
        {
            // A code that does not convert becomes None, and ToSymbolString turns None into an
            // empty string.
            return ConvertFromDBToEnum(masterPermissionCode).ToSymbolString();
        }

        /// <summary>アクセス権を表示記号に変換する。</summary>
        public static string ToSymbolString(this ObtatoDriveAccessRight accessRight)
        {
            switch (accessRight)
            {
                case ObtatoDriveAccessRight.Full:
                    return "◎";
                case ObtatoDriveAccessRight.NoDelete:
                    return "○";
                case ObtatoDriveAccessRight.NoAccess:
                    return "×";
                default:
                    return "";
            }
        }

        #region DBとenumで取り違えないための変換関数

        /// <summary>
        /// DBの権限を表す文字列をenumに変換する
        /// </summary>
        public static ObtatoDriveAccessRight ConvertFromDBToEnum(this string dbCode)
        {
            if (string.IsNullOrWhiteSpace(dbCode))
                return ObtatoDriveAccessRight.None;

            // Surrounding spaces are trimmed before lookup: " no_delete " gives NoDelete, while
            // "NODELETE" gives None.
            if (!MasterPermissionCodeToAccessRight.TryGetValue(dbCode.Trim(), out var right))
            {
                return ObtatoDriveAccessRight.None;
            }

            return right;
        }

        /// <summary>
        /// enumをDBに格納する文字列に変換する
        /// </summary>
        public static string ConvertFromEnumToDB(this ObtatoDriveAccessRight enumCode)
        {
            // Round trip example: "full" becomes Full when read and comes back here as "FULL", so
            // saving normalizes case.
            if (enumCode == ObtatoDriveAccessRight.None)
                return string.Empty;

            // A linear search over the three pairs; a value with no key, including an undefined
            // enum value, yields an empty string.
            foreach (var pair in MasterPermissionCodeToAccessRight)
            {
                if (pair.Value == enumCode)
                    return pair.Key;
            }

            return string.Empty;
        }
        #endregion
    }
}
