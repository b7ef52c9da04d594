using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Threading;
using System;

namespace Obtato.Drive.Client.Presentation
{
  /// <summary>
  /// 動作間引き補助クラス
  /// </summary>
  /// <typeparam name="T"></typeparam>
  public class ActionThinner<T>
  {
    /// <summary>
    /// 定期処理の呼び出し間隔
    /// </summary>
    private const int _internalTimerInterval = 50;

    /// <summary>
    /// 定期処理呼出し用タイマーオブジェクト
    /// </summary>
    private DispatcherTimer _timer;

    /// <summary>
    /// 定期処理のインターバル算出用ストップウォッチ
    /// </summary>
    private Stopwatch _sw;

    /// <summary>
    /// 定期処理を呼び出すインターバル
    /// </summary>
    private double _intervalMilliseconds;

    /// <summary>
    /// 関数オブジェクトにアクセスするのに使用するデリゲート
    /// </summary>
    private Action<T> _action;

    /// <summary>
    /// パラメータを保存するためのスタック
    /// </summary>
    private Stack<T> _stack = new Stack<T>();

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="action">関数オブジェクトにアクセスするのに使用するデリゲート</param>
    /// <param name="interval">定期処理を呼び出すインターバル</param>
    public ActionThinner(Action<T> action, double interval)
    {
      // The stopwatch is created stopped, so ticks do nothing until the first Register starts it.
      this._sw = new Stopwatch();
      this._timer = new DispatcherTimer();
      this._intervalMilliseconds = interval;
      // The timer polls every 50 ms whatever the requested interval, so an action runs up to about
      // 50 ms after the quiet period ends.
      this._timer.Interval = TimeSpan.FromMilliseconds(_internalTimerInterval);
      this._timer.Tick += this._timer_Tick;
      this._action = action;

      // タイマー起動
      this._timer.Start();
    }

    /// <summary>
    /// 定期処理
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void _timer_Tick(object sender, EventArgs e)
    {
      // Only time since the last Register counts: every Register restarts the stopwatch, so steady
      // calls faster than the interval keep postponing the action.
      lock (this._sw)
      {
        // 待ち時間判定
        if (this._sw.ElapsedMilliseconds <= this._intervalMilliseconds)
        {
          return;
        }

        // 経過時間リセット
        this._sw.Reset();
      }

      // The stack keeps only the newest parameter useful: it is popped, all older ones are
      // discarded, and the action runs once. For example, pushes of 1, 2, 3 run the action only
      // with 3.
      lock (((ICollection)this._stack).SyncRoot)
      {
        // Stackのカウントが0なら終了
        if (this._stack.Count == 0)
        {
          return;
        }

        // Pop
        T param = this._stack.Pop();
        this._stack.Clear();

        // 関数オブジェクトにアクセスするのに使用するデリゲートを呼出
        if (param != null)
        {
          // A null parameter is dropped and the queue is still cleared, so registering null
          // cancels the pending action. The action runs while the lock is held, so a Register from
          // inside it on another thread waits until it returns.
          this._action(param);
        }
      }

    }

    /// <summary>
    /// パラメータを Stack にプッシュ処理
    /// </summary>
    /// <param name="param">パラメータ オブジェクト</param>
    public void Register(T param)
    {
      lock (this._sw)
      {
        // 経過時間を0にする
        if (this._sw.IsRunning)
        {
          // Restarting from zero on each call is what turns the timer into a quiet-period
          // debounce.
          this._sw.Reset();
        }

        // 経過時間カウントの再開
        this._sw.Start();
      }

      lock (((ICollection)this._stack).SyncRoot)
      {
        // Pushを実施
        this._stack.Push(param);
      }
    }

    /// <summary>
    /// パラメータ Stack をクリア処理にする
    /// </summary>
    public void UnregisterAll()
    {
      lock (this._sw)
      {
        // 経過時間を0にする
        if (this._sw.IsRunning)
        {
          // The stopwatch is reset and left stopped, so nothing fires until the next Register.
          this._sw.Reset();
        }
      }

      lock (((ICollection)this._stack).SyncRoot)
      {
        // Stackのカウントが0になるまでクリアを実施する
        while (this._stack.Count > 0)
        {
          this._stack.Clear();
        }
      }
    }
  }
}
