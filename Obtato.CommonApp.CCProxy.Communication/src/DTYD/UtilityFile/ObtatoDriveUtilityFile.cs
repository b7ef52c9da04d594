/*
 * Extension helpers: casts between bytes and FileAttributeType, and a success test for
 * AuthSupportInfo.
 */
using System;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.UtilityFile
{
    /// <summary>
    /// ファイル属性列挙型（拡張メソッド）
    /// </summary>
    public static class FileAttributeTypeExtension
    {
        /// <summary>
        /// ファイル属性列挙型値へ変換
        /// </summary>
        /// <param name="b">変換対象値</param>
        /// <returns>変換値</returns>
        public static FileAttributeType ToFileAttributeType(
            this byte b)
        {
            // Plain cast with no range check, so a byte with no named enum member still converts.
            // Calling ToByte on the result gives the same byte back.
            return (FileAttributeType)b;
        }

        /// <summary>
        /// バイト変数値へ変換
        /// </summary>
        /// <param name="t">変換対象の列挙型値</param>
        /// <returns>変換値</returns>
        public static Byte ToByte(
            this FileAttributeType t)
        {
            return (Byte)t;
        }
    }
}

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.UtilityFile
{    
    internal static class AuthSupportInfoExtension
    {
        public static Boolean IsSuccess(
            this AuthSupportInfo info)
        {
            // A null info gives false. Otherwise only the exact, case-sensitive string "success"
            // counts, so "Success" gives false.
            return
                info != null &&
                info.Result == "success";
        }
    }


}
