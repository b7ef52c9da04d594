#pragma warning disable 1591

namespace Obtato.Kaikei.Navi.Controls {
    
    
    /// <summary>
    /// KessanShinkokuHojinControl
    /// </summary>
    public partial class KessanShinkokuHojinControl : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector, global::System.Windows.Markup.IStyleConnector {
        
        
        internal global::System.Windows.Controls.Grid SatrtGrid;
        
        internal global::System.Windows.Controls.Border ControlBorder;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView KessanHojin_FurikaeDempyo;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView KessanHojin_ShiwakeNikkicho;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView KessanHojin_KoteiShisanList;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView KessanHojin_KanjoMotocho;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView KessanHojin_HojoMotocho;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView KessanHojin_KessanhoSakusei;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView KessanHojin_BatchPrint;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView KessanHojin_Gaikyosho;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView KessanHojin_ShohizeiShinkoku;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView KessanHojin_CashFlowKeisansho;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView KessanHojin_FY5CashFlowKeisansho;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView_s KessanHojin_KamokuList;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView_s KessanHojin_KessanshoKomokuSettei;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView_s KessanHojin_KessanshoSettei;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView_s KessanHojin_HendoKeisansho;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView_s KessanHojin_ShohizeiSettei;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView_s KessanHojin_CashFlowSettei;
        
        internal global::System.Windows.Controls.Grid ArrowGrid;
        
        private bool _contentLoaded;

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/Obtato.Kaikei.Navi;component/controls/kessanshinkokuhojincontrol.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\controls\KessanShinkokuHojinControl.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.SatrtGrid = ((global::System.Windows.Controls.Grid)(target));
            return;
            case 4:
            this.ControlBorder = ((global::System.Windows.Controls.Border)(target));
            return;
            case 5:
            this.KessanHojin_FurikaeDempyo = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 6:
            this.KessanHojin_ShiwakeNikkicho = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 7:
            this.KessanHojin_KoteiShisanList = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 8:
            this.KessanHojin_KanjoMotocho = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 9:
            this.KessanHojin_HojoMotocho = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 10:
            this.KessanHojin_KessanhoSakusei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 11:
            this.KessanHojin_BatchPrint = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 12:
            this.KessanHojin_Gaikyosho = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 13:
            this.KessanHojin_ShohizeiShinkoku = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 14:
            this.KessanHojin_CashFlowKeisansho = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 15:
            this.KessanHojin_FY5CashFlowKeisansho = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 16:
            this.KessanHojin_KamokuList = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView_s)(target));
            return;
            case 17:
            this.KessanHojin_KessanshoKomokuSettei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView_s)(target));
            return;
            case 18:
            this.KessanHojin_KessanshoSettei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView_s)(target));
            return;
            case 19:
            this.KessanHojin_HendoKeisansho = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView_s)(target));
            return;
            case 20:
            this.KessanHojin_ShohizeiSettei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView_s)(target));
            return;
            case 21:
            this.KessanHojin_CashFlowSettei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView_s)(target));
            return;
            case 22:
            this.ArrowGrid = ((global::System.Windows.Controls.Grid)(target));
            return;
            }
            this._contentLoaded = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void global::System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 2:
            global::System.Windows.EventSetter w2 = new System.Windows.EventSetter();
            w2.Event = global::System.Windows.Controls.Primitives.ButtonBase.ClickEvent;
            
            #line 108 "..\..\controls\KessanShinkokuHojinControl.xaml"
            w2.Handler = new System.Windows.RoutedEventHandler(this.KessanShinkokuHojinControl_Click);
            
            #line default
            #line hidden
            ((System.Windows.Style)(target)).Setters.Add(w2);
            return;
            case 3:
            global::System.Windows.EventSetter w3 = new System.Windows.EventSetter();
            w3.Event = global::System.Windows.Controls.Primitives.ButtonBase.ClickEvent;
            
            #line 109 "..\..\controls\KessanShinkokuHojinControl.xaml"
            w3.Handler = new System.Windows.RoutedEventHandler(this.KessanShinkokuHojinControl_Click);
            
            #line default
            #line hidden
            ((System.Windows.Style)(target)).Setters.Add(w3);
            return;
            }
        }
    }
}
