using System;
using System.Globalization;

namespace Obtato.MessageCenter.Client.Log
{
    /// <summary>
    /// ログに付ける保守コード。主コードと枝番からなり、"61400-7" のように表します。
    /// </summary>
    [Serializable]
    public class MaintenanceCode
    {
        /// <param name="code">主コード</param>
        /// <param name="subCode">枝番</param>
        public MaintenanceCode(int code, int subCode)
        {
            Code = code;
            SubCode = subCode;
        }

        /// <summary>主コード</summary>
        public int Code { get; private set; }

        /// <summary>枝番</summary>
        public int SubCode { get; private set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}-{1}", Code, SubCode);
        }
    }
}
