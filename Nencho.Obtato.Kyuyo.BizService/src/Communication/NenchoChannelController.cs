/*
 * Sends notifications and view requests from the work module to the year-end adjustment WPF side
 * through the base class's Channel. NullNenchoService, whose methods do nothing, is treated as the
 * no-connection case. Most calls here log any exception as an error and then swallow it, so a
 * missing or broken channel never interrupts the caller. IsNaviFrameLoaded instead logs the
 * failure and rethrows it, so the caller sees the error rather than a false result.
 */
using System;
using System.ComponentModel.Composition;
using System.ServiceModel.Channels;
using System.ServiceModel;
using Obtato.Kyuyo.MainUnit.BizService;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Nencho.Obtato.Kyuyo.ServiceContract;

namespace Nencho.Obtato.Kyuyo.BizService.Communication
{
	/// <summary>
	/// 年調WPFとの、年調ワークモジュール間通信機能を提供するクラス
	/// </summary>
	[Export(typeof(INenchoChannelController))]
	public class NenchoChannelController : ChannelController<INenchoService, NullNenchoService>,
		INenchoChannelController
	{
		#region "Properties"
		protected override string ClientEndpointName
		{
			get
			{
				Logger.Instance.Debug("enter");
				try
				{
                    return "Nencho.Obtato.Kyuyo.BizService.NenchoServiceChannel";
				}
				finally
				{
					Logger.Instance.Debug("exit");
				}
			}
		}
		#endregion "Properties"

        #region "Methods Public"

		/// <summary>
		/// 給与データの変更中の通知
		/// </summary>
		/// <param name="kind"></param>
		public void NotifyOfPayrollDataChanging(UpdateKind kind)
		{
			Logger.Instance.Debug("enter");
			try
			{
				// If Channel is null or faulted, the exception is logged and dropped, and the
				// caller gets no sign that the notification was lost.
				Channel.NotifyOfPayrollDataChanging(kind);
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex.Message, ex);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

		/// <summary>
		/// 給与データの終了を通知
		/// </summary>
		public void NotifyOfPayrollDataClosing()
		{
			Logger.Instance.Debug("enter");
			try
			{
				Channel.NotifyOfPayrollDataClosing();
			}
			catch (Exception ex)
			{
				Logger.Instance.Error(ex.Message, ex);
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

        /// <summary>
        /// 従業員と進行書ビュー種
        /// 別とを指定して年調WPFの特定ビューを表示依頼
        /// </summary>
        /// <param name="empID">従業員ID</param>
        /// <param name="viewKind">ビュー種別（申告書、源泉徴収表）</param>
        public void OpenSpecificView(long empID, NenchoViewKind viewKind)
        {
            Logger.Instance.Debug("enter");
            try
            {
                Channel.OpenSpecificView(empID, viewKind);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.Message, ex);
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

		/// <summary>
		/// 通信チャネルが確立されているかどうかを返します
		/// </summary>
		/// <returns>確立されているかどうか</returns>
		public bool IsEstablished()
		{
			Logger.Instance.Debug("enter");
			try
			{
				// A NullNenchoService answers every call without connecting, so it counts as not
				// established even though calls on it succeed.
				if ((Channel == null) || (Channel is NullNenchoService))
				{
					return false;
				}
                // Only a channel that implements IClientChannel gets past this cast; the
                // NullNenchoService case has already returned above.
                CommunicationState state = ((IClientChannel)Channel).State;
				// This check accepts Created and Opening as well as Opened, so it is looser than
				// KyuyoHostController.IsEstablished. Closing, Closed and Faulted return false.
				if ((state == CommunicationState.Opened) ||
					(state == CommunicationState.Created) ||
					(state == CommunicationState.Opening))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			finally
			{
				Logger.Instance.Debug("exit");
			}
		}

        //リーダー連動エラーメッセージ表示
        public void SetShowSystemFusenWarning(bool isShowSystemFusenWarning)
        {
            Logger.Instance.Debug("enter");
            try
            {
                Channel.SetShowSystemFusenWarning(isShowSystemFusenWarning);
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.Message, ex);
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
        }

        /// <summary>
        /// 給与ナビゲートフレームが開かれているか確認
        /// </summary>
        /// <returns>True：開かれている</returns>
        public bool IsNaviFrameLoaded()
        {
            Logger.Instance.Debug("enter");
            bool res = false;
            try
            {
                // With a NullNenchoService channel, this returns false without any communication.
                res = Channel.IsNaviFrameLoaded();
            }
            catch (Exception ex)
            {
                Logger.Instance.Error(ex.Message, ex);
                // Unlike the other calls in this class, the failure is rethrown after logging, so
                // callers must handle it.
                throw ex;
            }
            finally
            {
                Logger.Instance.Debug("exit");
            }
            return res;
        }
        #endregion "Methods Public"
	}
}
