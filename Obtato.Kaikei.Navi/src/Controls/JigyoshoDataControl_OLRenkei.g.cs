#pragma warning disable 1591

namespace Obtato.Kaikei.Navi.Controls {
    
    
    /// <summary>
    /// JigyoshoDataControl_OLRenkei
    /// </summary>
    public partial class JigyoshoDataControl_OLRenkei : global::System.Windows.Controls.UserControl, global::System.Windows.Markup.IComponentConnector, global::System.Windows.Markup.IStyleConnector {
        
        
        internal global::System.Windows.Controls.Grid JigyoshoDataGrid;
        
        internal global::System.Windows.Controls.Border ControlBorder;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView Jigyosho_JigyoshoSettei;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView Jigyosho_ShinkiSakusei;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView Jigyosho_DataOpen;
        
        internal global::Obtato.CommonApp.Navi.Controls.NaviGrid Nendoikougroup;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView Online_OnkineHannei;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView Jigyosho_NendoKirikae;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView Jigyosho_JinendoKoshin;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView Jigyosho_Kurikoshi;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView_s Jigyosho_ShohizeiSettei;
        
        internal global::Obtato.CommonApp.Navi.Controls.MenuItemView_s jigyosho_KankyoSettei;
        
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
            System.Uri resourceLocater = new System.Uri("/Obtato.Kaikei.Navi;component/controls/jigyoshodatacontrol_olrenkei.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\controls\JigyoshoDataControl_OLRenkei.xaml"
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
            this.JigyoshoDataGrid = ((global::System.Windows.Controls.Grid)(target));
            return;
            case 4:
            this.ControlBorder = ((global::System.Windows.Controls.Border)(target));
            return;
            case 5:
            this.Jigyosho_JigyoshoSettei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 6:
            this.Jigyosho_ShinkiSakusei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 7:
            this.Jigyosho_DataOpen = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 8:
            this.Nendoikougroup = ((global::Obtato.CommonApp.Navi.Controls.NaviGrid)(target));
            return;
            case 9:
            this.Online_OnkineHannei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 10:
            this.Jigyosho_NendoKirikae = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 11:
            this.Jigyosho_JinendoKoshin = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 12:
            this.Jigyosho_Kurikoshi = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView)(target));
            return;
            case 13:
            this.Jigyosho_ShohizeiSettei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView_s)(target));
            return;
            case 14:
            this.jigyosho_KankyoSettei = ((global::Obtato.CommonApp.Navi.Controls.MenuItemView_s)(target));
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
            
            #line 55 "..\..\controls\JigyoshoDataControl_OLRenkei.xaml"
            w2.Handler = new System.Windows.RoutedEventHandler(this.JigyoshoDataControl_Click);
            
            #line default
            #line hidden
            ((System.Windows.Style)(target)).Setters.Add(w2);
            return;
            case 3:
            global::System.Windows.EventSetter w3 = new System.Windows.EventSetter();
            w3.Event = global::System.Windows.Controls.Primitives.ButtonBase.ClickEvent;
            
            #line 56 "..\..\controls\JigyoshoDataControl_OLRenkei.xaml"
            w3.Handler = new System.Windows.RoutedEventHandler(this.JigyoshoDataControl_Click);
            
            #line default
            #line hidden
            ((System.Windows.Style)(target)).Setters.Add(w3);
            return;
            }
        }
    }
}
