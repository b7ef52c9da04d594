/*
 * Routes Prism's log calls to the shared log4net logger, mapping each Prism category onto the
 * matching log4net level.
 */
using System;
using log4net;
using Microsoft.Practices.Composite.Logging;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.Shotoku.Main
{
    public class PrismLogger: Microsoft.Practices.Composite.Logging.ILoggerFacade
    {
        /// <summary>
        /// 指定したカテゴリを持つメッセージを、実装クラスで定義されたロギングデバイスに対して書き込みます。
        /// </summary>
        /// <param name="message">書き込むメッセージ。 </param>
        /// <param name="category">書き込むカテゴリ。 trace レベルはまだ予約されているため使用できません。 </param>
        /// <param name="priority">書き込む優先順位。 </param>
        public void Log(string message, Category category, Priority priority)
        {
            // The logger is looked up on every call rather than kept in a field.
            log4net.ILog logger = Obtato.Kaikei.Logger.Logger.GetLogger();

            //--- log処理 ---
            switch (category)
            {
                case Category.Debug:
                    logger.Debug(message);
                    break;
                // Prism's Exception category is written at log4net Error level.
                case Category.Exception:
                    logger.Error(message);
                    break;
                case Category.Info:
                    logger.Info(message);
                    break;
                case Category.Warn:
                    logger.Warn(message);
                    break;
                // Any other category value is dropped without logging, and priority is ignored
                // throughout.
                default:
                    break;
            }
        }
    }
}
