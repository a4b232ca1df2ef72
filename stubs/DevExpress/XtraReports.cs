// Stand-in for DevExpress XtraReports (not served by any registry): reports keep their layout
// settings, and the preview window shows the Detail band's values for each data row in a grid.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraPrinting
{
    public struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom, float dpi)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
            Dpi = dpi;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public float Dpi { get; set; }
    }

    public enum TextAlignment
    {
        TopLeft,
        TopRight,
        MiddleCenter
    }
}

namespace DevExpress.XtraPrinting.BarCode
{
    public class Code128Generator
    {
    }
}

namespace DevExpress.XtraReports.UI
{
    public enum ColumnLayout
    {
        AcrossThenDown
    }

    public enum MultiColumnMode
    {
        UseColumnWidth
    }

    public enum ReportUnit
    {
        TenthsOfAMillimeter
    }

    public class StylePriority
    {
        public bool UseFont { get; set; }
        public bool UsePadding { get; set; }
        public bool UseTextAlignment { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseBorderWidth { get; set; }
    }

    public class XRBinding
    {
        public string PropertyName { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
    }

    public class XRBindingCollection : List<XRBinding>
    {
        /// <summary>
        /// This stub ignores dataSource and reads each binding's column from the report's
        /// DataSource row. DevExpress binds to the data source that is passed in.
        /// </summary>
        public void Add(string propertyName, object dataSource, string dataMember, string formatString)
        {
            Add(new XRBinding { PropertyName = propertyName, DataMember = dataMember, FormatString = formatString });
        }
    }

    public class XRControl
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public float Dpi { get; set; }
        public Font Font { get; set; }
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool WordWrap { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public XRBindingCollection DataBindings { get; } = new XRBindingCollection();
        public List<XRControl> Controls { get; } = new List<XRControl>();

        // The control's text for one data row: its bound Text value through the binding's format,
        // else its own Text.
        internal string TextFor(DataRow row)
        {
            foreach (XRBinding binding in DataBindings)
            {
                if (binding.PropertyName == "Text")
                {
                    object value = row[binding.DataMember];
                    return string.IsNullOrEmpty(binding.FormatString) ? value.ToString() : string.Format(binding.FormatString, value);
                }
            }
            return Text;
        }
    }

    public class XRLabel : XRControl
    {
    }

    public class XRBarCode : XRControl
    {
        public TextAlignment Alignment { get; set; }
        public bool AutoModule { get; set; }
        public float Module { get; set; }
        public object Symbology { get; set; }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public List<XRTableRow> Rows { get; } = new List<XRTableRow>();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XRTableRow : XRControl
    {
        public double Weight { get; set; }
        public List<XRTableCell> Cells { get; } = new List<XRTableCell>();
    }

    public class XRTableCell : XRControl
    {
        public double Weight { get; set; }
    }

    public class Band : XRControl
    {
        public float HeightF { get; set; }
    }

    public class DetailBand : Band
    {
        public MultiColumn MultiColumn { get; } = new MultiColumn();
    }

    public class MultiColumn
    {
        public int ColumnCount { get; set; }
        public float ColumnSpacing { get; set; }
        public float ColumnWidth { get; set; }
        public ColumnLayout Layout { get; set; }
        public MultiColumnMode Mode { get; set; }
    }

    public class TopMarginBand : Band
    {
    }

    public class BottomMarginBand : Band
    {
    }

    public class DesignerOptions
    {
        public bool ShowPrintingWarnings { get; set; }
    }

    public class XtraReport : Component, ISupportInitialize
    {
        public List<Band> Bands { get; } = new List<Band>();
        public object DataSource { get; set; }
        public object DataAdapter { get; set; }
        public DesignerOptions DesignerOptions { get; } = new DesignerOptions();
        public float Dpi { get; set; }
        public Margins Margins { get; set; }
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public PaperKind PaperKind { get; set; }
        public string PaperName { get; set; }
        public ReportUnit ReportUnit { get; set; }
        public float SnapGridSize { get; set; }
        public bool SnapToGrid { get; set; }
        public string Version { get; set; }

        public event PrintEventHandler BeforePrint;

        internal void RaiseBeforePrint()
        {
            if (BeforePrint != null)
            {
                BeforePrint(this, new PrintEventArgs());
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ReportPrintTool
    {
        private readonly XtraReport report;

        public ReportPrintTool(XtraReport report)
        {
            this.report = report;
            PreviewForm = new DevExpress.XtraEditors.XtraForm { Name = "PreviewForm", Size = new Size(700, 450) };
        }

        public DevExpress.XtraEditors.XtraForm PreviewForm { get; private set; }

        /// <summary>
        /// DevExpress renders report pages in a print preview. This stub instead raises BeforePrint
        /// and shows a read-only grid with one column per Detail-band control, named by that
        /// control and with table cells flattened. It fills one row per row of a DataTable data
        /// source, so any other source gives an empty grid. Other bands, margins, paper and layout
        /// settings have no effect here.
        /// </summary>
        public void ShowPreview()
        {
            report.RaiseBeforePrint();
            List<XRControl> columns = new List<XRControl>();
            foreach (Band band in report.Bands)
            {
                if (!(band is DetailBand)) continue;
                foreach (XRControl control in band.Controls)
                {
                    XRTable table = control as XRTable;
                    if (table == null) columns.Add(control);
                    else table.Rows.ForEach(row => columns.AddRange(row.Cells));
                }
            }
            DataGridView grid = new DataGridView { Name = "grid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
            foreach (XRControl control in columns)
            {
                grid.Columns.Add(control.Name, control.Name);
            }
            DataTable data = report.DataSource as DataTable;
            if (data != null)
            {
                foreach (DataRow row in data.Rows)
                {
                    grid.Rows.Add(columns.ConvertAll(c => (object)c.TextFor(row)).ToArray());
                }
            }
            PreviewForm.Controls.Add(grid);
            PreviewForm.Show();
        }
    }
}
