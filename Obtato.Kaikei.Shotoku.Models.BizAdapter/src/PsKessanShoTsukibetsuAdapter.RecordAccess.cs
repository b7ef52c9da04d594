using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
    using static KessanshoRec;

    public partial class PsKessanShoTsukibetsuAdapter
    {
        /// <summary>
        /// Reads breakdown id with the ids of its accounts, through a native id list.
        /// </summary>
        private unsafe PsTsukibetsuRecord Get(int id)
        {
            PsTsukibetsuRecord rec = new PsTsukibetsuRecord();
            CKamokuIdListAdapter* pKamokuIdList = Module1.NewKamokuIdList();
            try
            {
                Module1.Tsukibetsu_Get(m_pAdapter, id, rec.Content, pKamokuIdList);
                rec.kamokuVarData = ManagedList(pKamokuIdList);
            }
            finally
            {
                Module1.DeleteKamokuIdList(pKamokuIdList);
            }
            return rec;
        }

        /// <summary>
        /// Saves the record as breakdown id, with the account ids of its kamokuVarData list.
        /// </summary>
        private unsafe void Set(int id, PsTsukibetsuRecord rec)
        {
            CKamokuIdListAdapter* pKamokuIdList = Module1.NewKamokuIdList();
            try
            {
                NativeList(pKamokuIdList, rec.kamokuVarData);
                Module1.Tsukibetsu_Set(m_pAdapter, id, rec.Content, pKamokuIdList);
            }
            finally
            {
                Module1.DeleteKamokuIdList(pKamokuIdList);
            }
        }
    }
}
