#pragma warning disable 1591

namespace Module {
    
    
    /// <summary>
    /// Manche
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public partial class Manche : System.Windows.Controls.Grid, System.Windows.Markup.IComponentConnector {
        
        public Modele.Note[] accordage;
        
        private Modele.Note[] noteCorde;
        
        private Guitar.Modules.Manche.MiniatureNote[,] miniatures;
        
        private string[] nom;
        
        private System.Collections.Generic.List<Guitar.Modules.Manche.MiniatureNote> notesManche = new System.Collections.Generic.List<Guitar.Modules.Manche.MiniatureNote>();
        
        
        #line 10 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle1;
        
        #line default
        #line hidden
        
        
        #line 11 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle3;
        
        #line default
        #line hidden
        
        
        #line 12 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle4;
        
        #line default
        #line hidden
        
        
        #line 13 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle5;
        
        #line default
        #line hidden
        
        
        #line 14 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Ellipse ellipse1;
        
        #line default
        #line hidden
        
        
        #line 15 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle6;
        
        #line default
        #line hidden
        
        
        #line 16 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle7;
        
        #line default
        #line hidden
        
        
        #line 17 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle8;
        
        #line default
        #line hidden
        
        
        #line 18 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle9;
        
        #line default
        #line hidden
        
        
        #line 19 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Ellipse ellipse2;
        
        #line default
        #line hidden
        
        
        #line 20 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle10;
        
        #line default
        #line hidden
        
        
        #line 21 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle11;
        
        #line default
        #line hidden
        
        
        #line 22 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Ellipse ellipse3;
        
        #line default
        #line hidden
        
        
        #line 23 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle12;
        
        #line default
        #line hidden
        
        
        #line 24 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle13;
        
        #line default
        #line hidden
        
        
        #line 25 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Ellipse ellipse4;
        
        #line default
        #line hidden
        
        
        #line 26 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Ellipse ellipse5;
        
        #line default
        #line hidden
        
        
        #line 27 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle14;
        
        #line default
        #line hidden
        
        
        #line 28 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle15;
        
        #line default
        #line hidden
        
        
        #line 29 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle16;
        
        #line default
        #line hidden
        
        
        #line 30 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle17;
        
        #line default
        #line hidden
        
        
        #line 31 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle18;
        
        #line default
        #line hidden
        
        
        #line 32 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle19;
        
        #line default
        #line hidden
        
        
        #line 33 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle20;
        
        #line default
        #line hidden
        
        
        #line 34 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle21;
        
        #line default
        #line hidden
        
        
        #line 35 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle22;
        
        #line default
        #line hidden
        
        
        #line 36 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Rectangle rectangle23;
        
        #line default
        #line hidden
        
        
        #line 37 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Ellipse ellipse6;
        
        #line default
        #line hidden
        
        
        #line 38 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Ellipse ellipse8;
        
        #line default
        #line hidden
        
        
        #line 39 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Ellipse ellipse9;
        
        #line default
        #line hidden
        
        
        #line 40 "..\..\..\Modules\Manche\Manche.xaml"
        internal System.Windows.Shapes.Ellipse ellipse10;
        
        #line default
        #line hidden
        
        
        #line 43 "..\..\..\Modules\Manche\Manche.xaml"
        internal Guitar.Modules.Manche.Corde corde0;
        
        #line default
        #line hidden
        
        
        #line 44 "..\..\..\Modules\Manche\Manche.xaml"
        internal Guitar.Modules.Manche.Corde corde1;
        
        #line default
        #line hidden
        
        
        #line 45 "..\..\..\Modules\Manche\Manche.xaml"
        internal Guitar.Modules.Manche.Corde corde2;
        
        #line default
        #line hidden
        
        
        #line 46 "..\..\..\Modules\Manche\Manche.xaml"
        internal Guitar.Modules.Manche.Corde corde3;
        
        #line default
        #line hidden
        
        
        #line 47 "..\..\..\Modules\Manche\Manche.xaml"
        internal Guitar.Modules.Manche.Corde corde4;
        
        #line default
        #line hidden
        
        
        #line 48 "..\..\..\Modules\Manche\Manche.xaml"
        internal Guitar.Modules.Manche.Corde corde5;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        public Manche() {
            InitializeComponent();
            noteCorde = new Modele.Note[23];
            miniatures = new Guitar.Modules.Manche.MiniatureNote[6, 23];
            accordage = null;
            try {
                accordage = new Modele.Note[Guitar.App.Partitions[Guitar.App.PartitionEnCours].pistes[Guitar.App.PisteEnCours].tablature.accordage.Count];
                Guitar.App.Partitions[Guitar.App.PartitionEnCours].pistes[Guitar.App.PisteEnCours].tablature.accordage.CopyTo(accordage, 0);
                DeclarerNotes();
            }
            catch (System.Exception e) {
                System.Console.WriteLine(e.Message);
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
            System.Uri resourceLocater = new System.Uri("/Guitar;component/modules/manche/manche.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\..\Modules\Manche\Manche.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        internal System.Delegate _CreateDelegate(System.Type delegateType, string handler) {
            return System.Delegate.CreateDelegate(delegateType, this, handler);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
            this.rectangle1 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 2:
            this.rectangle3 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 3:
            this.rectangle4 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 4:
            this.rectangle5 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 5:
            this.ellipse1 = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 6:
            this.rectangle6 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 7:
            this.rectangle7 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 8:
            this.rectangle8 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 9:
            this.rectangle9 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 10:
            this.ellipse2 = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 11:
            this.rectangle10 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 12:
            this.rectangle11 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 13:
            this.ellipse3 = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 14:
            this.rectangle12 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 15:
            this.rectangle13 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 16:
            this.ellipse4 = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 17:
            this.ellipse5 = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 18:
            this.rectangle14 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 19:
            this.rectangle15 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 20:
            this.rectangle16 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 21:
            this.rectangle17 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 22:
            this.rectangle18 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 23:
            this.rectangle19 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 24:
            this.rectangle20 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 25:
            this.rectangle21 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 26:
            this.rectangle22 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 27:
            this.rectangle23 = ((System.Windows.Shapes.Rectangle)(target));
            return;
            case 28:
            this.ellipse6 = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 29:
            this.ellipse8 = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 30:
            this.ellipse9 = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 31:
            this.ellipse10 = ((System.Windows.Shapes.Ellipse)(target));
            return;
            case 32:
            this.corde0 = ((Guitar.Modules.Manche.Corde)(target));
            return;
            case 33:
            this.corde1 = ((Guitar.Modules.Manche.Corde)(target));
            return;
            case 34:
            this.corde2 = ((Guitar.Modules.Manche.Corde)(target));
            return;
            case 35:
            this.corde3 = ((Guitar.Modules.Manche.Corde)(target));
            return;
            case 36:
            this.corde4 = ((Guitar.Modules.Manche.Corde)(target));
            return;
            case 37:
            this.corde5 = ((Guitar.Modules.Manche.Corde)(target));
            return;
            }
            this._contentLoaded = true;
        }
        
        public enum langageNotation {
            Fr = 0,
            En = 1,
        }
    }
}

#pragma warning restore 1591
