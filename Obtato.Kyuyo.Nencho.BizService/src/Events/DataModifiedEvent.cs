/*
 * Announces that data of a given DataKind was changed. Publish logs each payload at debug level
 * before the base event delivers it. The payload's two constructors decide the modifier: the
 * kind-only one sets Modifier to Payroll with a null ViewName, and the one taking a view name sets
 * Modifier to Nencho.
 */
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Nencho.BizService.Events
{
    public class DataModifiedEvent : CompositePresentationEvent<DataModifiedEventArgs>
    {
        public override void Publish(DataModifiedEventArgs payload)
        {
            Logger.Instance.Debug(string.Format("DataModifiedEvent発行 - {0}", payload));
            base.Publish(payload);
        }
    }

    /// <summary>
    /// DataModifiedEventの引数クラス
    /// </summary>
    public class DataModifiedEventArgs
    {
        /// <summary>
        /// All three properties have private setters and are assigned only in the constructors.
        /// </summary>
        public DataModifier Modifier { get; private set; }
        public string ViewName { get; private set; }
        public DataKind Kind { get; private set; }

        public DataModifiedEventArgs(DataKind kind)
        {
            this.Modifier = DataModifier.Payroll;
            this.ViewName = null;
            this.Kind = kind;
        }

        public DataModifiedEventArgs(string viewName, DataKind kind)
        {
            this.Modifier = DataModifier.Nencho;
            this.ViewName = viewName;
            this.Kind = kind;
        }

        public override string ToString()
        {
            return string.Format("DataModifiedEventArgs[Modifier:{0}, ViewName:{1}, Kind:{2}]",
                this.Modifier, this.ViewName, this.Kind);
        }
    }
}
