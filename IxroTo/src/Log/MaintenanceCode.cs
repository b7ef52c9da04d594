using System;
using System.Globalization;

namespace Obtato.IxroTo.Log
{
    /// <summary>
    /// ログとエラー表示に付ける保守コードです。主コードと枝番からなり、"13027-1" のように表します。
    /// </summary>
    [Serializable]
    public class MaintenanceCode
    {
        /// <param name="code">主コード</param>
        public MaintenanceCode(int code)
            : this(code, 0)
        {
        }

        /// <param name="code">主コード</param>
        /// <param name="subCode">枝番 (0 は枝番なし)</param>
        public MaintenanceCode(int code, int subCode)
        {
            this.Code = code;
            this.SubCode = subCode;
        }

        /// <summary>主コードを取得します。</summary>
        public int Code { get; private set; }

        /// <summary>枝番を取得します。</summary>
        public int SubCode { get; private set; }

        /// <summary>枝番が 0 のときは主コードだけを返します。</summary>
        public override string ToString()
        {
            return this.SubCode == 0
                ? this.Code.ToString(CultureInfo.InvariantCulture)
                : string.Format(CultureInfo.InvariantCulture, "{0}-{1}", this.Code, this.SubCode);
        }
    }
}
