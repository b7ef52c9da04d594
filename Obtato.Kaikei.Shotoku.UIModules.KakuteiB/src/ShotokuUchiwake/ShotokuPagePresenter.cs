/*
 * Builds the form data for the income breakdown pages and asks the page manager to split it into
 * pages. Load resolves the tax return model from the container and clones a record for dialog use.
 * It then combines that record with a fresh default record for the configured year, sums it by
 * income type if the setting asks for it, and publishes the result as BindData. ShotokuViews
 * registers itself as PageManager, and after that UpdatePrintSetting reloads the data and rebuilds
 * the pages.
 */
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
using System.Windows;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Unity;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.DbAccess;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.DataCopy;
using Obtato.Kaikei.Shotoku.Library.DataMember.All_A4P;
using Obtato.Kaikei.Shotoku.Library.DataMember.Sekugumi;
using Obtato.Kaikei.Shotoku.Library.Events;
using Obtato.Kaikei.Shotoku.Library.KeyMap;
using Obtato.Kaikei.Shotoku.Library.Model;
using Obtato.Kaikei.Shotoku.Library.Model.Print;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.Validate;
using Obtato.Kaikei.Shotoku.Library.UI;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Models.PrintingModel.ShinkokushoModel.KakuteiBModel;
using Obtato.Kaikei.Shotoku.Properties;
using Obtato.Kaikei.Shotoku.WpfControls;
using Obtato.Kaikei.Shotoku.WpfControls.Extention;
using Obtato.Kaikei.Shotoku.Library.DataCopy.Eda;
using Obtato.Kaikei.Shotoku.Extentions;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.ShotokuUchiwake
{
    public class ShotokuPagePresenter:PagePresenter, IShotokuPagePresenter
    {
        public ShotokuViews PageManager { get; set; }
        public List<ShotokuView> Pages { get { return PageManager.views; } }
        /// <summary>
        /// This is the number of detail rows per printed page; for example, 45 rows at 20 per page
        /// give 3 pages.
        /// </summary>
        public const int RecordPerPage = 20;
        protected Models.ShinkokushoBModel.申告書B_Model _model;
        protected 所得税申告書 _cloneData;
        protected ShotokuUchiwakePrintSetting printSetting;

        public Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 BindData { get; set; }


        public ShotokuPagePresenter(IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {

            // At this point printSetting is still null, so no summing happens, and PageManager is
            // not yet registered, so only BindData is prepared.
            Load();
        }
        
        protected virtual void Load()
        {
            
            所得税申告書_Model m = _container.Resolve<所得税申告書_Model>();
            this._model = (申告書B_Model)m.Instance(typeof(申告書B_Model));
            this._cloneData = this._model.CloneForDialog((所得税申告書)_container.Resolve<所得税申告書_V2_0>());

            // Starts from a default record for the year in Resources.該当年度, parsed with int.Parse
            // so a non-numeric value throws, then applies DataCopyUtility.Copy with the clone's
            // 申告書B in V2.0 form.
            var result =申告書B_V2_0.CreateDefault((JNendo)int.Parse(Resources.該当年度));
            DataCopyUtility.Copy<申告書B_V2_0>(result, _cloneData.申告書B.AsV20());
            
            // Summing by income type runs only when a setting has been supplied and its flag is
            // on.
            if(printSetting != null)
                if (printSetting.所得の種類で集計する)
                {
                    new 集計_所得の内訳書_Model().SumUp(result, null);
                }
            BindData = result;

            // This comes after BindData is assigned because SplitedPages reads the new BindData to
            // size the pages.
            if (this.PageManager != null)
                PageManager.SplitedPages(RecordPerPage);
        }
       
        /// <summary>
        /// プリントのステータスをもとにプリントaタスに情報を渡し描画を行う
        /// </summary>
        public void UpdatePrintSetting(ShotokuUchiwakePrintSetting param)
        {
            // The setting is stored before Load so that the reload applies the new summing choice.
            this.printSetting = param;
            Load();
        }

    }
}
