/*
 * Decides whether a communication failure is reported, and shows one fixed error resource through
 * a MessageWrapper built in the constructor.
 */
using System;
using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.Contract
{
    public class FaultMessageDispatcher
    {
        private IMessageWrapper messageWrapper;

        public FaultMessageDispatcher()
        {
            this.messageWrapper = new MessageWrapper();
        }

        /// <summary>
        /// 通信時の例外を元にメッセージダイアログへ表示するメッセージを切り替える。
        /// </summary>
        /// <param name="e">例外オブジェクト</param>
        public void ShowMessage(Exception e)
        {
            //エラー出力対象でない場合は処理を終了する。
            if (e == null)
            {
                return;
            }

            // The whole inner-exception chain is searched, so a wrapped endpoint-not-found failure
            // is also kept silent.
            if (e.IsOrContains(typeof(EndpointNotFoundException)))
            {
                //ローカルのIISが起動していない場合は該当エラーが発生するが、エラーメッセージを出力しない。
                return;
            }

            this.messageWrapper.ShowError(Properties.Resources.MSG_0005);
        }
    }
}
