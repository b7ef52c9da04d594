/*
 * Presenter for the 申告書B section of 所得税申告書. SetBindData takes that section from the given data as
 * BindData, and GetBindData stores BindData back into the same member. The explicit interface
 * members let the module read BindData and pass the view to the base Initialize without touching
 * the base class type.
 */
using System;
using System.ComponentModel;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View
{
    /// <summary>
    /// 先物取引計算明細書の表示/操作を制御するプレゼンター
    /// </summary>
    public class ShinkokuSakimonoMeisaiViewPresenter : ViewPresenter<申告書B, 申告書B_Model, IShinkokuSakimonoMeisaiView>, IShinkokuSakimonoMeisaiViewPresenter
    {
        public ShinkokuSakimonoMeisaiViewPresenter(IUnityContainer container, IEventAggregator eventAggregator)
            : base(container, eventAggregator) { }

        protected override void SetBindData(ref 所得税申告書 data)
        {
            // Page-1 presenters read this value through the interface when they build their view
            // models.
            BindData = data.申告書B;
        }


        protected override void GetBindData(ref 所得税申告書 data)
        {
            // This is the reverse of SetBindData and writes to the same 申告書B member.
            data.申告書B = BindData;
        }

        protected override void ForEachModifiableControl(Action<INotifyPropertyChanged> action)
        {
        }

        protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #region implement of IShinkokuSakimonoMeisaiViewPresenter

        /// <summary>
        /// 申告書Bのバインドデータ
        /// </summary>
        申告書B IShinkokuSakimonoMeisaiViewPresenter.BindData { get { return BindData; } }

        /// <summary>
        /// The module calls this through the interface, and it forwards unchanged to the base
        /// Initialize.
        /// </summary>
        void IShinkokuSakimonoMeisaiViewPresenter.Initialize(IShinkokuSakimonoMeisaiView view)
        {
            base.Initialize(view);
        }
        #endregion
    }
}
