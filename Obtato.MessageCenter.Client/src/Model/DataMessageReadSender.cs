/*
 * Queues read-receipt requests and sends them to the server one at a time on a background thread.
 * Start adds a KidokuSendInfo to the queue under the shared lock and starts a worker thread when
 * none is running. The worker takes items out under the same lock and calls
 * ObtatoDriveApi.SendKidoku outside it, so the caller of Start does not wait on the network. The
 * worker ends when the queue is empty or when a response is not OK, and logs that case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using Obtato.Drive.OLRenkei.Interface.DTO;
using Obtato.MessageCenter.Client.OLRenkei;
using Obtato.MessageCenter.Client.Log;

namespace Obtato.MessageCenter.Client.Model
{
    internal sealed class DataMessageReadSender
    {
        /// <summary>
        /// Guards both the lazy creation of the singleton and each read or change of the queue, so
        /// callers of Start and the worker never touch the queue at the same time.
        /// </summary>
        private static object lockObj = new object();

        private static DataMessageReadSender instance = null;
        private System.Threading.Thread thread = null;
        private System.Collections.Generic.Queue<KidokuSendInfo> queue = null;

        public static DataMessageReadSender Singleton
        {
            get
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        instance = new DataMessageReadSender();
                    }
                    return instance;
                }
            }
        }

        private DataMessageReadSender()
        {
            queue = new System.Collections.Generic.Queue<KidokuSendInfo>();
        }

        /// <summary>
        /// メッセージ既読送信処理を開始します。
        /// </summary>
        public void Start(KidokuSendInfo info)
        {
            lock (lockObj)
            {
                queue.Enqueue(info);
            }
            

            // A worker is started only when there is none yet or the previous one has ended. A
            // live worker checks the queue again before each send.
            if(thread == null || thread.IsAlive == false)
            {
                thread = new System.Threading.Thread(()=>{
                    Task();
                    });
                thread.Start();
            }
        }

        /// <summary>
        /// メッセージ既読送信処理実装
        /// </summary>
        private void Task()
        {
            try
            {
                KidokuSendInfo info;
                ResponseInfo res;

                do
                {
                    lock (lockObj)
                    {
                        // An empty queue ends the worker thread. The next Start call creates a new
                        // one.
                        if(queue.Count <= 0)
                        {
                            return;
                        }

                        info = queue.Dequeue();
                    }

                    // The network call runs outside the lock, so Start can keep enqueueing while a
                    // send is in progress.
                    res = ObtatoDriveApi.SendKidoku(info.token,info.serviceType,info.serviceKey,info.lastCommentDateTime);

                    // A non-OK status becomes an exception so the catch below logs it. This ends
                    // the worker, and items still queued stay there until a later Start starts
                    // another thread.
                    if (res.HeaderInfo.StatusCode != ObtatoDataMessageModel.ObtatoDriveApi_StatusCode_OK)
                    {
                        throw new Exception(string.Format("ObtatoDriveApi.SendKidoku {0}", ObtatoDataMessageModel.GetObtatoDriveApiErrorString(res.HeaderInfo)));

                    }

                } while (res.HeaderInfo.StatusCode == ObtatoDataMessageModel.ObtatoDriveApi_StatusCode_OK);

            }
            catch (Exception ex)
            {
                // Errors are logged with maintenance code (1000, 140) and are not rethrown, so a
                // failed send does not reach the thread that called Start.
                Logger.Instance.Error(new MaintenanceCode(1000, 140), "メッセージ既読送信エラー", ex);
            }

        }


    }
}
