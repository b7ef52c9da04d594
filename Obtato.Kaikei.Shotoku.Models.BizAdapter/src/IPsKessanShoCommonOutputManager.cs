/*
 * Field store addressed by int id and an optional row, with typed string, double and KBN
 * accessors. Update reports success as a bool, and the cache can be reloaded.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    public interface IPsKessanShoCommonOutputManager : IDisposable
    {
        String GetString(int id, int row);
        String GetString(int id);

        Nullable<Double> GetDouble(int id, int row);
        Int32 GetKBN(int id);
        int GetRowCount(int id);
        void SetString(int id, String value, int row);
        void SetString(int id, String value);

        void SetDouble(int id, Nullable<double> value, int row);
        void SetKBN(int id, int value);
        bool Update();

        void ReloadCache();
    }
}
