using System;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil;

namespace Obtato.Kaikei.Shotoku.Models.BizService.Wrapper
{
    /// <summary>
    /// アダプタラッパの基底クラス。Every call to the wrapped adapter runs only while an individual's
    /// database is open, as in DisposableBase.
    /// </summary>
    public abstract class AdapterWrapperBase
    {
        private readonly IDataCtrlAdapter dataCtrlAdapter;

        private readonly IJigyoshoSetteiAdapter jigyoshoAdapter;

        protected AdapterWrapperBase(IDataCtrlAdapter dataCtrlAdapter, IJigyoshoSetteiAdapter jigyoshoAdapter)
        {
            this.dataCtrlAdapter = dataCtrlAdapter;
            this.jigyoshoAdapter = jigyoshoAdapter;
        }

        protected TResult Execute<TResult>(Func<TResult> action)
        {
            return DatabaseValidator.Execute(action, () => jigyoshoAdapter.IsKojin && dataCtrlAdapter.IsOpenDatabase);
        }

        protected void Execute(Action action)
        {
            DatabaseValidator.Execute(action, () => jigyoshoAdapter.IsKojin && dataCtrlAdapter.IsOpenDatabase);
        }
    }
}
