using System;
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>決算書チェッククラス。</summary>
    public interface IKessanshoDataCheck : IDisposable, IDataCheckBase
    {
        /// <summary>外部エラーが存在するか</summary>
        bool 外部エラーが存在するか { get; }

        /// <summary>控除額チェック失敗か</summary>
        bool 控除額チェック失敗か { get; }

        /// <summary>減価償却チェック失敗か</summary>
        bool 減価償却チェック失敗か { get; }

        /// <summary>普通償却チェック失敗か</summary>
        bool 普通償却チェック失敗か { get; }

        /// <summary>帳票エラー情報。</summary>
        I帳票エラー情報 帳票エラー情報 { get; set; }

        /// <summary>内訳金額をチェックする。</summary>
        /// <param name="data">エラーチェックしたいデータ</param>
        void 内訳金額のチェック(INotifyPropertyChanged data);

        /// <summary>印刷エラーをチェックする。</summary>
        void 印刷エラーのチェック();

        /// <summary>eTAX出力エラーをチェックする。</summary>
        void eTax出力エラーのチェック();

        /// <summary>前年度のデータが存在するか判定結果クリア</summary>
        void  前年度のデータが存在するか判定結果クリア();
    }
}
