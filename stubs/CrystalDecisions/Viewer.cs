// Stand-in for the Crystal Reports viewer (CrystalDecisions.Windows.Forms): it renders no report,
// it lists what the report was given as plain text lines.
using CrystalDecisions.CrystalReports.Engine;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
    /// <summary>
    /// Shows a report as read-only text lines (file name, then tables with logins, parameters with
    /// values and formulas) instead of rendering it like the Crystal Reports viewer.
    /// </summary>
    public enum ToolPanelViewType { None }

    public class CrystalReportViewer : TextBox
    {
        private object reportSource;

        public CrystalReportViewer()
        {
            Multiline = true;
            ReadOnly = true;
        }

        public int ActiveViewIndex { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                ReportDocument reporte = value as ReportDocument;
                List<string> lineas = new List<string>();
                if (reporte != null && reporte.FileName != null)
                {
                    lineas.Add(Path.GetFileName(reporte.FileName.Replace('\\', Path.DirectorySeparatorChar)));
                    foreach (Table tabla in reporte.Database.Tables)
                        lineas.Add("table " + tabla.Name + ": " + tabla.Login);
                    foreach (var campo in reporte.ParameterFields)
                        lineas.Add("parameter " + campo.Key + ": " + string.Join(", ", campo.Value.CurrentValues));
                    foreach (var campo in reporte.DataDefinition.FormulaFields)
                        lineas.Add("formula " + campo.Key + ": " + campo.Value.Text);
                }
                Lines = lineas.ToArray();
            }
        }

        /// <summary>
        /// The text view has no zoom.
        /// </summary>
        public void Zoom(int zoomLevel)
        {
        }
    }
}
