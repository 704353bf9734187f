namespace South.WordAddIn
{
    [Microsoft.VisualStudio.Tools.Applications.Runtime.StartupObjectAttribute(0)]
    public sealed partial class ThisAddIn : Microsoft.Office.Tools.AddInBase
    {
        internal Microsoft.Office.Interop.Word.Application Application;
        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;

        protected override void Initialize(Microsoft.Office.Interop.Word.Application application)
        {
            Globals.ThisAddIn = this;
            Globals.Factory = new Microsoft.Office.Tools.Factory();
            this.Application = application;
            this.CustomTaskPanes = new Microsoft.Office.Tools.CustomTaskPaneCollection();
            this.InternalStartup();
        }

        protected override Microsoft.Office.Tools.Ribbon.RibbonBase[] CreateRibbonObjects()
        {
            return new Microsoft.Office.Tools.Ribbon.RibbonBase[] { new TemplateRibbon() };
        }
    }

    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn { get; set; }

        internal static Microsoft.Office.Tools.Factory Factory { get; set; }

        internal static ThisRibbonCollection Ribbons
        {
            get { return new ThisRibbonCollection(Factory.GetRibbonFactory()); }
        }
    }

    internal sealed partial class ThisRibbonCollection
    {
        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory)
            : base(factory)
        {
        }
    }
}
