#pragma warning disable 1591

namespace Obtato.Kaikei.Navi.Controls {
    
    
    /// <summary>
    /// DonyuControl_OLRenkei
    /// </summary>
    public partial class DonyuControl_OLRenkei : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector, global::System.Windows.Markup.IStyleConnector {
        
        
        internal global::System.Windows.Controls.Grid DonyuGrid;
        
        internal global::System.Windows.Controls.Border ControlBorder;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView Donyu_ShinkiSakusei;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView Donyu_DonyuWiz;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView Donyu_KamokuList;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView Donyu_KmokuZandaka;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView_s Donyu_JigyoshoSettei;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView_s Donyu_ShohizeiSettei;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView_s Donyu_KankyoSettei;
        
        internal global::System.Windows.Controls.Grid ArrowGrid;
        
        internal global::System.Windows.Controls.Image BumonArrow1;
        
        internal global::System.Windows.Controls.Image BumonNoneArrow;
        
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
            System.Uri resourceLocater = new System.Uri("/Obtato.Kaikei.Navi;component/controls/donyucontrol_olrenkei.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\controls\DonyuControl_OLRenkei.xaml"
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
            this.DonyuGrid = ((global::System.Windows.Controls.Grid)(target));
            return;
            case 4:
            this.ControlBorder = ((global::System.Windows.Controls.Border)(target));
            return;
            case 5:
            this.Donyu_ShinkiSakusei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 6:
            this.Donyu_DonyuWiz = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 7:
            this.Donyu_KamokuList = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 8:
            this.Donyu_KmokuZandaka = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 9:
            this.Donyu_JigyoshoSettei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView_s)(target));
            return;
            case 10:
            this.Donyu_ShohizeiSettei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView_s)(target));
            return;
            case 11:
            this.Donyu_KankyoSettei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView_s)(target));
            return;
            case 12:
            this.ArrowGrid = ((global::System.Windows.Controls.Grid)(target));
            return;
            case 13:
            this.BumonArrow1 = ((global::System.Windows.Controls.Image)(target));
            return;
            case 14:
            this.BumonNoneArrow = ((global::System.Windows.Controls.Image)(target));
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
            
            #line 57 "..\..\controls\DonyuControl_OLRenkei.xaml"
            w2.Handler = new System.Windows.RoutedEventHandler(this.DonyuControl_Click);
            
            #line default
            #line hidden
            ((System.Windows.Style)(target)).Setters.Add(w2);
            return;
            case 3:
            global::System.Windows.EventSetter w3 = new System.Windows.EventSetter();
            w3.Event = global::System.Windows.Controls.Primitives.ButtonBase.ClickEvent;
            
            #line 58 "..\..\controls\DonyuControl_OLRenkei.xaml"
            w3.Handler = new System.Windows.RoutedEventHandler(this.DonyuControl_Click);
            
            #line default
            #line hidden
            ((System.Windows.Style)(target)).Setters.Add(w3);
            return;
            }
        }
    }
}
