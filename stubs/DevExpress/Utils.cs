// Stand-in for DevExpress.Utils (not served by any registry): image lists that hold no art, the
// wait window and the report layout point.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class ImageCollectionStreamer
    {
    }

    /// <summary>
    /// This stub holds no images, whereas a DevExpress ImageCollection stores the images that item
    /// ImageIndex values point into.
    /// </summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public Size ImageSize { get; set; }
        public ImageCollectionStreamer ImageStream { get; set; }
        public ImageKeys Images { get; } = new ImageKeys();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ImageKeys
    {
        /// <summary>
        /// Does nothing in this stub; in DevExpress it names the image at that index.
        /// </summary>
        public void SetKeyName(int index, string name)
        {
        }
    }

    public class WaitDialogForm : Form
    {
        private readonly Label label = new Label();

        public WaitDialogForm(string caption, string title)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 50);
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(label);
            Caption = caption;
            Show();
        }

        public string Caption
        {
            get { return label.Text; }
            set { label.Text = value; label.Refresh(); }
        }
    }

    public struct PointFloat
    {
        public PointFloat(float x, float y)
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }
    }
}

namespace DevExpress.XtraTab
{
    public enum ClosePageButtonShowMode
    {
        InAllTabPageHeaders
    }
}

namespace DevExpress.XtraTabbedMdi
{
    public class XtraTabbedMdiManager : Component, ISupportInitialize
    {
        public XtraTabbedMdiManager(IContainer container)
        {
            container.Add(this);
        }

        public TabAppearance AppearancePage { get; } = new TabAppearance();
        public DevExpress.XtraTab.ClosePageButtonShowMode ClosePageButtonShowMode { get; set; }
        public Form MdiParent { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class TabAppearance
    {
        public DevExpress.Utils.AppearanceObject HeaderActive { get; } = new DevExpress.Utils.AppearanceObject();
    }
}
