/*
 * Contract for a change-notifying model holding 年度 and ロード区分, a read-only 該当年度か flag, and an
 * Update method that refreshes its properties.
 */
using System;
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.Models
{
    public interface IShellLoadModel : INotifyPropertyChanged
    {
        /// <summary>年度をモデルから取得・設定する</summary>
        Decimal? 年度 { get; set; }

        /// <summary>ロード区分</summary>
        BOOT_MODULE ロード区分 { get; set; }

        /// <summary>該当年度かを取得する [Read Only]</summary>
        bool 該当年度か { get; }

        /// <summary>プロパティを更新する</summary>
        void Update();
    }
}
