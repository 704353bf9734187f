namespace South.WordAddIn
{
    partial class TemplateRibbon : Microsoft.Office.Tools.Ribbon.RibbonBase
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TemplateRibbon()
            : base(Globals.Factory.GetRibbonFactory())
        {
            InitializeComponent();
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tab1 = this.Factory.CreateRibbonTab();
            this.templateGroup = this.Factory.CreateRibbonGroup();
            this.showTaskPlaneButton = this.Factory.CreateRibbonButton();
            this.tab1.SuspendLayout();
            this.templateGroup.SuspendLayout();
            // 
            // tab1
            // 
            this.tab1.Groups.Add(this.templateGroup);
            this.tab1.Label = "报表模板插件";
            this.tab1.Name = "tab1";
            // 
            // templateGroup
            // 
            this.templateGroup.Items.Add(this.showTaskPlaneButton);
            this.templateGroup.Label = "模板";
            this.templateGroup.Name = "templateGroup";
            // 
            // showTaskPlaneButton
            // 
            this.showTaskPlaneButton.ControlSize = Microsoft.Office.Core.RibbonControlSize.RibbonControlSizeLarge;
            this.showTaskPlaneButton.Description = "显示报表模板定制任务面板";
            this.showTaskPlaneButton.Image = global::South.WordAddIn.Properties.Resources.taskbar;
            this.showTaskPlaneButton.Label = "模板定制";
            this.showTaskPlaneButton.Name = "showTaskPlaneButton";
            this.showTaskPlaneButton.ScreenTip = "显示模板定制";
            this.showTaskPlaneButton.ShowImage = true;
            this.showTaskPlaneButton.SuperTip = "显示报表模板定制任务面板";
            this.showTaskPlaneButton.Click += new Microsoft.Office.Tools.Ribbon.RibbonControlEventHandler(this.showTaskPlaneButton_Click);
            // 
            // TemplateRibbon
            // 
            this.Name = "TemplateRibbon";
            this.RibbonType = "Microsoft.Word.Document";
            this.Tabs.Add(this.tab1);
            this.Load += new Microsoft.Office.Tools.Ribbon.RibbonUIEventHandler(this.TemplateRibbon_Load);
            this.tab1.ResumeLayout(false);
            this.tab1.PerformLayout();
            this.templateGroup.ResumeLayout(false);
            this.templateGroup.PerformLayout();

        }

        #endregion

        internal Microsoft.Office.Tools.Ribbon.RibbonTab tab1;
        internal Microsoft.Office.Tools.Ribbon.RibbonGroup templateGroup;
        internal Microsoft.Office.Tools.Ribbon.RibbonButton showTaskPlaneButton;
    }
}
