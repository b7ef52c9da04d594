/*
 * Keeps the same program from being launched repeatedly in quick succession. CanStartProcess
 * records the file name and arguments of each ProcessStartInfo, with a UTC timestamp, in a queue
 * owned by the single shared instance, and answers whether a launch may go ahead. Before each
 * check, expired records are trimmed from the front of the queue. A new record is added only when
 * no matching record is found. Records expire three seconds after creation, or when the clock
 * reads earlier than the recorded time.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Obtato.UserRegistration
{
    /// <summary>
    /// 立て続けにプロセスの起動を行わないようにする
    /// </summary>
    internal sealed class ProcessStartLimitter
    {
        private class Item
        {
            /// <summary>
            /// Lifetime of a record: a second launch with the same file name and arguments inside
            /// this window is refused.
            /// </summary>
            private static readonly TimeSpan Duration = new TimeSpan(0, 0, 3); // 3秒
            public Item(ProcessStartInfo info)
            {
                FileName = info.FileName;
                Arguments = info.Arguments;
                CreateTime = DateTimeOffset.UtcNow;
            }

            /// <summary>
            /// 実行ファイルの名前を取得する
            /// </summary>
            public string FileName { get; private set; }

            /// <summary>
            /// アプリケーションで使用されるコマンドラインの引数を取得する
            /// </summary>
            public string Arguments { get; private set; }

            /// <summary>
            /// 作成された日時を取得する
            /// </summary>
            public DateTimeOffset CreateTime { get; private set; }

            /// <summary>
            /// オブジェクトが等しいかどうかを判定する
            /// </summary>
            /// <param name="info">比較するプロセス起動情報</param>
            /// <returns>オブジェクトが等しい場合は true、それ以外の場合は false</returns>
            public bool IsEqual(ProcessStartInfo info)
            {
                return FileName == info.FileName
                    && Arguments == info.Arguments;
            }

            /// <summary>
            /// 期限切れになっているかどうかを判定する
            /// </summary>
            /// <returns>期限切れの場合は true、それ以外の場合は false</returns>
            public bool IsExpired()
            {
                TimeSpan elapsed = DateTimeOffset.UtcNow - CreateTime;
                // A negative elapsed time, as after the system clock is set back, also counts as
                // expired, so a record cannot block launches until the clock catches up.
                return Duration < elapsed || TimeSpan.Zero > elapsed;
            }            
        }

        /// <summary>
        /// ProcessStartLimitterのシングルトンインスタンス
        /// </summary>
        private static ProcessStartLimitter instance;

        /// <summary>
        /// キュー
        /// </summary>
        private Queue<Item> queue = new Queue<Item>();

        /// <summary>
        /// シングルトンクラスなのでprivate宣言
        /// </summary>
        private ProcessStartLimitter()
        {
            
        }

        /// <summary>
        /// ProcessStartLimitterの唯一のインスタンスを取得する
        /// </summary>
        public static ProcessStartLimitter Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new ProcessStartLimitter();
                }

                return instance;
            }
        }

        /// <summary>
        /// プロセスを起動してよいか判定する
        /// </summary>
        /// <param name="info">起動するプロセスの情報</param>
        /// <returns>プロセスを起動してよい場合は true、それ以外の場合は false</returns>
        public bool CanStartProcess(ProcessStartInfo info)
        {
            DequeExpired();

            // A match needs exact, case-sensitive equality of both the file name and the
            // arguments.
            Item item = queue.FirstOrDefault(i => i.IsEqual(info));

            if (item == null)
            {
                queue.Enqueue(new Item(info));
                return true;
            }
            else
            {
                // DequeExpired only trims from the front, so a match further back may already be
                // expired. In that case this returns true without adding a fresh record; a live
                // match returns false.
                return item.IsExpired();
            }
        }

        /// <summary>
        /// 期限切れの要素を取り除く
        /// </summary>
        private void DequeExpired()
        {
            while (queue.Count > 0)
            {
                // Trimming stops at the first record that has not expired, leaving everything
                // behind it in place.
                if (queue.Peek().IsExpired() == false)
                {
                    break;
                }

                queue.Dequeue();
            }
        }
    }
}
