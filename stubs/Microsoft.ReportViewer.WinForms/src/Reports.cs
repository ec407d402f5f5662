// Stand-in for the Report Viewer WinForms library (Microsoft.Reporting.WinForms): a report, a server report and the
// drillthrough event arguments. Written from Obvilix.EndpointInsights.Plugin.Query.Reports (ReportViewerPlugin, ReportViewerViewModel, ObvilixEiReportViewer):
// ServerReport.ReportServerUrl/ReportPath/SetParameters/GetParameters, Report.GetParameters, DrillthroughEventArgs
// Report/ReportPath/Cancel. Reading a report's parameters needs the report server, which the stand-in does not talk
// to: GetParameters throws NotSupportedException.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Microsoft.Reporting.WinForms
{
    public abstract class Report
    {
        private readonly List<ReportParameter> _parameters = new List<ReportParameter>();

        /// <summary>The parameter values given to the report.</summary>
        internal IReadOnlyList<ReportParameter> ParameterValues => _parameters;

        /// <summary>The report's parameters with their current values, as the report defines them.</summary>
        public abstract ReportParameterInfoCollection GetParameters();

        /// <summary>Gives the report these parameter values (a later value of a parameter replaces an earlier one).</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (var parameter in parameters)
            {
                _parameters.RemoveAll(p => p.Name == parameter.Name);
                _parameters.Add(parameter);
            }
        }
    }

    /// <summary>A report stored on a report server.</summary>
    public class ServerReport : Report
    {
        public Uri ReportServerUrl { get; set; }

        /// <summary>Path of the report on the server (for example /Folder/Report).</summary>
        public string ReportPath { get; set; }

        public override ReportParameterInfoCollection GetParameters()
        {
            throw new NotSupportedException(
                $"The report viewer stand-in cannot read the parameters of {ReportPath} from {ReportServerUrl}: it does not talk to a report server.");
        }
    }

    public class DrillthroughEventArgs : CancelEventArgs
    {
        public DrillthroughEventArgs(string reportPath, Report report)
        {
            ReportPath = reportPath;
            Report = report;
        }

        /// <summary>Path of the report the link leads to.</summary>
        public string ReportPath { get; }

        /// <summary>The report the link leads to.</summary>
        public Report Report { get; }
    }
}
