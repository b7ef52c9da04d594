/*
 * Writes log messages to a text file under the user's Personal folder and hands each write to the
 * thread pool so callers do not wait on disk IO. The file name joins the assembly name, AppDomain
 * id and a timestamp. The constructor opens that file in append mode with AutoFlush on and wraps
 * it in a TextLogger. Log queues a work item that escapes line breaks and writes under a lock;
 * after any failed write a flag makes later calls drop their messages. CreateLogger shares one
 * instance through a weak reference and falls back to EmptyLogger when the file cannot be opened.
 */
#region ausing

using System;
using System.IO;
using Microsoft.Practices.Composite.Logging;
using System.Threading;
using System.Reflection;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Contract;
using System.ServiceModel;
using Obtato.Kaikei.Common;
#endregion

namespace Obtato.Kaikei.eTax
{
	/// <summary>
	/// 非同期ログ出力を行う TextLogger です。
	/// </summary>
	public class AsyncTextLogger : ILoggerFacade
	{
		public AsyncTextLogger()
		{
			// Append mode means a second logger created within the same second adds to the
			// existing file instead of truncating it.
			StreamWriter writer = new StreamWriter(CreateFilePath(), true);
			writer.AutoFlush = true;
			_logger = new TextLogger(writer);
		}

		static public string CreateFilePath()
		{
			string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"Obtato\SystemLog\Plugins");
			if (!Directory.Exists(folderPath))
			{
				Directory.CreateDirectory(folderPath);
			}
			string name = Assembly.GetExecutingAssembly().GetName().Name;
			string date = DateTime.Now.ToString("yyyyMMdd_HHmmss");
			string logname = string.Format("{0}_{1}_{2}.txt", name, AppDomain.CurrentDomain.Id, date);
			return Path.Combine(folderPath, logname);
		}

		#region ILoggerFacade メンバ

		public void Log(string message, Category category, Priority priority)
		{
			// Once any queued write has failed, later messages are dropped here without being
			// queued.
			if (_error)
			{
				return;
			}
			ThreadPool.QueueUserWorkItem(state =>
			{
				try
				{
					// Pool threads may run work items at the same time and in any order, so the
					// lock keeps entries from interleaving, though they may not appear in call
					// order.
					lock (_locker)
					{
						// Turns CR and LF into the literal two-character text \r and \n, so a
						// multi-line message such as a stack trace stays on one line of the file.
						message = message.Replace("\r", @"\r").Replace("\n", @"\n");
						_logger.Log(message, category, priority);
					}
				}
				catch (Exception)
				{
					_error = true;
				}
			});
		}

		#endregion

		/// <summary>
		/// テキストファイルに出力するロガーを作成します。
		/// </summary>
		/// <returns></returns>
		public static ILoggerFacade CreateLogger()
		{
			// The weak reference lets the logger be collected once no caller holds it; the next
			// call then builds a new one, which gets a new file name.
			if (!_instance.IsAlive)
			{
				try
				{
					_instance.Target = new AsyncTextLogger();
				}
				catch (Exception)
				{
					// ログファイルの作成に失敗した場合。
					_instance.Target = new EmptyLogger();
				}
			}
			return (ILoggerFacade)_instance.Target;
		}

		#region メンバー定義

		private TextLogger _logger;
		private bool _error;			// ログファイルに対するIO処理が失敗した場合に True

		static private WeakReference _instance = new WeakReference(null);

		#endregion

		private object _locker = new object();
	}

	#region ILoggerFacade 拡張メソッド

	/// <summary>
	/// ILoggerFacadeインターフェイスの拡張メソッドクラスです。<br />
	/// </summary>
	public static class LoggerFacadeExtension
	{
		/// <summary>
		/// 例外をログ記録します。
		/// </summary>
		/// <param name="logger"></param>
		/// <param name="e"></param>
		public static void LogException(this ILoggerFacade logger, Exception e)
		{
			LogException(logger, e, Priority.High);
		}

		/// <summary>
		/// 指定した優先度で、例外をログ記録します。
		/// </summary>
		/// <param name="logger"></param>
		/// <param name="e"></param>
		/// <param name="priority"></param>
		public static void LogException(this ILoggerFacade logger, Exception e, Priority priority)
		{
			// Exception.ToString includes the type, message, stack trace and inner exceptions.
			logger.Log(e.ToString(), Category.Exception, priority);
		}
	}

	#endregion ILoggerFacade 拡張メソッド
}
