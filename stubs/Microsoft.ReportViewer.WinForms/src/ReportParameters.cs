// Stand-in for the Report Viewer WinForms library (Microsoft.Reporting.WinForms): report parameters. Written from
// Obvilix.EndpointInsights.Plugin.Query.Reports's ReportViewerViewModel and ObvilixEiReportViewer: ReportParameter(name, value, visible); ReportParameterInfo
// Name, Prompt, Values, ValidValues, Visible; ValidValue.Value; ReportParameterInfoCollection (enumerated).
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>A value given to a report parameter.</summary>
    public class ReportParameter
    {
        public ReportParameter(string name, string value, bool visible)
        {
            Name = name;
            Values = new List<string> { value };
            Visible = visible;
        }

        public string Name { get; }

        public IList<string> Values { get; }

        public bool Visible { get; }
    }

    /// <summary>A parameter as a report defines it, with its current values.</summary>
    public class ReportParameterInfo
    {
        public ReportParameterInfo(string name, string prompt, IList<string> values, IList<ValidValue> validValues, bool visible)
        {
            Name = name;
            Prompt = prompt;
            Values = values;
            ValidValues = validValues;
            Visible = visible;
        }

        public string Name { get; }

        public string Prompt { get; }

        public IList<string> Values { get; }

        /// <summary>The values the parameter accepts, or null when any value goes.</summary>
        public IList<ValidValue> ValidValues { get; }

        public bool Visible { get; }
    }

    public class ValidValue
    {
        public ValidValue(string value)
        {
            Value = value;
        }

        public string Value { get; }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        public ReportParameterInfoCollection(IList<ReportParameterInfo> parameters) : base(parameters)
        {
        }
    }
}
