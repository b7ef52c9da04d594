/*
 * Collects timing samples, reload-click counts and image sizes and condenses them into one
 * operation-log record. Callers pair StartStopwatch and StopStopwatch for a StopwatchType; each
 * stop appends the elapsed time to that type's list or, when a positive download type is given, to
 * a per-download-type list. WriteOperationLog turns everything into a LogContents of trimmed means
 * and counts, hands it to OpeLogger18, then clears all collected data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace Obtato.VoucherViewer.OpeLog
{
    /// <summary>
    /// 操作ログ集計
    /// </summary>
    public class OpeLogging
    {
        /// <summary>
        /// One stopwatch per StopwatchType, all created in the constructor, so each type can time
        /// only one run at a time; starting it again restarts it.
        /// </summary>
        private Dictionary<StopwatchType, Stopwatch> _stopwatches;
        private Dictionary<StopwatchType, List<TimeSpan>> _speedTimes;
        /// <summary>
        /// Timings keyed by the caller's downloadType number; lists are created on first use, so
        /// only types that were actually stopped appear in the log.
        /// </summary>
        private Dictionary<int, List<TimeSpan>> _speedTimesDownload;
        private int _reloadButtonClickedCount;
        private List<long> _smartImageSizes;
        private List<long> _kichoImageSizes;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OpeLogging()
        {
            _stopwatches = new Dictionary<StopwatchType, Stopwatch>();
            _speedTimes = new Dictionary<StopwatchType, List<TimeSpan>>();
            _speedTimesDownload = new Dictionary<int, List<TimeSpan>>();
            _smartImageSizes = new List<long>();
            _kichoImageSizes = new List<long>();
            foreach (StopwatchType type in Enum.GetValues(typeof(StopwatchType)))
            {
                _stopwatches.Add(type, new Stopwatch());
                _speedTimes.Add(type, new List<TimeSpan>());
            }
        }
        #endregion

        #region パブリック関数

        /// <summary>
        /// 計測開始
        /// </summary>
        public void StartStopwatch(StopwatchType swt)
        {
            Stopwatch stopwatch = _stopwatches[swt];
            // Reset before Start so a stopwatch left running or stopped elsewhere begins again
            // from zero instead of adding to earlier time.
            stopwatch.Reset();
            stopwatch.Start();
        }

        /// <summary>
        /// 計測終了
        /// </summary>
        public void StopStopwatch(StopwatchType swt, int downloadType = 0)
        {
            Stopwatch stopwatch = _stopwatches[swt];
            stopwatch.Stop();
            Console.WriteLine(string.Format("{0:D2}:{1:D2}.{2:D3}", stopwatch.Elapsed.Minutes, stopwatch.Elapsed.Seconds, stopwatch.Elapsed.Milliseconds));
            Console.WriteLine();
            // A positive downloadType files the sample under that number instead of under swt;
            // zero or negative uses swt's own list, so StopStopwatch(DownloadProc, 2) adds to the
            // list for key 2.
            if (0 < downloadType)
            {
                if (!_speedTimesDownload.ContainsKey(downloadType))
                {
                    _speedTimesDownload.Add(downloadType, new List<TimeSpan>());
                }
                _speedTimesDownload[downloadType].Add(stopwatch.Elapsed);
            }
            else
            {
                _speedTimes[swt].Add(stopwatch.Elapsed);
            }
            stopwatch.Reset();
        }

        /// <summary>
        /// 計測リセット
        /// </summary>
        public void ResetStopwatch(StopwatchType swt)
        {
            _stopwatches[swt].Reset();
        }

        /// <summary>
        /// 再読込ボタン押下回数を加算
        /// </summary>
        public void ReloadButtonClicked()
        {
            _reloadButtonClickedCount++;
        }

        /// <summary>
        /// 画像サイズを記録
        /// </summary>
        public void SetImageSize(long imageSize)
        {
            _smartImageSizes.Add(imageSize);
        }

        /// <summary>
        /// 記帳画像サイズを記録
        /// </summary>
        public void SetKichoImageSize(long imageSize)
        {
            _kichoImageSizes.Add(imageSize);
        }

        /// <summary>
        /// 操作ログ出力
        /// </summary>
        public void WriteOperationLog()
        {
            // The cache-use rate counts untrimmed samples: cache timings against cache plus all
            // download-type timings. With 3 cache samples and 2 and 5 under two download types, 3
            // / 10 gives "0.30"; with no samples it stays "0.00".
            List<TimeSpan> cacheTimes = _speedTimes[StopwatchType.CacheProc];
            int totalCount = cacheTimes.Count;
            foreach (KeyValuePair<int, List<TimeSpan>> pair in _speedTimesDownload)
            {
                totalCount += pair.Value.Count;
            }

            double cacheRate = 0d;
            if (totalCount != 0)
            {
                cacheRate = (double)cacheTimes.Count / (double)totalCount;
            }

            LogContents contents = new LogContents()
            {
                CacheImageUseageRate = cacheRate.ToString("F2"),
                ReloadButtonClicked = _reloadButtonClickedCount,
                DynamicDownload = new Dictionary<string, object>()
            };

            Dictionary<StopwatchType, string> speeds = new Dictionary<StopwatchType, string>();
            foreach (StopwatchType type in _speedTimes.Keys)
            {
                // Each entry reads mm:ss.fff[n]; TrimMean sorts and trims the list in place before
                // Count is read, so n is the number of samples averaged.
                TimeSpan mean = TrimMean(_speedTimes[type], 0.2);
                speeds.Add(type, string.Format("{0:D2}:{1:D2}.{2:D3}[{3}]", mean.Minutes, mean.Seconds, mean.Milliseconds, _speedTimes[type].Count));
            }

            contents.ImageDisplaySpeed_Cache = speeds[StopwatchType.CacheProc];
            contents.ApiSpeed_GetAccessKey = speeds[StopwatchType.GetAccessKey];
            contents.ApiSpeed_GetUserInfo = speeds[StopwatchType.GetUserInfo];
            contents.ApiSpeed_HasChecksum = speeds[StopwatchType.HasChecksum];
            contents.ApiSpeed_GetImageRespose = speeds[StopwatchType.GetImageResponse];
            contents.ApiSpeed_GetImageStream = speeds[StopwatchType.GetImageStream];
            contents.ApiSpeed_GetKichoImageResponse = speeds[StopwatchType.GetKichoImageResponse];
            contents.ApiSpeed_GetKichoImageStream = speeds[StopwatchType.GetKichoImageStream];

            // Keys are sorted so download entries are added in ascending type order, each under a
            // key such as ImageDisplaySpeed_DL2.
            foreach (int downloadType in _speedTimesDownload.Keys.OrderBy(x => x))
            {
                TimeSpan mean = TrimMean(_speedTimesDownload[downloadType], 0.2);
                contents.DynamicDownload.Add(
                    string.Format("ImageDisplaySpeed_DL{0}", downloadType),
                    string.Format("{0:D2}:{1:D2}.{2:D3}[{3}]", mean.Minutes, mean.Seconds, mean.Milliseconds, _speedTimesDownload[downloadType].Count));
            }

            long smartSize = TrimMean(_smartImageSizes, 0.2);
            // Sizes are averaged in bytes and shown as whole kilobytes by integer division, so a
            // mean of 1,536,000 bytes gives 1500KB.
            contents.ImageDisplaySize_Smart = string.Format("{0}KB[{1}]", smartSize / 1024L, _smartImageSizes.Count);
            long kichoSize = TrimMean(_kichoImageSizes, 0.2);
            contents.ImageDisplaySize_Kicho = string.Format("{0}KB[{1}]", kichoSize / 1024L, _kichoImageSizes.Count);

            OpeLogger18.Instance.WriteOperationLog<LogContents>("VVW000-010", contents);
            // Clearing after the write makes each log record cover only the samples gathered since
            // the previous one.
            Initialize();
        }
        #endregion

        #region プライベート関数

        /// <summary>
        /// トリム平均（時間）
        /// </summary>
        private TimeSpan TrimMean(List<TimeSpan> val, double percent)
        {
            // Averages Ticks over the trimmed list; an empty list or an out-of-range percent
            // yields TimeSpan.Zero.
            if (this.CanTrimMean<TimeSpan>(val, percent))
            {
                return new TimeSpan(Convert.ToInt64(val.Average(timeSpan => timeSpan.Ticks)));
            }
            return default(TimeSpan);
        }

        /// <summary>
        /// トリム平均（数値）
        /// </summary>
        private long TrimMean(List<long> val, double percent)
        {
            // Same as the TimeSpan version for byte counts; the average is rounded to a whole
            // number, and 0 is returned when nothing is left to average.
            if (this.CanTrimMean<long>(val, percent))
            {
                return Convert.ToInt64(val.Average(x => x));
            }
            return 0L;
        }

        /// <summary>
        /// 上下の値を除外し、平均を求められるか判定する
        /// </summary>
        private bool CanTrimMean<T>(List<T> val, double percent)
        {
            // Rejects percent outside 0 to 1. Otherwise sorts the caller's list in place and
            // removes floor(count × percent / 2) items from each end: with 25 samples and 0.2, the
            // two lowest and two highest go, leaving 21. Returns whether any item remains.
            if (percent < 0d || 1d < percent)
            {
                return false;
            }
            val.Sort();
            double trimCount = Math.Floor(val.Count * percent / 2d);
            for (int i = 0; i < trimCount; i++)
            {
                val.RemoveAt(0);
                val.RemoveAt(val.Count - 1);
            }
            return val.Count != 0;
        }

        /// <summary>
        /// 集計データ初期化
        /// </summary>
        private void Initialize()
        {
            // Per-type lists and stopwatches are emptied, not removed, because the public methods
            // index them without a key check; download lists are removed since StopStopwatch
            // recreates them.
            _reloadButtonClickedCount = 0;
            _smartImageSizes.Clear();
            _kichoImageSizes.Clear();
            _speedTimesDownload.Clear();
            foreach (List<TimeSpan> times in _speedTimes.Values)
            {
                times.Clear();
            }
            foreach (Stopwatch stopwatch in _stopwatches.Values)
            {
                stopwatch.Reset();
            }
        }
        #endregion

        /// <summary>
        /// 計測種別
        /// </summary>
        public enum StopwatchType : int
        {
            DownloadProc = 0,
            CacheProc = 1,
            GetAccessKey = 2,
            GetUserInfo = 3,
            HasChecksum = 4,
            GetImageResponse = 5,
            GetImageStream = 6,
            GetKichoImageResponse = 7,
            GetKichoImageStream = 8,
        }
    }
}
