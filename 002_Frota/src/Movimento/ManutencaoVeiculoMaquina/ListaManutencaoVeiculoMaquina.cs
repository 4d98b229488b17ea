/*
 * Lists fleet maintenance records whose internal/external type is "E" in a shared ListaBase grid,
 * with search, a composite filter window, reports, a detail screen and deletion. The constructor
 * opens the Frota data context, defines columns and search parameters, and builds ListaBase from
 * the list that Colecao returns. Colecao reads the static filter values in
 * SelecaoFiltroManutencao, first resetting them to a default period while Filtro is null. When the
 * composite window reports success, the handler stores its filter, refreshes the grid and rewrites
 * the filter captions. AplicaPesquisa tests each row against the search text, and
 * ListaBaseExcluiSelecionado deletes the selected row after confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;

namespace Frota.Movimento.ManutencaoVeiculoMaquina
{
    /// <summary>
    /// Implements ILista so that ListaBase can ask this screen for its permission, data, filter and
    /// per-row search test.
    /// </summary>
    public class ListaManutencaoVeiculoMaquina : UserControl, ILista
    {
        //Titulo
        private const string Titulo = "Manutenção de Veículos e Máquinas";

        //Tela
        public FrotaEntidades Contexto;
        private ListaBase _listaBase;
        /// <summary>
        /// Colecao checks this only for null: while it is null, each read of Colecao resets the
        /// shared filter values to the default period.
        /// </summary>
        private Func<Object, Boolean> _filtro;

        //Propriedades
        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Movimento_Manutencao_VeiculoMaquinaTL; }
        }

        public ListaBase ListaBaseTela
        {
            get { return _listaBase; } 
            private set { _listaBase = value; }
        }

        public IEnumerable<Object> Colecao
        {
            // Runs the query and builds a new list on every read, so each refresh queries the
            // database again.
            get
            {
                //Processa filtro
                if (Filtro == null) {
                    // The default period runs from the first day of the current month to today.
                    DateTime data_inicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    DateTime data_final = DateTime.Today;
                    // If records exist but none is dated on or after the first of the month, the
                    // period starts at the newest record's date instead, so the list is not empty;
                    // for example, if the newest record is two months old, the period starts on
                    // that record's day.
                    if (Contexto.frota_manutencao.Any() && !Contexto.frota_manutencao.Any(p => p.data_manutencao >= data_inicial))
                        data_inicial = Contexto.frota_manutencao.Max(p => p.data_manutencao.Value);
                    // The end date is the newest maintenance date, or today when there is no dated
                    // record.
                    data_final = Contexto.frota_manutencao.Max(p => p.data_manutencao).HasValue ? Contexto.frota_manutencao.Max(p => p.data_manutencao).Value : DateTime.Today;

                    SelecaoFiltroManutencao.DataInicialAtual = data_inicial;
                    // The end is never earlier than today, so records dated after today stay in
                    // the default range.
                    SelecaoFiltroManutencao.DataFinalAtual = data_final < DateTime.Today ? DateTime.Today : data_final;
                    // Zero for vehicle and supplier means no restriction, as the query's "== 0 ||"
                    // tests show.
                    SelecaoFiltroManutencao.VeiculoMaquinaAtual = 0;
                    SelecaoFiltroManutencao.FornecedorAtual = 0;
                }
                    
                //exibe o filtro
                var resultado = from p in Contexto.frota_manutencao
                                where (p.tipo_interno_externo == "E") &&
                                      (p.data_manutencao >= SelecaoFiltroManutencao.DataInicialAtual) &&
                                      (p.data_manutencao <= SelecaoFiltroManutencao.DataFinalAtual) &&
                                      (SelecaoFiltroManutencao.FornecedorAtual == 0 || p.codi_fornecedor == SelecaoFiltroManutencao.FornecedorAtual) &&
                                      (SelecaoFiltroManutencao.VeiculoMaquinaAtual == 0 || p.codi_veiculo_maquina == SelecaoFiltroManutencao.VeiculoMaquinaAtual)

                                orderby p.data_manutencao descending
                                select p;
                // Returns a materialized list typed as objects, because ListaBase works with
                // untyped items.
                return resultado.ToList<Object>();
            }
        }

        public Func<Object, Boolean> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        //Construtor
        public ListaManutencaoVeiculoMaquina()
        {
            //Inicializa objetos
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto Nº", new Binding("codi_manutencao"), 0.10, AlinhamentoColuna.Centro),
                new ColunaTexto("Data", new Binding("data_manutencao") { StringFormat = "d" }, 0.10, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Documento/Nf", new Binding("nume_documento"), 0.10, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Veículo", new Binding("geral_veiculo_maquina.desc_veiculo_maquina"), 0.40, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fornecedor", new Binding("geral_relacionamento.nome_razao_social"), 0.30, AlinhamentoColuna.Esquerda),
                new ColunaTexto("valor total", new Binding("valo_manutencao") { StringFormat = "c2" }, 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("observação", new Binding("obse_manutencao"), 0.20, AlinhamentoColuna.Esquerda)
            };


            // Colecao is read here, so Contexto must be created before this line.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheManutencaoVeiculoMaquina),
                JanelaPesquisaComposta = new SelecaoFiltroManutencao()
            };

            // The order in which these are added sets the combo box indices 0 to 4 that
            // AplicaPesquisa switches on.
            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_manutencao");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_manutencao");
            ListaBaseTela.AdicionaParametroPesquisa("Documento/Nf", "nume_documento");
            ListaBaseTela.AdicionaParametroPesquisa("Veículo/Máquina", "geral_veiculo_maquina.desc_veiculo_maquina");
            ListaBaseTela.AdicionaParametroPesquisa("Fornecedor", "geral_relacionamento.nome_razao_social");

            // The four title labels are added as caption and value pairs, and exibeFiltrosAtivos
            // writes the values into positions 1 and 3.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Fornecedor:", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, null);
            //Aciona do filtro composto
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (s, e) =>
            {
                // Storing a non-null filter stops Colecao from resetting the shared values, so the
                // refresh uses the dates, vehicle and supplier chosen in the window.
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
            // Called once here so that the captions show the default period before any filter is
            // chosen.
            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            //Exibe os filtros do sistema nos campos de filtro do Titulo
            //Label 1 - Período:
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroManutencao.DataInicialAtual.ToShortDateString();
            // Shows a single date when the start and end are equal, and otherwise shows "start a
            // end".
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroManutencao.DataInicialAtual == SelecaoFiltroManutencao.DataFinalAtual ? "" :
                                                            " a " + SelecaoFiltroManutencao.DataFinalAtual.ToShortDateString());

            //Label 3 - Fornecedor:
            ListaBaseTela.ObterTituloFiltro(3).Content = (SelecaoFiltroManutencao.FornecedorAtual == 0 ? "TODOS" :
                                                            Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroManutencao.FornecedorAtual).nome_razao_social);
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroManutencao.FornecedorAtual == 0 ? Brushes.DarkGray : Brushes.Green;
        }

        /// <summary>
        /// Método que avalia cada registro da lista com o critério de pesquisa
        /// </summary>
        public Boolean AplicaPesquisa(Object o)
        {
            //Verifica se o campo texto de pesquisa esta vazio, se sim, retorna item inalterado.
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            //Realiza a pesquisa:

            //Texto escolhido, sem acentuação:
            String textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            // The item text starts as the record code, and each case below either keeps it,
            // extends it with "_" and a field, or replaces it.
            var item = o as frota_manutencao;
            String textoSelecionadoNoItem = item.codi_manutencao.ToString();

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                //Codigo
                case 0:
                    //Verifica se o texto é um numero para comparar com o código
                    int codigo;
                    // Text that is not a number leaves codigo at 0; for example, "oficina" is then
                    // matched against supplier, vehicle, document, date and notes joined by "_",
                    // instead of against the code.
                    int.TryParse(textoPesquisa, out codigo);

                    // A number keeps only the code text, and because the match is by substring,
                    // "12" also matches code 112.
                    if (codigo == 0)
                    {
                        textoSelecionadoNoItem = "";
                        if (item.geral_relacionamento != null) textoSelecionadoNoItem = item.geral_relacionamento.nome_razao_social;
                        if (item.geral_veiculo_maquina != null) textoSelecionadoNoItem = textoSelecionadoNoItem + "_" + item.geral_veiculo_maquina.desc_veiculo_maquina;
                        textoSelecionadoNoItem = textoSelecionadoNoItem + "_" + item.nume_documento;
                        textoSelecionadoNoItem = textoSelecionadoNoItem + "_" + item.data_manutencao.ToString();
                        textoSelecionadoNoItem = textoSelecionadoNoItem + "_" + item.obse_manutencao;
                    }
                    break;
                //Data
                case 1:
                    // In date mode the record's date string is appended to the code, so typed text
                    // can match part of that string.
                    textoSelecionadoNoItem += "_" + (o as frota_manutencao).data_manutencao.ToString();

                    DateTime dataDigitada;
                    // When the typed text is not a date, the code is dropped and the text is
                    // matched against supplier, vehicle, date and notes.
                    if (!DateTime.TryParse(textoPesquisa, out dataDigitada))
                    {
                        textoSelecionadoNoItem = "";
                        if (item.geral_relacionamento != null) textoSelecionadoNoItem = item.geral_relacionamento.nome_razao_social;
                        if (item.geral_veiculo_maquina != null) textoSelecionadoNoItem = textoSelecionadoNoItem + "_" + item.geral_veiculo_maquina.desc_veiculo_maquina;
                        textoSelecionadoNoItem = textoSelecionadoNoItem + "_" + (o as frota_manutencao).data_manutencao.ToString();
                        textoSelecionadoNoItem = textoSelecionadoNoItem + "_" + item.obse_manutencao;
                    }
                    break;
                //Documento/Nf
                case 2:
                    // The code is kept in front of the document number, so digits from either
                    // field can match.
                    textoSelecionadoNoItem += "_" + ((o as frota_manutencao)).nume_documento;
                    break;
                //Veículo/Máquina
                case 3:
                    // These related entities can be null, and they are checked before use; without
                    // a related entity, only the code is searched.
                    if (item.geral_veiculo_maquina != null) textoSelecionadoNoItem += "_" + (o as frota_manutencao).geral_veiculo_maquina.desc_veiculo_maquina;
                    break;
                //Fornecedor
                case 4:
                    if (item.geral_relacionamento != null) textoSelecionadoNoItem += "_" + (o as frota_manutencao).geral_relacionamento.nome_razao_social;
                    break;
                default:
                    break;
            }

            //Retorna a comparação do texto sem acento com o filtro
            return TrataString.RemoveAcentos(textoSelecionadoNoItem).Contains(textoPesquisa);
        }

        /// <summary>
        /// Handles ListaBase's delete request for the selected grid row.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            //Confirma a exclusão
            var manutencao = ((frota_manutencao)ListaBaseTela.ItemSelecionado);
            // If the user declines, nothing is changed.
            if (!MensagemAlerta.ConfirmaExclusao("a Manutenção nº " + manutencao.codi_manutencao)) return;

            ((FrotaEntidades)ListaBaseTela.Contexto).frota_manutencao.DeleteObject((frota_manutencao)ListaBaseTela.ItemSelecionado);
            // Calls SaveChanges on the same context that DeleteObject used, which writes the
            // delete to the database.
            ListaBaseTela.Contexto.SaveChanges();
            // The confirmation message names the logged-in user and the deleted record number,
            // using a red background.
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Lançamento de Manutenção nº " + manutencao.codi_manutencao +" excluído com sucesso", CorFundo.Vermelha);
        }
    }
}
