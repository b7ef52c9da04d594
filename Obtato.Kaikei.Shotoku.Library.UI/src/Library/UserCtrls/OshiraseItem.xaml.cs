/*
 * Shows one notice in the notice popup: a message, an optional help row, and optionally a block of
 * hyperlinks to the screens the notice refers to. The control is its own DataContext, so its
 * dependency properties feed the XAML. SetErrorItem turns each link entry into a hyperlink. Its
 * command either opens a side view directly, or first switches the main view and then opens the
 * side view through the dispatcher. A 会計本体リンク link for the message ID is appended when one exists.
 * Help clicks show the help topic and publish an operation-log entry through the event passed to
 * the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Presentation.Commands;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using System.Windows.Documents;
using Microsoft.Practices.Composite.Events;
using System.Windows.Threading;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// おしらせポップアップのお知らせを表示するコントロールです
    /// </summary>
    public partial class OshiraseItem : UserControl
    {
        /// <summary>
        /// Event that ShowHelp uses to publish operation-log entries.
        /// </summary>
        private WriteOperationLogEvent _writeOperationLogEvent;

        public string NotifyMessage
        {
            get { return (string)GetValue(NotifyMessageProperty); }
            set { SetValue(NotifyMessageProperty, value); }
        }

        public bool UseHelp
        {
            get { return (bool)GetValue(UseHelpProperty); }
            set { SetValue(UseHelpProperty, value); }
        }

        private static void OnChangedUseHelp(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            OshiraseItem item = d as OshiraseItem;
            if (item == null)
            {
                return;
            }
            // Collapsed rather than Hidden, so the help row takes no space when help is off.
            if (!(bool)e.NewValue)
            {//falseの時
                item.HelpRow.Visibility = Visibility.Collapsed;
            }
            else
            {//trueの時
                item.HelpRow.Visibility = Visibility.Visible;
            }
        }

        public int HelpID
        {
            get { return (int)GetValue(HelpIDProperty); }
            set { SetValue(HelpIDProperty, value); }
        }

        public DelegateCommand<string> ShowHelpCommand { get; private set; }

        public OshiraseItem(WriteOperationLogEvent logEvent)
        {
            InitializeComponent();
            this.DataContext = this;
            _writeOperationLogEvent = logEvent;

            // The command parameter is ignored; the topic comes from HelpID.
            ShowHelpCommand = new DelegateCommand<string>(p => ShowHelp());
            this.link.Focusable = false;
        }

        /// <summary>
        /// Opens the help topic for HelpID, then maps the same ID to an operation-log ID. An ID of
        /// 0 means there is no log entry, so nothing is published.
        /// </summary>
        private void ShowHelp()
        {
            HelpManager.Instance.ShowHelp((uint)HelpID);
            int id = new OpeLogHelp().GetOpeLogId((HelpTopicID)HelpID);
            if (id != 0)
            {
                WriteOperationLogEventArg arg = new WriteOperationLogEventArg();
                arg.Type = OperationLogType.Help;
                arg.Id = id;
                _writeOperationLogEvent.Publish(arg);
            }
        }

        public DelegateCommand<string>[] errorViewCommand { get; private set; }
        public CompositeCommand[] changeViewCommand { get; private set; }
        public DelegateCommand<string> ShowKaikeiScreenCommand { get; private set; }

        /// <summary>
        /// エラー情報をボタン付きでセットします
        /// </summary>
        /// <param name="links">表示対象のエラー一覧</param>
        public void SetErrorItem(お知らせリンク links, IEventAggregator eventAggregator, お知らせメッセージID id)
        {
            TextBlock tb = new TextBlock();
            tb.TextWrapping = System.Windows.TextWrapping.Wrap;

            tb.SetValue(Grid.RowProperty, 2);
            tb.SetValue(Grid.ColumnProperty, 1);

            // All four arrays are sized to the link count. With no entries the TextBlock is still
            // added, holding only the 会計本体リンク link if there is one.
            Inline[] r = new Inline[links.items.Count];
            Hyperlink[] h = new Hyperlink[links.items.Count];
            errorViewCommand = new DelegateCommand<string>[links.items.Count];
            changeViewCommand = new CompositeCommand[links.items.Count];

            InlineCollection c = tb.Inlines;

            for (int i = 0; i < links.items.Count; i++)
            {
                // When additionalLinkText is present, it is shown instead of the entry's name.
                r[i] = links.items[i].additionalLinkText != null 
                    ? new Run(links.items[i].additionalLinkText)
                    : new Run(links.items[i].name);
                h[i] = new Hyperlink(r[i]);

                // The side view name is the report's view name plus "Side"; the command publishes
                // it together with whatever parameter it is executed with.
                string strSideName = links.items[i].帳票.ToViewName() + "Side";

                errorViewCommand[i] 
                    = new DelegateCommand<string>(
                        p => eventAggregator.GetEvent<SideViewEvent>().Publish(
                            new SideViewEventArgs(strSideName, p)), p => true);

                string pram = links.items[i].name;
                // Spaces become underscores so the name forms one space-free token in the
                // parameter string; the name "Tax Rate" yields OSHIRASE_Tax_Rate.
                pram = pram.Replace(' ', '_');

                string index;
                // A null or empty checkInfo falls back to "0"; only the OshiraseNavigation
                // parameter uses this value.
                if (string.IsNullOrEmpty(links.items[i].checkInfo))
                {
                    index = "0";
                }
                else
                {
                    index = links.items[i].checkInfo;
                }

                changeViewCommand[i] = new CompositeCommand();

                string strCommandParameter;
                // For 総勘定元帳, 補助簿, 試算表, 決算書 and 設定, the link only publishes the side view event
                // with a ToggleNavigation parameter. Any other report first switches the main
                // view.
                if (links.items[i].帳票 == BOOT_MODULE.総勘定元帳
                    || links.items[i].帳票 == BOOT_MODULE.補助簿
                    || links.items[i].帳票 == BOOT_MODULE.試算表
                    || links.items[i].帳票 == BOOT_MODULE.決算書
                    || links.items[i].帳票 == BOOT_MODULE.設定)
                {
                    strCommandParameter = links.items[i].帳票.ToViewName() + links.items[i].page.ViewString() + " ToggleNavigation OSHIRASE_" + pram + " True";
                    changeViewCommand[i].RegisterCommand(errorViewCommand[i]);
                }
                else
                {
                    strCommandParameter = links.items[i].帳票.ToViewName() + links.items[i].page.ViewString() + " OshiraseNavigation OSHIRASE_" + pram + " True " + index;
                    string 帳票 = links.items[i].帳票.ToViewName();
                    // Entries with additionalLinkText and a positive index target a numbered view:
                    // an index of 1 gives the view name followed by "2".
                    if (links.items[i].additionalLinkText != null && links.items[i].index > 0)
                    {
                        帳票 += (links.items[i].index + 1).ToString();
                    }
                    // These are copied into locals declared inside the loop body so each lambda
                    // captures this entry's command and parameter. The loop variable i is shared
                    // by all iterations and would equal the link count by the time a link is
                    // clicked.
                    DelegateCommand<string> errorViewCommandDefine = errorViewCommand[i];
                    string commandParameterDefine = strCommandParameter;

                    changeViewCommand[i].RegisterCommand(
                        new DelegateCommand<string>(
                            p =>
                            {
                                // The order matters: the flag is raised, the view changes, and the
                                // side view command is queued at Background priority. The flag is
                                // cleared at the lower ContextIdle priority, so it is reset only
                                // after the queued command has run.
                                eventAggregator.GetEvent<ChangeOshiraseCallSetteiEvent>().Publish("TRUE");
                                eventAggregator.GetEvent<ChangeViewEvent>().Publish(帳票);
                                this.Dispatcher.BeginInvoke(
                                    new System.Action(() => errorViewCommandDefine.Execute(commandParameterDefine)),
                                    DispatcherPriority.Background);
                                this.Dispatcher.BeginInvoke(
                                    new System.Action(() => eventAggregator.GetEvent<ChangeOshiraseCallSetteiEvent>().Publish("FALSE")),
                                    DispatcherPriority.ContextIdle);
                            }, p => true));
                }
                
                // CompositeCommand hands CommandParameter to its registered commands. In the first
                // branch the side view command uses it; in the second branch the wrapper ignores
                // it and uses its own copied string.
                h[i].Command = changeViewCommand[i];
                h[i].CommandParameter = strCommandParameter;
                h[i].Focusable = false;
                c.Add(h[i]);

                // Line breaks go only between links, not after the last one.
                if (i != links.items.Count - 1)
                {
                    c.Add(new Run("\r\n"));
                }
            }

            // Appends the 会計本体リンク link, if any, after the list.
            SetKaikeiLinkIfAvailable(eventAggregator, id, c);

            oshiraseItemGrid.Children.Add(tb);
        }

        private void SetKaikeiLinkIfAvailable(IEventAggregator eventAggregator, お知らせメッセージID id, InlineCollection linkInline)
        {
            会計本体リンク kaikeiLink = new 会計本体リンク(id);
            if (!kaikeiLink.IsEmpty())
            {
                // The leading line break separates this link from the list; with no entries it
                // comes before this link alone.
                linkInline.Add(new Run("\r\n"));
                Hyperlink h = new Hyperlink(new Run(kaikeiLink.LinkString));
                // Each call replaces ShowKaikeiScreenCommand. The command publishes the link's
                // ActionName through ShowKaikeiScreenEvent.
                ShowKaikeiScreenCommand
                    = new DelegateCommand<string>(
                        p => eventAggregator.GetEvent<ShowKaikeiScreenEvent>().Publish(p));

                h.Command = ShowKaikeiScreenCommand;
                h.CommandParameter = kaikeiLink.ActionName;
                h.Focusable = false;
                linkInline.Add(h);
            }
        }

        /// <summary>
        /// Adds only the 会計本体リンク link, in its own TextBlock in the same grid cell (row 2, column
        /// 1). It publishes through the event the caller passes in rather than one taken from an
        /// aggregator. Nothing is added when the message ID has no link.
        /// </summary>
        public void SetHyperLinkToOshiraseDetail(お知らせメッセージID id, ShowKaikeiScreenEvent e)
        {
            会計本体リンク kaikeiLink = new 会計本体リンク(id);
            if (!kaikeiLink.IsEmpty())
            {
                TextBlock tb = new TextBlock();
                tb.TextWrapping = System.Windows.TextWrapping.Wrap;

                tb.SetValue(Grid.RowProperty, 2);
                tb.SetValue(Grid.ColumnProperty, 1);

                InlineCollection c = tb.Inlines;
                Hyperlink h = new Hyperlink(new Run(kaikeiLink.LinkString));
                h.Command  = new DelegateCommand<string>( p => e.Publish(p));
                h.CommandParameter = kaikeiLink.ActionName;
                c.Add(h);
                oshiraseItemGrid.Children.Add(tb);
            }
        }

        public static readonly DependencyProperty NotifyMessageProperty =
            DependencyProperty.Register("NotifyMessage", typeof(string), typeof(OshiraseItem), new UIPropertyMetadata(null));
        public static readonly DependencyProperty UseHelpProperty =
            DependencyProperty.Register("UseHelp", typeof(bool), typeof(OshiraseItem), new UIPropertyMetadata(false, OnChangedUseHelp));
        public static readonly DependencyProperty HelpIDProperty =
            DependencyProperty.Register("HelpID", typeof(int), typeof(OshiraseItem), new UIPropertyMetadata(0));
    }
}
