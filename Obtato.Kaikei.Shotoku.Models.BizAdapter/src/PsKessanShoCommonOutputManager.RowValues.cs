using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public unsafe partial class PsKessanShoCommonOutputManager
    {
        /// <summary>
        /// 指定したID、行の数値を取得する
        /// </summary>
        public virtual Nullable<double> GetDouble(int id, int row)
        {
            PsDouble value;
            m_pAdapter->GetDouble(id, row, &value);
            return TypeConverter.Managed(&value);
        }

        /// <summary>
        /// 指定したID、行の文字列を設定する
        /// </summary>
        public virtual void SetString(int id, string value, int row)
        {
            m_pAdapter->SetString(id, value, row);
        }

        /// <summary>
        /// 指定したID、行の数値を設定する
        /// </summary>
        public virtual void SetDouble(int id, Nullable<double> value, int row)
        {
            PsDouble native;
            m_pAdapter->SetDouble(id, TypeConverter.Native(&native, value), row);
        }
    }
}
