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
    }
}
