/*
 * Checks the fields of the record edited in a dialog and opens its help topic. The record is
 * assigned from outside through Record, and each Validate property reads it again on every access,
 * so results follow the current values without being cached. A missing record or an empty required
 * text fails validation, while dates are checked only for their order. ShowHelp shows the help
 * topic first and then publishes an operation log entry through the event aggregator.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku
{
    /// <summary>
    /// FudosanShotokuUchiwakeDialogPresenter
    /// </summary>
    public class FudosanShotokuUchiwakeDialogPresenter : IFudosanShotokuUchiwakeDialogPresenter
    {
        private IUnityContainer _container;
        private IEventAggregator _eventAggregator;
        private WriteOperationLogEvent _writeOperationLogEvent;

        public FudosanShotokuUchiwakeDialogPresenter(IUnityContainer container, IEventAggregator eventAggregator,
            IFudosanShotokuUchiwakeDialogView view)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            // The private setter means only this constructor assigns the view.
            this.View = view;

            // The event is fetched once here and reused by ShowHelp for each publish.
            _writeOperationLogEvent = eventAggregator.GetEvent<WriteOperationLogEvent>();
        }

        public IFudosanShotokuUchiwakeDialogView View { get; private set; }

        public Obtato.Kaikei.Shotoku.Data.FudousanDataContract Record
        {
            get;
            set;
        }

        public bool ValidateBukkenName
        {
            get
            {
                // Every check fails when no record is set, so the dialog cannot be confirmed
                // without one.
                if (Record == null)
                {
                    return false;
                }

                // Null and empty names fail, but a name of only spaces passes because
                // IsNullOrEmpty does not trim.
                return !string.IsNullOrEmpty(Record.bukkenName);
            }
        }

        public bool ValidateShozaichi
        {
            get
            {
                if (Record == null)
                {
                    return false;
                }

                return !string.IsNullOrEmpty(Record.shozaichi);
            }
        }


        public bool ValidateJusho
        {
            get
            {
                if (Record == null)
                {
                    return false;
                }

                // When the address equals the location, the address field is hidden and not
                // required.
                if (Record.isEqualShozaichi)
                {
                    return true;
                }
                else
                {
                    // Only checked when the address differs from the location, for example
                    // isEqualShozaichi false with jusho null gives false.
                    return !string.IsNullOrEmpty(Record.jusho);
                }
            }
        }

        public bool ValidateName
        {
            get
            {
                if (Record == null)
                {
                    return false;
                }

                return !string.IsNullOrEmpty(Record.name);
            }
        }

        public bool ValidateDate
        {
            get
            {
                if (Record == null)
                {
                    return false;
                }

                // どちらかが未定の場合はチェックを行わない                
                if (!Record.start.HasValue || !Record.end.HasValue)
                {
                    // A partly entered period is accepted, for example a start date with no end
                    // date returns true.
                    return true;
                }

                DateTime start = (DateTime)Record.start;
                // The casts cannot throw because both values were checked above; a start after the
                // end, such as start in April and end in March, makes CompareTo positive and
                // fails.
                DateTime end = (DateTime)Record.end;

                // The same start and end date count as valid.
                return start.CompareTo(end) <= 0;
            }
        }

        public void ShowHelp()
        {
            HelpTopicID helpCode = HelpTopicID.不動産所得内訳登録編集;

            // ヘルプ表示
            HelpManager.Instance.ShowHelp(helpCode);

            // 操作ログ
            int logID = new OpeLogHelp().GetOpeLogId(helpCode);
            // A zero log ID means the topic has no operation log entry, so nothing is published.
            if (logID != 0)
            {
                // The entry is typed as a help operation and carries the topic's log ID.
                WriteOperationLogEventArg eventArg = new WriteOperationLogEventArg();
                eventArg.Type = OperationLogType.Help;
                eventArg.Id = logID;

                _writeOperationLogEvent.Publish(eventArg);
            }
        }
    }
}
