// Stand-in for Microsoft.Reporting.WinForms (ReportViewer; not served here): the viewer control.
// No report renderer is served, so it shows what the program hands the report, its parameter
// values and its data-source tables, in readable grids.

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms;

/// <summary>
/// Shows the local report: a toolbar with the report name and a refresh button, the parameter
/// values, and one tab per data source with its rows. The refresh button raises ReportRefresh and,
/// unless a handler cancels, shows the report again.
/// </summary>
public class ReportViewer : UserControl
{
    private readonly ToolStrip m_Toolbar = new ToolStrip();
    private readonly ToolStripButton m_BtnVernieuwen = new ToolStripButton("Vernieuwen");
    private readonly ToolStripLabel m_LblRapport = new ToolStripLabel();
    private readonly SplitContainer m_Split = new SplitContainer();
    private readonly DataGridView m_GridParameters = MaakGrid();
    private readonly TabControl m_TabsData = new TabControl();
    private ZoomMode m_ZoomMode = ZoomMode.PageWidth;
    private int m_ZoomPercent = 100;

    public ReportViewer()
    {
        m_GridParameters.Columns.Add("Parameter", "Parameter");
        m_GridParameters.Columns.Add("Waarde", "Waarde");
        m_Split.Dock = DockStyle.Fill;
        m_Split.Orientation = Orientation.Horizontal;
        m_Split.Panel1.Controls.Add(m_GridParameters);
        m_TabsData.Dock = DockStyle.Fill;
        m_Split.Panel2.Controls.Add(m_TabsData);

        m_BtnVernieuwen.Click += m_BtnVernieuwen_Click;
        m_Toolbar.Items.Add(m_BtnVernieuwen);
        m_Toolbar.Items.Add(new ToolStripSeparator());
        m_Toolbar.Items.Add(m_LblRapport);
        m_Toolbar.Dock = DockStyle.Top;

        // The fill control goes in first, so the toolbar takes the top before it fills the rest.
        Controls.Add(m_Split);
        Controls.Add(m_Toolbar);
    }

    /// <summary>Raised when the user refreshes the report from the toolbar, before it is shown again.</summary>
    public event CancelEventHandler ReportRefresh;

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public ProcessingMode ProcessingMode { get; set; } = ProcessingMode.Local;

    [Browsable(false)]
    public LocalReport LocalReport { get; } = new LocalReport();

    [Browsable(false)]
    public ServerReport ServerReport { get; } = new ServerReport();

    public ZoomMode ZoomMode
    {
        get => m_ZoomMode;
        set
        {
            m_ZoomMode = value;
            ZetZoom();
        }
    }

    /// <summary>The zoom used when ZoomMode is Percent; 100 is the normal size.</summary>
    public int ZoomPercent
    {
        get => m_ZoomPercent;
        set
        {
            m_ZoomPercent = value;
            ZetZoom();
        }
    }

    /// <summary>Shows the local report as it is set now: its name, parameter values and data sources.</summary>
    public void RefreshReport()
    {
        m_LblRapport.Text = string.IsNullOrEmpty(LocalReport.ReportPath) ? string.Empty : Path.GetFileNameWithoutExtension(LocalReport.ReportPath);

        m_GridParameters.Rows.Clear();
        foreach (ReportParameter parameter in LocalReport.Parameters)
        {
            m_GridParameters.Rows.Add(parameter.Name, string.Join(", ", parameter.Values));
        }

        foreach (TabPage oud in m_TabsData.TabPages.Cast<TabPage>().ToList())
        {
            m_TabsData.TabPages.Remove(oud);
            oud.Dispose();
        }
        foreach (ReportDataSource dataSource in LocalReport.DataSources)
        {
            DataGridView grid = MaakGrid();
            TabPage page = new TabPage(dataSource.Name);
            page.Controls.Add(grid);
            m_TabsData.TabPages.Add(page);
            grid.DataSource = dataSource.Value;
        }

        ZetZoom();
    }

    private void m_BtnVernieuwen_Click(object sender, EventArgs e)
    {
        CancelEventArgs args = new CancelEventArgs();
        ReportRefresh?.Invoke(this, args);
        if (!args.Cancel)
        {
            RefreshReport();
        }
    }

    /// <summary>
    /// Percent scales the text of the grids by ZoomPercent and sizes the columns to their content;
    /// FullPage and PageWidth fit the columns to the width of the viewer at the normal size.
    /// </summary>
    private void ZetZoom()
    {
        float factor = m_ZoomMode == ZoomMode.Percent ? m_ZoomPercent / 100f : 1f;
        DataGridViewAutoSizeColumnsMode kolommen = m_ZoomMode == ZoomMode.Percent
            ? DataGridViewAutoSizeColumnsMode.AllCells
            : DataGridViewAutoSizeColumnsMode.Fill;
        IEnumerable<DataGridView> grids = m_TabsData.TabPages.Cast<TabPage>()
            .SelectMany(p => p.Controls.OfType<DataGridView>())
            .Prepend(m_GridParameters);
        foreach (DataGridView grid in grids)
        {
            grid.Font = new Font(Font.FontFamily, Font.SizeInPoints * factor);
            grid.AutoSizeColumnsMode = kolommen;
        }
    }

    private static DataGridView MaakGrid()
    {
        return new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
    }
}
