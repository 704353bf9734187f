// Stand-in for Word's window, part of the host: the ribbons of the loaded add-ins with Save and Close,
// the document's places (the body, each cell) with the field codes in each, and the visible task
// panes docked beside them. A click on a place puts the selection there.
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Interop.Word
{
    public class WindowForm : Form
    {
        readonly Window window;
        readonly Panel body = new Panel { Dock = DockStyle.Fill };
        readonly ListBox placesListBox = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        internal WindowForm(Window window)
        {
            this.window = window;
            Document doc = window.Document;
            Text = doc.Name + " - Word";
            Size = new Size(1000, 700);
            FlowLayoutPanel ribbonPanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            AddButton(ribbonPanel, "保存", null).Click += (s, e) => doc.Save();
            AddButton(ribbonPanel, "关闭", null).Click += (s, e) => doc.Close();
            foreach (RibbonBase ribbon in doc.Application.Ribbons)
                foreach (RibbonTab tab in ribbon.Tabs)
                    foreach (RibbonGroup group in tab.Groups)
                    {
                        ribbonPanel.Controls.Add(new Label { Text = tab.Label + " | " + group.Label, AutoSize = true });
                        foreach (RibbonButton item in group.Items)
                            AddButton(ribbonPanel, item.Label, item.ShowImage ? item.Image : null).Click += (s, e) => item.PerformClick();
                    }
            placesListBox.Click += (s, e) =>
            {
                if (placesListBox.SelectedIndex >= 0) window.Selection.Range = doc.Places[placesListBox.SelectedIndex];
            };
            body.Controls.Add(placesListBox);
            Controls.Add(body);
            Controls.Add(ribbonPanel);
            RefreshContent();
        }

        static Button AddButton(Control panel, string text, Image image)
        {
            Button button = new Button { Text = text, Image = image, TextImageRelation = TextImageRelation.ImageAboveText, AutoSize = true };
            panel.Controls.Add(button);
            return button;
        }

        internal void AddPane(Control frame)
        {
            body.Controls.Add(frame);
        }

        internal void RefreshContent()
        {
            placesListBox.Items.Clear();
            foreach (Range place in window.Document.Places)
                placesListBox.Items.Add(place.Name + "：" + place.Text);
            placesListBox.SelectedIndex = window.Document.Places.IndexOf(window.Selection.Range);
        }
    }
}
