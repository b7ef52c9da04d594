/*
 * Runs the update-list step. It aborts when automatic-update connections are restrained or when
 * cancellation is seen; otherwise it checks the server date, fetches the user segment and requests
 * the update list with the segment's second item.
 */
using Obtato.IxroTo;

namespace Obtato.NorviTor.UpdateFireworks
{
    /// <summary>
    /// アップデートを行うファイアーワークスです。
    /// </summary>
    public class UpdateListFireworks : FireworksBase
    {
        /// <summary>
        /// <see cref="UpdateListFireworks"/> の新しいインスタンスを初期化します。
        /// </summary>
        public UpdateListFireworks()
        {
        }

        /// <summary>
        /// 点火処理。
        /// </summary>
        /// <param name="context">FireworkContext</param>
        public override void Fire(FireworkContext context)
        {
            if (context.IsConnectionRestraintForAutoUpdate())
            {
                context.Abort();
                return;
            }
            context.CheckServerDate();
            // IsCancelled is checked again after each network call, so a cancel requested during
            // one call stops the step before the next call.
            if (IsCancelled)
            {
                context.Abort();
                return;
            }
            string dummy = context.GetUserSegment().Item2;
            if (IsCancelled)
            {
                context.Abort();
                return;
            }
            context.GetUpdateList(dummy);
        }
    }
}
