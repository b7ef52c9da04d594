using System;

namespace Obtato.YmUtil.Toolkit
{
    /// <summary>
    /// 実行環境の情報です。
    /// </summary>
    public static class SystemEnvironment
    {
        /// <summary>コンピューター名を返します。</summary>
        public static string GetComputerName()
        {
            return Environment.MachineName;
        }

        /// <summary>このプロセスが管理者権限で動いているかどうかを返します。</summary>
        public static bool IsUserAdministrator()
        {
            using (var identity = System.Security.Principal.WindowsIdentity.GetCurrent())
            {
                return new System.Security.Principal.WindowsPrincipal(identity).IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator);
            }
        }
    }
}
