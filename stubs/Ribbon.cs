// Stand-in for the VSTO ribbon (Microsoft.Office.Tools.Ribbon), part of the host: an add-in's ribbons
// with their tabs, groups and buttons, which the Word window shows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public class RibbonUIEventArgs : EventArgs
    {
    }

    public class RibbonControlEventArgs : EventArgs
    {
    }

    /// <summary>Makes the parts of a ribbon and keeps the ribbons made with it.</summary>
    public class RibbonFactory
    {
        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();

        public RibbonTab CreateRibbonTab()
        {
            return new RibbonTab();
        }

        public RibbonGroup CreateRibbonGroup()
        {
            return new RibbonGroup();
        }

        public RibbonButton CreateRibbonButton()
        {
            return new RibbonButton();
        }
    }

    public class RibbonBase : Component
    {
        public RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
            factory.Ribbons.Add(this);
        }

        public RibbonFactory Factory { get; }
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event RibbonUIEventHandler Load;

        internal void OnLoad()
        {
            if (Load != null) Load(this, new RibbonUIEventArgs());
        }
    }

    public class RibbonCollectionBase
    {
        readonly RibbonFactory factory;

        protected RibbonCollectionBase(RibbonFactory factory)
        {
            this.factory = factory;
        }

        protected T GetRibbon<T>() where T : RibbonBase
        {
            return factory.Ribbons.OfType<T>().FirstOrDefault();
        }
    }

    public class RibbonComponent
    {
        public string Name { get; set; }
        public string Label { get; set; }

        /// <summary>
        /// The three layout calls have empty bodies in this stub, so nothing is held back or
        /// redone; in VSTO, SuspendLayout and ResumeLayout defer and then apply the ribbon's layout
        /// changes.
        /// </summary>
        public void SuspendLayout()
        {
        }

        public void ResumeLayout(bool performLayout)
        {
        }

        public void PerformLayout()
        {
        }
    }

    public class RibbonTab : RibbonComponent
    {
        public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>();
    }

    public class RibbonGroup : RibbonComponent
    {
        public List<RibbonButton> Items { get; } = new List<RibbonButton>();
    }

    public class RibbonButton : RibbonComponent
    {
        public RibbonControlSize ControlSize { get; set; }
        public string Description { get; set; }
        public Image Image { get; set; }
        public string ScreenTip { get; set; }
        public bool ShowImage { get; set; }
        public string SuperTip { get; set; }
        public event RibbonControlEventHandler Click;

        /// <summary>What Word does when the user clicks the button.</summary>
        public void PerformClick()
        {
            if (Click != null) Click(this, new RibbonControlEventArgs());
        }
    }
}
