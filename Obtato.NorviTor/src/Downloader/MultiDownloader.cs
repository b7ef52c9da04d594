/*
 * Downloads a set of modules one after another: each successful completion starts the next
 * ModuleDownloader. A private Factory walks the module sequence under a lock and stops creating
 * downloaders once cancelled. Progress and Status keep per-module percentages and completion
 * flags, and these are handed to listeners. DownloadAsync must run before CancelAsync or
 * GetInstalledModulesID, because it creates the factory and status they use. Completed is raised
 * when the chain stops, whether every module finished, the run was cancelled or an error occurred.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ComponentModel;
using System.Text;

namespace Obtato.NorviTor.Downloader
{
	public class MultiDownloader
	{
		public MultiDownloader(IEnumerable<IDownloadableModule> modules)
		{
			Modules = modules;
		}

		public IEnumerable<IDownloadableModule> Modules { get; private set; }

		public class ProgressChangedEventArgs : EventArgs
		{
			public IDownloadableModule Module { get; private set; }

			public Progress Progress { get; private set; }

			public ProgressChangedEventArgs(IDownloadableModule module, Progress progress)
			{
				Module = module;
				Progress = progress;
			}
		}

		/// <summary>
		/// Hands out downloaders in sequence order and tracks the ones not yet disposed, so
		/// CancelAcitveDownloads can reach them.
		/// </summary>
		private class Factory
		{
            private bool isCanceled = false;
            private object iteratorLock = new object();
            private object cancelLock = new object();

            public Factory(IEnumerable<IDownloadableModule> modules)
			{
				Modules = modules;
				Enumerator = Modules.GetEnumerator();
				ActiveList = new List<ModuleDownloader>();
			}
			public IEnumerable<IDownloadableModule> Modules { get; private set; }
            private IEnumerator<IDownloadableModule> Enumerator { get; set; }
            private List<ModuleDownloader> ActiveList { get; set; }
            public bool IsCanceled
            {
                get
                {
                    lock (cancelLock)
                    {
                        return isCanceled;
                    }
                }
                private set
                {
                    lock (cancelLock)
                    {
                        isCanceled = value;
                    }
                }
            }
            #region "Normal operations"
            /// <summary>
            /// Returns null when the sequence is exhausted. Throws CancelException when a module
            /// remains but cancellation has been set, so callers can tell an ended run from a
            /// cancelled one.
            /// </summary>
            public ModuleDownloader CreateNextDownloader()
            {
                ModuleDownloader downloader = null;
				lock (iteratorLock)
				{
					if (!Enumerator.MoveNext())
					{
						return null;
					}
					downloader = CreateModuleDownloader(Enumerator.Current);
				}
                if (downloader == null) throw new CancelException();
                return downloader;
            }

            public void Reset()
            {
				lock (iteratorLock)
				{
					Enumerator.Reset();
				}
                IsCanceled = false;
            }

            #endregion

            #region "Cancel operations"

            /// <summary>
            /// Cancels each downloader still in ActiveList and sets the flag under one lock, so no
            /// downloader can be created between the two steps. The setter's nested lock re-enters
            /// for the same thread.
            /// </summary>
            public void CancelAcitveDownloads()
            {
                lock (cancelLock)
                {
                    foreach (ModuleDownloader downloader in ActiveList)
                    {
                        downloader.CancelAsync();
                    }
                    IsCanceled = true;
                }
            }

            #endregion

            private ModuleDownloader CreateModuleDownloader(IDownloadableModule module)
            {
                lock (cancelLock)
                {
                    if (isCanceled)
                    {
                        return null;
                    }
                    ModuleDownloader downloader = new ModuleDownloader(module);
                    // The Disposed subscription removes the downloader from ActiveList once
                    // MultiDownloader disposes it, so cancellation only reaches live downloads.
                    downloader.Disposed += new EventHandler(Downloader_Disposed);
                    ActiveList.Add(downloader);
                    return downloader;
                }
            }
            private void Downloader_Disposed(object sender, EventArgs e)
            {
                lock (cancelLock)
                {
                    ModuleDownloader downloader = sender as ModuleDownloader;
                    ActiveList.Remove(downloader);
                    downloader.Disposed -= Downloader_Disposed;
                }
            }
        }

        public class Progress : EventArgs
		{
			/// <summary>
			/// Keyed by module instance, so Dictionary.Add in the constructor throws
			/// ArgumentException if the sequence holds the same module twice.
			/// </summary>
			private Dictionary<IDownloadableModule, DownloadProgressValues> progress;
			private object lockObject = new object();

			protected internal Progress(IEnumerable<IDownloadableModule> modules)
			{
				progress = new Dictionary<IDownloadableModule, DownloadProgressValues>();
				foreach (IDownloadableModule module in modules)
				{
					progress.Add(module, new DownloadProgressValues(0, 0, 0));
				}
			}

			/// <summary>
			/// Rounds the mean of the per-module percentages with Math.Round's default to-even
			/// rule, so 10% and 15% average 12.5 and give 12. Modules not yet started count as 0.
			/// </summary>
			public int GetAverageValue()
			{
				lock (lockObject)
				{
					return (int)Math.Round(progress.Values.Select(v => v.Percentage).Average());
				}
			}

            /// <summary>
            /// Despite the name, returns the sum of bytes received over all modules, not an
            /// average; GetAverageTotalBytesToReceive sums the same way.
            /// </summary>
            public long GetAverageBytesReceived()
            {
                lock (lockObject)
                {
                    return progress.Values.Select(v => v.BytesReceived).Sum();
                }
            }

            public long GetAverageTotalBytesToReceive()
            {
                lock (lockObject)
                {
                    return progress.Values.Select(v => v.TotalBytesToReceive).Sum();
                }
            }

            /// <summary>
            /// Replaces the module's whole entry. The indexer adds a key that was not passed to the
            /// constructor instead of throwing.
            /// </summary>
            public void Update(IDownloadableModule key, int percentage, long bytesReceived, long totalBytesToReceive)
			{
				lock (lockObject)
				{
					progress[key] = new DownloadProgressValues(percentage, bytesReceived, totalBytesToReceive);
				}
			}

			/// <summary>
			/// Produces, for example, 75% - ( 50%, 100% ) for two modules at 50 and 100.
			/// </summary>
			public override string ToString()
			{
				StringBuilder value =  new StringBuilder();
				value.AppendFormat("{0}%", GetAverageValue());
				lock (lockObject)
				{
					value.Append(" - ( ");
					bool first = true;
					foreach (var p in progress.Values)
					{
						value.AppendFormat(first ? "{0}%" : ", {0}%", p.Percentage);
						first = false;
					}
				}
				value.Append(" )");
				return value.ToString();
			}

			private class DownloadProgressValues
			{
				public DownloadProgressValues(int percentage, long bytesReceived, long totalBytesToReceive)
				{
					Percentage = percentage;
					BytesReceived = bytesReceived;
					TotalBytesToReceive = totalBytesToReceive;
				}

				public int Percentage { get; private set; }
				public long BytesReceived { get; private set; }
				public long TotalBytesToReceive { get; private set; }
			}
		}

		public class Status : EventArgs
		{
			/// <summary>
			/// completedStatus drives IsCompleted; downloadedModulesID records ids in completion
			/// order.
			/// </summary>
			private Dictionary<IDownloadableModule, bool> completedStatus;
			private List<long> downloadedModulesID;

			protected internal Status(IEnumerable<IDownloadableModule> modules)
			{
				Modules = modules;
				completedStatus = new Dictionary<IDownloadableModule, bool>();
				foreach (IDownloadableModule module in modules)
				{
					completedStatus.Add(module, false);
				}
				downloadedModulesID = new List<long>();
			}

			public IEnumerable<IDownloadableModule> Modules { get; private set; }
			public bool Cancelled { get; set; }
			public Exception Error { get; set; }
			public long[] DownloadedModulesID { get { return downloadedModulesID.ToArray(); } }

			/// <summary>
			/// True only when every module passed to the constructor has been marked complete; with
			/// no modules it is true.
			/// </summary>
			public bool IsCompleted()
			{
				return completedStatus.All(p => p.Value);
			}

			public void Complete(IDownloadableModule key)
			{
				completedStatus[key] = true;
				downloadedModulesID.Add(key.module_id);
			}
		}

		public class ModuleDownloadedEventArgs : EventArgs
		{
			public ModuleDownloadedEventArgs(IDownloadableModule module, string outputFilePath)
			{
				Module = module;
				OutputFilePath = outputFilePath;
			}

			public IDownloadableModule Module { get; private set; }
			public String OutputFilePath { get; private set; }
		}

		private Factory factory;
		private Progress progress;
		private Status status;

		#region "Downloader operations"

		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
		public event EventHandler<Status> Completed;
        public event EventHandler<ModuleDownloadedEventArgs> ModuleDownloaded;
		static YmUtil.Logger log = new YmUtil.Logger();
        /// <summary>
        /// Each call builds a new factory, progress and status, so a second call restarts from the
        /// first module. With an empty module sequence, StartNextDownload throws
        /// InvalidOperationException straight to the caller.
        /// </summary>
        public void DownloadAsync()
		{
            factory = new Factory(Modules);
            progress = new Progress(Modules);
			status = new Status(Modules);
            StartNextDownload();
        }

		/// <summary>
		/// Only cancels downloaders already created; a cancelled download then ends through
		/// Downloader_DownloadFileCompleted. A download that has just succeeded meets the flag in
		/// CreateModuleDownloader instead and ends through CancelException.
		/// </summary>
		public void CancelAsync()
		{
            factory.CancelAcitveDownloads();
        }
        public long[] GetInstalledModulesID()
        {
            return status.DownloadedModulesID;
        }
        #endregion

        #region "Safe events"
        protected virtual void OnProgressChanged(ProgressChangedEventArgs e)
		{
			if (ProgressChanged != null)
			{
				ProgressChanged(this, e);
			}
		}

		protected virtual void OnCompleted(Status e)
		{
			if (Completed != null)
			{
				Completed(this, e);
			}
		}

        protected virtual void OnModuleDownloaded(ModuleDownloadedEventArgs e)
        {
            if (ModuleDownloaded != null)
            {
                ModuleDownloaded(this, e);
            }
        }
		#endregion

		#region "TemporaryDownloader events"

		/// <summary>
		/// sender is the ModuleDownloader itself, because TemporaryDownloader re-raises events with
		/// itself as sender; other senders are ignored.
		/// </summary>
		private void Downloader_ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			var downloader = sender as ModuleDownloader;
			if (downloader != null)
			{
				progress.Update(downloader.Module, e.ProgressPercentage, e.BytesReceived, e.TotalBytesToReceive);
                OnProgressChanged(new ProgressChangedEventArgs(downloader.Module, progress));
			}
		}

		/// <summary>
		/// Worked run with modules A and B: A succeeds, is marked complete and B starts. B
		/// succeeds, and StartNextDownload finds no module left and throws
		/// InvalidOperationException. That lands in the second catch, where IsCompleted is true, so
		/// Completed reports no error.
		/// </summary>
		private void Downloader_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
		    ModuleDownloader downloader = sender as ModuleDownloader; 
            try
			{
				// A cancelled or failed download ends the whole run; later modules are not
				// started.
				if (e.Cancelled || e.Error != null)
				{
					DisposeDownloader(downloader);
                    // Clearing the variable keeps the outer catch from disposing the same
                    // downloader again.
                    downloader = null;
                    status.Cancelled = e.Cancelled;
					status.Error = e.Error;
					OnCompleted(status);
					return;
				}
				log.Info(new IxroTo.Log.MaintenanceCode(40303), "(WF)アップデートモジュールダウンロード終了しました。");
				var module = downloader.Module;
				status.Complete(module);
				// OutputFilePath already holds the moved file here, because TemporaryDownloader
				// raises completion only after committing it.
				OnModuleDownloaded(new ModuleDownloadedEventArgs(module, downloader.OutputFilePath));

				// Disposing raises Disposed, which removes the downloader from the factory's
				// active list before the next one is created.
				DisposeDownloader(downloader);
                downloader = null;
                try
                {
                    StartNextDownload();
                }
                catch (CancelException) // キャンセルされている
                {
                    // Cancellation was requested after this module finished, so the run ends as
                    // cancelled; e.Error is null on this path.
                    status.Cancelled = true;
                    status.Error = e.Error;
                    OnCompleted(status);
                }
                catch(Exception startEx) // 全部のモジュールダウンロード完了したときにここにくる
                {
                    status.Cancelled = e.Cancelled;
                    // If some module is still incomplete, the exception thrown while starting the
                    // next one is reported instead.
                    status.Error = status.IsCompleted() ? e.Error : startEx;
                    OnCompleted(status);
                }
            }
			catch (Exception ex)
			{
				// Reached when a listener or the logger throws; the run ends with that exception
				// as its error.
				DisposeDownloader(downloader);
                downloader = null;
                status.Cancelled = false;
                status.Error = ex;
                OnCompleted(status);
			}
		}

		private void StartNextDownload()
		{
			// Handlers are attached before DownloadModuleAsync so that no event is missed.
			ModuleDownloader downloader = factory.CreateNextDownloader();
			if (downloader != null)
			{
                downloader.DownloadProgressChanged += Downloader_ProgressChanged;
                downloader.DownloadFileCompleted += Downloader_DownloadFileCompleted;
				log.Info(new IxroTo.Log.MaintenanceCode(40302), "(WF)アップデートモジュールダウンロード開始しました。");
                downloader.DownloadModuleAsync();
                return;
            }
			// Thrown when no module remains, which the completion handler treats as the normal end
			// of a successful run.
			throw new InvalidOperationException("ダウンロード対象モジュールがありません。");
		}

		/// <summary>
		/// Unsubscribes before disposing so this object's handlers stop running for the downloader;
		/// a null downloader is ignored.
		/// </summary>
		private void DisposeDownloader(ModuleDownloader downloader)
		{
			if (downloader != null)
			{
				downloader.DownloadProgressChanged -= Downloader_ProgressChanged;
				downloader.DownloadFileCompleted -= Downloader_DownloadFileCompleted;
				downloader.Dispose();
			}
		}
        #endregion
    }
}
