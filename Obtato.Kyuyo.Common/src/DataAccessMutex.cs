/*
 * Signals across processes in the same session, through a named mutex, whether data is available.
 * StartMutex creates and holds the mutex, EndMutex releases and drops it, and IsStarted reports
 * whether anyone currently has it open. The name embeds the executing assembly's major file
 * version, so installations with different major versions use separate mutexes.
 */
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace Obtato.Kyuyo.Common {
	public static class DataAccessMutex {

		// インスタレーション毎に変えるためバージョンは必要。
        // メジャーバージョンのみを取得。
		private const string MutexNameFormat = @"Local\Kyuyo.{0}.NenchoDataAvailable";

		private static string MutexName
		{
			get {
				return string.Format(MutexNameFormat, FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileMajorPart);
			}
		}
    	
		private static Mutex DataAvailableMutex;
		private static Mutex AccessCheckMutex;
		private static bool DataAvailableMutexOwned;

		public static void StartMutex() {
			if (DataAvailableMutex == null) {
				Logger.Instance.Debug("create mutex");
				bool f;
				// Ownership is granted only when this call creates the mutex. The flag records
				// that, so EndMutex releases only what it owns.
				DataAvailableMutex = new Mutex(true, DataAccessMutex.MutexName, out f);
				DataAvailableMutexOwned = f;
			}
		}

		public static void EndMutex() {
			if (DataAvailableMutex != null) {
				Logger.Instance.Debug("release mutex");
				if (DataAvailableMutexOwned) {
					DataAvailableMutex.ReleaseMutex();
				}
				DataAvailableMutexOwned = false;
				DataAvailableMutex.Close();
				DataAvailableMutex = null;
			}
		}

		public static bool IsStarted() {
			bool isCreateNewMutex;
			// Creating it anew means no one else has it open, so the probe then releases and
			// closes it to keep it from lingering.
			AccessCheckMutex = new Mutex(true, DataAccessMutex.MutexName, out isCreateNewMutex);

			if(!isCreateNewMutex) {
				Logger.Instance.Debug("data avialable");
				AccessCheckMutex.Close();
				return true;
			}

			Logger.Instance.Debug("data closed");
			AccessCheckMutex.ReleaseMutex();
			AccessCheckMutex.Close();

			return false;
		}
	}
}
