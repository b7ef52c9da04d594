/*
 * Presenter for the single-page print view that holds the form data the view shows. It does not
 * load any data itself. The constructor takes BindData from the injected parent view presenter,
 * and the view's static layer later uses it as its data context.
 */
using Microsoft.Practices.Composite.Events;
using System.Windows;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library.DataCopy;
using Obtato.Kaikei.Shotoku.Library.DataMember.All_A4P;
using Obtato.Kaikei.Shotoku.Library.Convert;
using Obtato.Kaikei.Shotoku.Library.Events;
using Obtato.Kaikei.Shotoku.Library.KeyMap;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.Model.Print;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.WpfControls;
using Obtato.Kaikei.Shotoku.WpfControls.Extention;
using Obtato.Kaikei.Shotoku.Extentions;
using Obtato.Kaikei.Shotoku.Properties;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_SonekiTsusan
{
    public class SonekiTsusanPresenter : PagePresenter, ISonekiTsusanPresenter
    {
        public ISonekiTsusan Page { get; set; }

        /// <summary>
        /// This is set once in the constructor from viewPresenter.BindData, and
        /// StaticLayer.BindData reads it when the view is built.
        /// </summary>
        public Obtato.Kaikei.Shotoku.Data.申告書B BindData { get; set; }


        public SonekiTsusanPresenter(IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            //読み込んだのをそのまま使いますよ」って話
            this.BindData = viewPresenter.BindData;
        }
    }
}
