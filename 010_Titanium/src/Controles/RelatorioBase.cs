/*
 * Holds one report's title, description and source, which is either a report file path with its
 * parameters or a Crystal Reports ReportClass, together with the parameters the report windows
 * fill in. Each constructor matches one source: the path form takes a ready ParameterFields, while
 * the ReportClass form and the title-only form start with an empty one. DefineParametro and
 * DefineParametroMultivalorado add a field to Parametros and, where they can, also push the value
 * to ClasseRelatorio, so both ways of running the report see the same values.
 */
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using MahApps.Metro.Controls;
using System.Linq;
using Titanium.Utilitarios;

namespace Titanium.Controles
{
    public class RelatorioBase
    {
        #region Variaveis privadas
        private string titulo;
        private string descricao;
        private ReportClass classeRelatorio;
        private ParameterFields parametros;
        /// <summary>
        /// Set only by the path constructor; the other two constructors leave it null.
        /// </summary>
        private string path;
        private System.Collections.Generic.List<LinhaRelatorio> detalhe;
        /// <summary>
        /// Set only through the ReportClass constructor; the other constructors leave it false.
        /// </summary>
        private bool fonteDeDadosLocal;
        #endregion

        #region Campos Públicos
        public string Titulo { get => titulo; set => titulo = value; }
        public string Descricao { get => descricao; set => descricao = value; }
        public ReportClass ClasseRelatorio { get => classeRelatorio; set => classeRelatorio = value; }
        public ParameterFields Parametros { get => parametros; set => parametros = value; }
        public string Path { get => path; set => path = value; }
        public System.Collections.Generic.List<LinhaRelatorio> Detalhe { get => detalhe; set => detalhe = value; }
        public bool FonteDeDadosLocal { get => fonteDeDadosLocal; set => fonteDeDadosLocal = value; }
        /// <summary>The report's formula texts by formula name; cleared before each run.</summary>
        public System.Collections.Generic.Dictionary<string, string> FormulasEmForm { get; } = new System.Collections.Generic.Dictionary<string, string>();
        /// <summary>Where the report goes; SAIDA_CRYSTAL (the default) shows it in the Crystal viewer.</summary>
        public const int SAIDA_CRYSTAL = 0;
        public int Saida { get; set; } = SAIDA_CRYSTAL;
        /// <summary>Prefix of the report's data (the sales report window hands it to the report's SQL and data).</summary>
        public string Prefixo { get; set; }

        #endregion

        public RelatorioBase(string titulo, string descricao, string path, ParameterFields parametros)
        {
            Path = path;
            Titulo = titulo;
            Descricao = descricao;
            Parametros = parametros;
        }
        public RelatorioBase(string titulo, string descricao, ReportClass classeRelatorio, bool fonteDeDadosLocal = false)
        {
            Titulo = titulo;
            Descricao = descricao;
            ClasseRelatorio = classeRelatorio;
            Parametros = new ParameterFields();
            FonteDeDadosLocal = fonteDeDadosLocal;
        }
        /// <summary>
        /// Neither a path nor a ReportClass is set here, so DefineParametro only fills Parametros
        /// until ClasseRelatorio is assigned.
        /// </summary>
        public RelatorioBase(string titulo, string descricao)
        {
            Titulo = titulo;
            Descricao = descricao;
            Parametros = new ParameterFields();
        }
        /// <summary>The title, which the report windows' lists show where they name no DisplayMemberPath.</summary>
        public override string ToString() => Titulo;
        /// <summary>
        /// Each call appends a new field, so naming the same parameter twice leaves two fields in
        /// Parametros rather than replacing the first.
        /// </summary>
        public void DefineParametro(object nomeParametro, object valorParametro)
        {
            ParameterField parametro = new ParameterField();
            ParameterDiscreteValue valorDiscreto = new ParameterDiscreteValue();

            parametro.Name = nomeParametro.ToString();
            valorDiscreto.Value = valorParametro;
            parametro.CurrentValues.Add(valorDiscreto);
            this.Parametros.Add(parametro);
            // Any failure from the report, such as a null ClasseRelatorio in the path or
            // title-only forms or a name the report lacks, is swallowed; the value is still kept
            // in Parametros.
            try
            {
                ClasseRelatorio.SetParameterValue(nomeParametro.ToString(), valorParametro);
            }
            catch { }

        }
        public void DefineParametroMultivalorado(object nomeParametro, object[] valoresParametro)
        {
            ParameterField parametro = new ParameterField();

            parametro.Name = nomeParametro.ToString();
            // One discrete value per array element: for example, { 1, 2, 3 } gives three
            // CurrentValues, and an empty array gives a field with no values.
            foreach(var valorDiscreto in valoresParametro.Select(o => new ParameterDiscreteValue { Value = o }))
                parametro.CurrentValues.Add(valorDiscreto);
            
            this.Parametros.Add(parametro);
            try
            {
                // The whole array is passed, so the report receives all values for the one
                // parameter; errors are swallowed as in DefineParametro.
                ClasseRelatorio.SetParameterValue(nomeParametro.ToString(), valoresParametro);
            }
            catch { }
        }

        //LOGICAS GENÉRICAS//
        public static bool VerificaValidade()
        {
            MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", FALTA IMPLEMENTAR: " + "Erros no Preechimento dos FILTROS:" + "\n", CorFundo.CINZA, 0);
            return true;
        }

    }
}
