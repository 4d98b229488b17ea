/*
 * Lists employees in a grid and wires that list to a composite filter window, deletion checks and
 * a text search. The constructor reads two company parameters, builds the columns, hands the
 * filtered Colecao to a ListaBase and subscribes to its events. Filter state lives in static
 * members of SelecaoFiltroFuncionario, so Colecao, exibeFiltrosAtivos and the filter window all
 * share it. A successful selection copies the window's Filtro, refreshes the grid and rewrites the
 * filter labels. Deletion runs the rules registered in GerenciadorExclusao before asking the user
 * to confirm.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Objects;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows.Media;
using System;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Cadastro.Funcionarios.Relatorios;

namespace Titanium.Cadastro.Funcionarios
{
    public class ListaFuncionarios : UserControl, ILista
    {
        private const string Titulo = "Funcionários";
        public TitaniumEntidades Contexto;
        /// <summary>
        /// Static, so each constructed list overwrites it with the current company's setting.
        /// </summary>
        public static bool UtilizaFichaCompletaDeFuncionario;
        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Cadastro_FuncionariosTL; }
        }

        private ListaBase lb;
        public ListaBase ListaBaseTela
        {
            get { return lb; }
            private set { lb = value; }
        }
        public IEnumerable<Object> Colecao
        {
            get
            {
                var result = new List<geral_funcionario>();
                // While no composite filter has been applied, the status filter is reset to "T"
                // (all), so the first load shows employees of every status.
                if (Filtro == null) SelecaoFiltroFuncionario.StatusAtual = "T";

                // Keeps only employees of the logged-in company unless cross-company access is
                // allowed. Status "N" keeps all but "D", "T" keeps all, and any other code must
                // match exactly; a cost center code of 0 means any. Example: StatusAtual "N" with
                // code 0 shows every non-"D" employee of all cost centers, sorted by name. ToList
                // runs the query at once, so a later filter change only shows after the getter is
                // read again.
                return result = Contexto.geral_funcionario.Where(p => (!separaPorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa) &&
                    ((SelecaoFiltroFuncionario.StatusAtual == "N" && p.stat_funcionario != "D") ||
                    (SelecaoFiltroFuncionario.StatusAtual == "T") ||
                    (p.stat_funcionario == SelecaoFiltroFuncionario.StatusAtual)) &&
                        ((SelecaoFiltroFuncionario.CentroDeCustosAtual == 0) || (SelecaoFiltroFuncionario.CentroDeCustosAtual == p.geral_departamento_setor.codi_centro_custo)))
                    .OrderBy(p => p.nome_funcionario)
                    .ToList();
            }
        }

        public Func<object, bool> Filtro
        {
            get; set;
        }

        /// <summary>
        /// A field initializer, so it is set before the constructor body reads Colecao; it is true
        /// unless the parameter is exactly "S".
        /// </summary>
        private readonly bool separaPorEmpresa = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_ACESSA_FUNCIONARIOS_DE_OUTRAS_EMPRESAS_E_FILIAIS_SN) != "S";

        public ListaFuncionarios()
        {
            UtilizaFichaCompletaDeFuncionario = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CADASTRO_COMPLETO_DE_FUNCIONARIO_SN) == "S";
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            List<DataGridColumn> colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_funcionario"), 0.1, AlinhamentoColuna.DIREITA),
                new ColunaTexto("Nome do Funcionário", new Binding("nome_funcionario"), 0.4, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("CPF", new Binding("nume_cpf"){Converter = new ConversorCpf()}, 0.15, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Cargo / Função", new Binding("geral_cargo.desc_cargo"), 0.3, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Departamento/Setor", new Binding("geral_departamento_setor.nome_departamento_setor"), 0.2, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Centro de Custos", new Binding("geral_departamento_setor.cash_centro_custo.nome_centro_custo"), 0.2, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto(" Admissão ", new Binding("data_admissao"){StringFormat="{0:d}",Converter = new ConversorDataNulo()}, 0.15, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Data Saída", new Binding("data_saida"){StringFormat="{0:d}",Converter = new ConversorDataNulo()}, 0.15, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Status", new Binding("stat_funcionario"){Converter = new ConversorStatusFuncionario()}, 0.15, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Rfid", new Binding("nume_rfid_funcionario"), 0.2, AlinhamentoColuna.ESQUERDA)
            };

            // Index 2 is the CPF column, so this line depends on the order of the list above;
            // without the full employee record setting, CPF is hidden.
            if(!UtilizaFichaCompletaDeFuncionario) colunas.RemoveAt(2);

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheFuncionarios),
                TipoJanelaRelatorio = typeof(RelatorioWindow),
                JanelaPesquisaComposta = new SelecaoFiltroFuncionario(Contexto)
            };
            ListaBaseTela.AbrePrimeiroJanelaPesquisaComposta = true;

            // Filtro is assigned before the refresh because Colecao resets the status to "T"
            // whenever Filtro is null.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (send, e) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                if (args == null) return;
                geral_funcionario item = args.Row.DataContext as geral_funcionario;
                if (item != null)
                {
                    // Reset to black first, so a row whose status has no colour below does not
                    // keep a colour set earlier.
                    args.Row.Foreground = Brushes.Black;
                    if (item.stat_funcionario == "D") args.Row.Foreground = Brushes.DarkGray;
                    else if (item.stat_funcionario == "F") args.Row.Foreground = Brushes.Blue;
                    else if (item.stat_funcionario == "V") args.Row.Foreground = Brushes.Orange;
                    else if (item.stat_funcionario == "S") args.Row.Foreground = Brushes.BurlyWood;
                    else if (item.stat_funcionario == "E") args.Row.Foreground = Brushes.LawnGreen;
                }
            };            

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            // The four labels come in pairs: indices 0 and 2 are captions, and 1 and 3 are the
            // value labels that exibeFiltrosAtivos fills.
            ListaBaseTela.AdicionaNovoTituloFiltro("Status", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Centro de Custos", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            AddChild(ListaBaseTela);
            // Called once here so the labels show the starting filter before any selection.
            exibeFiltrosAtivos();
        }        

        public void exibeFiltrosAtivos() {
            // The status text comes from the same converter as the grid's Status column; "T" (all)
            // is shown gray and any active status green.
            ListaBaseTela.ObterTituloFiltro(1).Content = new ConversorStatusFuncionario().Convert(SelecaoFiltroFuncionario.StatusAtual,null,null,null);
            ListaBaseTela.ObterTituloFiltro(1).Foreground = (SelecaoFiltroFuncionario.StatusAtual == "T") ? Brushes.DarkGray : Brushes.Green;
            ListaBaseTela.ObterTituloFiltro(3).Content = (SelecaoFiltroFuncionario.CentroDeCustosAtual == 0) ? "TODOS" : Contexto.cash_centro_custo.First(p => p.codi_centro_custo == SelecaoFiltroFuncionario.CentroDeCustosAtual).nome_centro_custo;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = (SelecaoFiltroFuncionario.CentroDeCustosAtual == 0) ? Brushes.DarkGray : Brushes.Green;
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            string mensagem = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            // An empty message means no rule blocked the deletion; any other text names the
            // referencing record and stops here.
            if (mensagem != "")
            {
	          MensagemAlerta.Exibe(mensagem, CorFundo.VERMELHO);
            }
            else {
                if (!MensagemAlerta.ConfirmaExclusao("o Funcionário selecionado ")) return;

                ((TitaniumEntidades)ListaBaseTela.Contexto).geral_funcionario.DeleteObject((geral_funcionario)ListaBaseTela.ItemSelecionado);
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Funcionário foi excluído com sucesso", CorFundo.CINZA);
            }
        }

        /// <summary>
        /// Search matches on code, accent-free name and CPF joined by "_", e.g. "12_Joao
        /// Silva_12345678900". Matching ignores case, and a blank search accepts every item.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            string texto = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            geral_funcionario p = o as geral_funcionario;
            string textoObj = p.codi_funcionario.ToString() + "_" + TrataString.RemoveAcentos(p.nome_funcionario).ToUpper();
            // The CPF is appended as stored, without the formatting that the CPF column applies.
            textoObj = textoObj + "_" + p.nume_cpf;

            return textoObj.Contains(texto);
        }
    }
}
