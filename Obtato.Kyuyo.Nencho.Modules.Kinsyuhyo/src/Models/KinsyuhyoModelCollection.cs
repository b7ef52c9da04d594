/*
 * Feeds the denomination table to the print frame. Initialize resolves KinsyuhyoPresenter from the
 * container, has it refresh for printing, and flattens its view model's records into
 * ModelForPrintEnum, followed by a headcount annotation. Print settings live in a
 * KinsyuhyoPrintConfig that is read and written through NenchoSettingConfig, and the default page
 * orientation is landscape. The parameterless constructor leaves localContainer null, so
 * Initialize and EmployeeCount need the container constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Printing;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Config;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models.PaymentSummary;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Items;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using static Obtato.Kyuyo.DataContract.EmployeeBasicInfoData;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models
{
    public class KinsyuhyoModelCollection : NullModelCollectionForPrint, INotifyPropertyChanged
    {
        public override PageOrientation? DefaultPageOrientation
        {
            get
            {
                return PageOrientation.Landscape;
            }
        }

        private readonly KinsyuhyoPrintConfig _config = new KinsyuhyoPrintConfig();

        protected IUnityContainer localContainer;

        public KinsyuhyoModelCollection()
        {
        }

        public KinsyuhyoModelCollection(IUnityContainer container)
        {
            this.localContainer = container;
        }

        public override void Initialize(PrintViewModel viewmodel)
        {
            base.Initialize(viewmodel);

            //モデルをアップデートしておく
            var kinsyuhyo = this.localContainer.Resolve<KinsyuhyoPresenter>();
            // Refreshed before the records are read, so the printout matches the presenter's
            // current data.
            kinsyuhyo.UpdateModelForPrint();

            this.SetRecordModels(kinsyuhyo.ViewModel.Records);

        }

        public KinsyuhyoPrintConfig Config
        {
            get
            {
                return _config;
            }
        }

        #region IPrintModelCollection メンバ

        public override int? EmployeeCount
        {
            get
            {
                // Resolved on each read; the count comes from the presenter's view model, not from
                // the number of printed rows.
                return this.localContainer.Resolve<KinsyuhyoPresenter>().ViewModel.EmployeeShowCount;
            }
        }

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string propName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propName));
            }
        }

        /// <summary>
        /// Depth-first flattening that descends only into expanded rows. Example: an expanded
        /// subtotal with two children yields subtotal, child, child, while a collapsed one yields
        /// just the subtotal.
        /// </summary>
        protected virtual void SetRecordModels(IEnumerable<KinsyuhyoRecordModel> kinsyuhyoRecordModels)
        {

            List<IModelForPrint> kinsyuhyoList = new List<IModelForPrint>();

            Action<IEnumerable<KinsyuhyoRecordModel>> proc = null;
            proc = records =>
                   {
                       foreach (var record in records)
                       {
                           kinsyuhyoList.Add(record);
                           if (record.HasChild && record.IsExpanded)
                           {
                               proc(record.Children);
                           }
                       }
                   };
            proc(kinsyuhyoRecordModels);

            // The headcount annotation always comes after every record row.
            kinsyuhyoList.Add(KinsyuhyoAnnotationModel.Create合計人数(localContainer));

            this.ModelForPrintEnum = kinsyuhyoList;

        }

        /// <summary>
        /// Reading and writing go through the NenchoSettingConfig base type of the config object.
        /// </summary>
        public override void LoadPrintConfigFile()
        {
            ((NenchoSettingConfig)_config).Read();
        }

        public override void SavePrintConfigFile()
        {
            ((NenchoSettingConfig)_config).Write();
        }
    }
}
