// Stand-in for the Crystal Reports WPF viewer: shows the report that ViewerCore.ReportSource gets as the plain text
// that the Crystal Reports stand-in writes out (name, parameters, rows), since the .rpt layouts are missing.
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CrystalDecisions;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace SAPBusinessObjects.WPF.Viewer
{
    public class CrystalReportsViewer : UserControl
    {
        private readonly TextBox texto = new TextBox
        {
            IsReadOnly = true,
            FontFamily = new FontFamily("Courier New"),
            FontSize = 12,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto
        };

        public CrystalReportsViewer()
        {
            Content = texto;
            ViewerCore = new ViewerCore(this);
        }

        public Window Owner { get; set; }

        public ViewerCore ViewerCore { get; }

        internal void Mostra(ReportDocument relatorio, int zoom)
        {
            texto.FontSize = 12 * zoom / 100.0;
            texto.Text = relatorio == null ? "" : SaidaSimples.Texto(relatorio);
        }
    }

    public class ViewerCore
    {
        private readonly CrystalReportsViewer viewer;
        private object reportSource;
        private int zoom = 100;

        internal ViewerCore(CrystalReportsViewer viewer)
        {
            this.viewer = viewer;
        }

        /// <summary>Parameter values handed to the report when ReportSource is set.</summary>
        public ParameterFields ParameterFieldInfo { get; set; }

        public object ReportSource
        {
            get => reportSource;
            set
            {
                reportSource = value;
                var relatorio = value as ReportDocument;
                if (relatorio != null && ParameterFieldInfo != null)
                    foreach (var campo in ParameterFieldInfo.OfType<ParameterField>())
                    {
                        var valores = campo.CurrentValues.ConvertAll(v => (v as ParameterDiscreteValue)?.Value).ToArray();
                        relatorio.SetParameterValue(campo.Name, valores.Length == 1 ? valores[0] : valores);
                    }
                viewer.Mostra(relatorio, zoom);
            }
        }

        public void Zoom(int percentual)
        {
            zoom = percentual;
            viewer.Mostra(reportSource as ReportDocument, zoom);
        }
    }
}
