using System;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.ModuleDef;

namespace Obtato.IxroTo.BizLogic.DradSoft
{
    /// <summary>
    /// PC の日付が製品の提供日より前になっていないかを調べます。
    /// </summary>
    public static class MinimumSystemDateChecker
    {
        /// <summary>
        /// PC の日付 (UTC) が製品の提供日より前なら、提供日を最後に確かめた日付として記録します。
        /// 以後 <see cref="ClientInfo.HasSystemDateError"/> が true になり、サーバーの日付で回復するまで日付の誤りとして扱います。
        /// </summary>
        public static void CheckSystemDate(ModuleDefInfo moduleDefInfo)
        {
            var releaseDate = moduleDefInfo.ReleaseDate;
            if (releaseDate.HasValue && DateTime.UtcNow.Date < releaseDate.Value.Date && !ClientInfo.Instance.HasSystemDateError)
            {
                ClientInfo.Instance.UpdateServerDate(releaseDate.Value.Date);
            }
        }
    }
}
