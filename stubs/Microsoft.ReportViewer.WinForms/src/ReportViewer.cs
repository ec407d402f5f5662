// Stand-in for the Report Viewer WinForms control (Microsoft.Reporting.WinForms.ReportViewer), hosted by Obvilix.EndpointInsights.Plugin.Query.Reports's
// ObvilixEiReportViewer in a WindowsFormsHost. Written from Obvilix.EndpointInsights.Plugin.Query.Reports: ServerReport, Reset(), RefreshReport(), and the
// Drillthrough event (XAML Drillthrough="..."). The stand-in renders no report: it shows which server report it would
// show, and since it renders none, no drillthrough link is ever clicked.
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        public ReportViewer()
        {
            ServerReport = new ServerReport();
        }

        /// <summary>The report on a report server that the viewer shows.</summary>
        public ServerReport ServerReport { get; private set; }

        /// <summary>Raised when the user follows a drillthrough link of the shown report; Cancel keeps the viewer where it is.</summary>
        public event DrillthroughEventHandler Drillthrough;

        /// <summary>Forgets the report and its settings.</summary>
        public void Reset()
        {
            ServerReport = new ServerReport();
            Invalidate();
        }

        /// <summary>Shows the report again with its current settings.</summary>
        public void RefreshReport()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var parameters = string.Join(", ", ServerReport.ParameterValues.Select(p => $"{p.Name}={string.Join("|", p.Values)}"));
            var text = ServerReport.ReportServerUrl == null
                ? "No report"
                : $"Report {ServerReport.ReportPath} on {ServerReport.ReportServerUrl} ({parameters}); not rendered by this stand-in";
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.Left | TextFormatFlags.Top);
        }
    }

    public delegate void DrillthroughEventHandler(object sender, DrillthroughEventArgs e);
}
