using System.CodeDom.Compiler;
using System.Linq;
using System.Windows;
using Ralritor.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
    public partial class GeradorDanfe
    {
        private sistema_municipio MunicipioEmitente;
        private sistema_municipio MunicipioDestinatario;
        private string TipoEstadualInter;
        private fiscal_nfe NFe;
        private RalritorEntidades Contexto;
        private string _resultadoGeracaoDanfe;
        public string ResultadoGeracaoDanfe{get{ return _resultadoGeracaoDanfe; }set{ _resultadoGeracaoDanfe = value; }}

        public GeradorDanfe(fiscal_nfe nfe, RalritorEntidades contexto)
        {
            NFe = nfe;
            Contexto = contexto;
            TipoEstadualInter = "E";

            // First throws if the emitter's municipality code has no match, while the recipient
            // lookup below tolerates a missing row.
            if (nfe != null && !GerenciadorObjetos.EstaNuloOuZero(nfe.ide_emit_codi_municipio) )
                MunicipioEmitente = Contexto.sistema_municipio.First(p => p.codi_municipio == nfe.ide_emit_codi_municipio);

            if (nfe != null && (nfe.ide_dest_codi_municipio ?? 0) > 0)
                MunicipioDestinatario = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == nfe.ide_dest_codi_municipio);

            // Defaults to "E". It becomes "I" only when both municipalities are found, their
            // states differ, and the exception for fuel-station activity with ide_tpNF "1" does
            // not apply.
            if (MunicipioDestinatario != null && MunicipioEmitente != null)
                TipoEstadualInter = ((MunicipioEmitente.esta_municipio == MunicipioDestinatario.esta_municipio) || (Login.AtividadePostoCombustivel && nfe.ide_tpNF == "1")) ? "E" : "I";

            // A recipient whose municipality code is -1 forces "N", overriding the result above.
            // This line dereferences NFe without the null check used above.
            if (NFe.geral_relacionamento_destinatario?.codi_municipio == -1)
                TipoEstadualInter = "N";
        }

        public bool ExibeDanfe()
        {
            var relatorioBase = GeraDanfe();

            // Gera o relatório mostrando em tela.
            new Report(relatorioBase, true, false, "", true, "", 1);

            return true;
        }

        public bool GravaDanfePdf(string nomeCompletoPdfSalvar)
        {
            var relatorioBase = GeraDanfe();

            new Report(relatorioBase, false, false, "", true, nomeCompletoPdfSalvar, 1);

            return true;
        }

        //METODO QUE IMPRIME O RELATORIO.
        public bool ImprimeDanfe()
        {
            string printerName = "";
            var printDialog = new System.Windows.Forms.PrintDialog {PrinterSettings = new System.Drawing.Printing.PrinterSettings()};

            var dialogResult = printDialog.ShowDialog();

            if (dialogResult != System.Windows.Forms.DialogResult.OK) return false;

            printerName = printDialog.PrinterSettings.PrinterName;
            // Copies is read from the dialog after the user confirms and passed to the report as
            // the copy count.
            var optionCopias = short.Parse(printDialog.PrinterSettings.Copies.ToString());

            // The report is built only after the print dialog is accepted, so cancelling does no
            // report work.
            var relatorioBase = GeraDanfe();

            new Report(relatorioBase, false, false, printerName, true, "", optionCopias);

            return true;
        }
    }
}
