namespace South.WordAddIn
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "12.0.0.0")]
    internal sealed partial class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        internal TemplateRibbon TemplateRibbon
        {
            get
            {
                return this.GetRibbon<TemplateRibbon>();
            }
        }
    }
}
