// Stand-in for the VSTO runtime (Microsoft.Office.Tools and Microsoft.VisualStudio.Tools.Applications.Runtime),
// part of the host: it starts and stops an add-in, hands it its factory, and keeps the task panes that
// the add-in shows in Word's windows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Ribbon;
using Word = Microsoft.Office.Interop.Word;

namespace Microsoft.Office.Tools
{
    public abstract class AddInBase
    {
        public event EventHandler Startup;
        public event EventHandler Shutdown;

        /// <summary>The add-in's generated part: takes the host's application.</summary>
        protected abstract void Initialize(Word.Application application);

        /// <summary>The add-in's generated part: creates its ribbons.</summary>
        protected abstract RibbonBase[] CreateRibbonObjects();

        /// <summary>What the runtime does when Word loads the add-in.</summary>
        public void Start(Word.Application application)
        {
            Initialize(application);
            foreach (RibbonBase ribbon in CreateRibbonObjects())
            {
                application.Ribbons.Add(ribbon);
                ribbon.OnLoad();
            }
            if (Startup != null) Startup(this, EventArgs.Empty);
        }

        /// <summary>What the runtime does when Word unloads the add-in.</summary>
        public void Stop()
        {
            if (Shutdown != null) Shutdown(this, EventArgs.Empty);
        }
    }

    public class Factory
    {
        readonly RibbonFactory ribbonFactory = new RibbonFactory();

        public RibbonFactory GetRibbonFactory()
        {
            return ribbonFactory;
        }
    }

    public class CustomTaskPaneCollection : IEnumerable<CustomTaskPane>
    {
        readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();

        public CustomTaskPane Add(UserControl control, string title, Word.Window window)
        {
            CustomTaskPane pane = new CustomTaskPane(control, title, window);
            panes.Add(pane);
            return pane;
        }

        public bool Remove(CustomTaskPane customTaskPane)
        {
            return panes.Remove(customTaskPane);
        }

        public IEnumerator<CustomTaskPane> GetEnumerator()
        {
            return panes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class CustomTaskPane : IDisposable
    {
        static readonly DockStyle[] docks = { DockStyle.Left, DockStyle.Top, DockStyle.Right, DockStyle.Bottom, DockStyle.Right };
        // The pane as the window shows it: its title above its control.
        readonly Panel frame = new Panel { Visible = false };
        MsoCTPDockPosition dockPosition = MsoCTPDockPosition.msoCTPDockPositionRight;
        bool visible;

        internal CustomTaskPane(UserControl control, string title, Word.Window window)
        {
            Control = control;
            Window = window;
            frame.Size = control.Size;
            Label titleLabel = new Label { Text = title, Dock = DockStyle.Top, BackColor = SystemColors.ActiveCaption };
            // A click on the title docks the pane on the next side, as dragging it does in Word.
            titleLabel.Click += (s, e) => DockPosition = (MsoCTPDockPosition)(((int)dockPosition + 1) % 4);
            control.Dock = DockStyle.Fill;
            frame.Controls.Add(control);
            frame.Controls.Add(titleLabel);
            window.Form.AddPane(frame);
        }

        public UserControl Control { get; }
        public Word.Window Window { get; }
        public int Width { get; set; }
        public event EventHandler DockPositionChanged;

        public MsoCTPDockPosition DockPosition
        {
            get { return dockPosition; }
            set
            {
                if (dockPosition == value) return;
                dockPosition = value;
                Layout();
                if (DockPositionChanged != null) DockPositionChanged(this, EventArgs.Empty);
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Layout();
            }
        }

        void Layout()
        {
            frame.Dock = docks[(int)dockPosition];
            frame.Size = new Size(Width, 250);
            frame.Visible = visible;
        }

        public void Dispose()
        {
            frame.Dispose();
        }
    }
}

namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    /// <summary>Marks the class that the runtime starts.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int number)
        {
        }
    }
}
