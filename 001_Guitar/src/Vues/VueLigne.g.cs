#pragma warning disable 1591

namespace Guitar.Vues {
    
    
    /// <summary>
    /// VueLigne
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public class VueLigne : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        public static readonly System.Windows.DependencyProperty NumLigneProperty =
            System.Windows.DependencyProperty.Register("NumLigne", typeof(int), typeof(VueLigne),
                new System.Windows.PropertyMetadata(new System.Windows.PropertyChangedCallback((o, e) => {
                    (o as VueLigne).NumLigne = (int)e.NewValue;
                })));
        
        public static readonly System.Windows.DependencyProperty IsSublineProperty =
            System.Windows.DependencyProperty.Register("IsSubline", typeof(bool), typeof(VueLigne),
                new System.Windows.PropertyMetadata(new System.Windows.PropertyChangedCallback((o, e) => {
                    (o as VueLigne).IsSubline = (bool)e.NewValue;
                })));
        
        public static readonly System.Windows.DependencyProperty IsTabLineProperty =
            System.Windows.DependencyProperty.Register("IsTabLine", typeof(bool), typeof(VueLigne),
                new System.Windows.PropertyMetadata(new System.Windows.PropertyChangedCallback((o, e) => {
                    (o as VueLigne).IsTabLine = (bool)e.NewValue;
                })));
        
        public int _NumLigne;
        
        private bool _IsSubline;
        
        private bool _IsTabLine;
        
        
        #line 9 "..\..\..\..\Vues\Page\VueLigne.xaml"
        internal System.Windows.Shapes.Rectangle corde;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        public int NumLigne {
            get { return _NumLigne; }
            set { _NumLigne = value; }
        }
        
        public bool IsSubline {
            get { return _IsSubline; }
            set {
                _IsSubline = value;
                if (_IsSubline) {
                    corde.Visibility = System.Windows.Visibility.Hidden;
                    return;
                }
                corde.Visibility = System.Windows.Visibility.Visible;
            }
        }
        
        public bool IsTabLine {
            get { return _IsTabLine; }
            set { _IsTabLine = value; }
        }
        
        public VueLigne() {
            InitializeComponent();
        }
        
        private void corde_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e) {
            if (IsSubline) {
                corde.Visibility = System.Windows.Visibility.Visible;
            }
        }
        
        private void corde_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e) {
            if (IsSubline) {
                corde.Visibility = System.Windows.Visibility.Hidden;
            }
        }
        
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
            System.Uri resourceLocater = new System.Uri("/Guitar;component/vues/page/vueligne.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\..\Vues\Page\VueLigne.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            #line 8 "..\..\..\..\Vues\Page\VueLigne.xaml"
            ((Guitar.Vues.VueLigne)(target)).MouseEnter += new System.Windows.Input.MouseEventHandler(this.corde_MouseEnter);
            
            #line default
            #line hidden
            
            #line 8 "..\..\..\..\Vues\Page\VueLigne.xaml"
            ((Guitar.Vues.VueLigne)(target)).MouseLeave += new System.Windows.Input.MouseEventHandler(this.corde_MouseLeave);
            
            #line default
            #line hidden
            return;
            case 2:
            this.corde = ((System.Windows.Shapes.Rectangle)(target));
            return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
