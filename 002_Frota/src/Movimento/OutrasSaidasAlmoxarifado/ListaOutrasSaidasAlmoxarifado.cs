/*
 * Builds the list screen for other exits from the warehouse: a ListaBase with fixed columns,
 * search parameters and filter captions, fed by Colecao. The composite search window opens first;
 * when it reports a selection, its filter is copied into Filtro, the list is refreshed and the
 * filter captions are filled from that window's static values. Deleting a record calls the stock
 * manager once per item line, deletes the record and saves the context. AplicaPesquisa matches
 * free-text search by the selected parameter's index.
 */
using Frota.Movimento.Almoxarifado.OutrasSaidasAlmoxarifado;
using Titanium;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.OutrasSaidasAlmoxarifado
{
    public class ListaOutrasSaidasAlmoxarifado : UserControl, ILista
    {
        private const string Titulo = "Outras Saídas do Almoxarifado";
        /// <summary>
        /// Static, so each new list screen replaces the context that earlier instances and other
        /// code read through this field.
        /// </summary>
        public static FrotaEntidades Contexto;
        private ListaBase _listaBaseTela;

        public System.Enum PermissaoTela => Permissoes.Frota_Movimento_Outra_Saida_AlmoxarifadoTL;

        public ListaBase ListaBaseTela
        {
            get => _listaBaseTela;
            private set => _listaBaseTela = value;
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Until the composite search window sets Filtro, the screen shows an empty list
                // rather than every record.
                if (Filtro == null)
                    return new List<frota_outra_saida_almoxarifado>();
                // Filtro is a plain delegate, not an expression, so filtering and the descending
                // order by codi_almoxarifado run in memory over the enumerated records.
                return Contexto.frota_outra_saida_almoxarifado.Where(Filtro).OrderByDescending(p => (p as frota_outra_saida_almoxarifado).codi_almoxarifado);
            }
        }

        System.Func<object, bool> _filtro;
        public System.Func<object, bool> Filtro
        {
            get => _filtro;
            set => _filtro = value;
        }

        public ListaOutrasSaidasAlmoxarifado()
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            var especificacoes = new List<DataGridColumn> {
                new ColunaTexto(
                    "Lançto Nº", new Binding("codi_outra_saida_almoxarifado"), 0.1, AlinhamentoColuna.Direita),
                    new ColunaTexto("Data", new Binding("data_outra_saida_almoxarifado")
                    {
                        StringFormat = "d",
                        ConverterCulture = System.Globalization.CultureInfo.GetCultureInfo("pt-BR")
                    },            
                    0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Documento/Nf", new Binding("nume_documento"), 0.1),
                new ColunaTexto(
                    "Destinação da Saída",
                    new Binding("frota_destinacao_outra_saida.nome_destinacao_outra_saida"),
                    0.25),
                new ColunaTexto(
                    "valor total",
                    new Binding("valo_outra_saida_almoxarifado") {
                        StringFormat = "c2",
                        ConverterCulture = System.Globalization.CultureInfo.GetCultureInfo("pt-BR")
                    },
                    0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("observação", new Binding("obse_outra_saida_almoxarifado"), 0.2)
            };

            // Colecao is read here while Filtro is still null, so the initial list is empty.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, especificacoes)
            {
                TipoJanelaRelatorio = typeof(Movimento.Almoxarifado.OutrasSaidasAlmoxarifado.Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheOutrasSaidasAlmoxarifado),
                JanelaPesquisaComposta = new SelecaoFiltroOutrasSaidasAlmoxarifado(),
                AbrePrimeiroJanelaPesquisaComposta = true
            };

            // The order of these calls fixes the combo box indices that AplicaPesquisa switches
            // on: 0 Data, 1 Nº Lançamento, 2 Documento/Nf, 3 Destinação.
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_outra_saida_almoxarifado");
            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_outra_saida_almoxarifado");
            ListaBaseTela.AdicionaParametroPesquisa("Documento/Nf", "nume_documento");
            ListaBaseTela.AdicionaParametroPesquisa("Destinação", "frota_destinacao_outra_saida.nome_razao_social");

            // Captions are added in label and value pairs, so indices 0, 2 and 4 hold the gray
            // labels. Indices 1, 3 and 5 hold the black values that exibeFiltrosAtivos fills.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:",
                fundo: null,
                frente: System.Windows.Media.Brushes.Gray);
            ListaBaseTela.AdicionaNovoTituloFiltro("",
                fundo: null,
                frente: System.Windows.Media.Brushes.Black);

            ListaBaseTela.AdicionaNovoTituloFiltro("Almoxarifado:",
                fundo: null,
                frente: System.Windows.Media.Brushes.Gray);
            ListaBaseTela.AdicionaNovoTituloFiltro("",
                fundo: null,
                frente: System.Windows.Media.Brushes.Black);

            ListaBaseTela.AdicionaNovoTituloFiltro("Destinação:",
                fundo: null,
                frente: System.Windows.Media.Brushes.Gray);
            ListaBaseTela.AdicionaNovoTituloFiltro("",
                fundo: null,
                frente: System.Windows.Media.Brushes.Black);

            // The filter must be copied before AtualizaLista so that the refresh reads Colecao
            // with the new Filtro. The captions are updated afterwards from the search window's
            // static values.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            this.AddChild(ListaBaseTela);
        }

        private void exibeFiltrosAtivos()
        {
            // The period shows a single date when start and end are equal; otherwise it shows
            // "start a end", for example "01/03/2024 a 31/03/2024".
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroOutrasSaidasAlmoxarifado.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += SelecaoFiltroOutrasSaidasAlmoxarifado.DataInicialAtual == SelecaoFiltroOutrasSaidasAlmoxarifado.DataFinalAtual ? "" : " a " + SelecaoFiltroOutrasSaidasAlmoxarifado.DataFinalAtual.ToShortDateString();
            // The caption shows the name of the warehouse whose code equals the selected
            // AlmoxarifadoAtual.
            ListaBaseTela.ObterTituloFiltro(3).Content = Contexto.frota_almoxarifado.FirstOrDefault(p => p.codi_almoxarifado == SelecaoFiltroOutrasSaidasAlmoxarifado.AlmoxarifadoAtual).nome_almoxarifado;
            ListaBaseTela.ObterTituloFiltro(5).Content = SelecaoFiltroOutrasSaidasAlmoxarifado.DestinacaoAtual == 0 ? "TODOS" : Contexto.frota_destinacao_outra_saida.First(p => p.codi_destinacao_outra_saida == SelecaoFiltroOutrasSaidasAlmoxarifado.DestinacaoAtual).nome_destinacao_outra_saida;
        }

        /// <summary>
        /// Handles delete for the selected row. The user must confirm first; declining returns
        /// before any change is made.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, System.EventArgs e)
        {
            var objetoRetorno = (frota_outra_saida_almoxarifado)ListaBaseTela.ItemSelecionado;

            if (!MensagemAlerta.ConfirmaExclusao("a Saída nº " + objetoRetorno.codi_outra_saida_almoxarifado))
                return;

            var data = objetoRetorno.data_outra_saida_almoxarifado;
            var itens = objetoRetorno.frota_outra_saida_almoxarifado_item;

            // Each item's part, quantity and total cost are passed with the header's warehouse and
            // date and the "OUTRASAIDA" tag to the stock manager. The same context is used before
            // the record is deleted. The nullable fields are read with .Value.
            foreach (var item in itens)
            {                                                                                         
                Almoxarifado.GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(ListaBaseTela.Contexto as FrotaEntidades, objetoRetorno.codi_almoxarifado.Value, (short)item.codi_peca_reposicao.Value, data.Value, item.qtde_peca.Value, item.cust_total.Value, "OUTRASAIDA");
            }

            (ListaBaseTela.Contexto as FrotaEntidades).frota_outra_saida_almoxarifado.DeleteObject((frota_outra_saida_almoxarifado)ListaBaseTela.ItemSelecionado);
            // One SaveChanges call persists the deletion together with any pending changes that
            // the stock calls left in the context.
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe(string.Concat(
                Login.UsuarioRegistrado.nome_usuario, ", ",
                "Lançamento de Outra Saída do Almoxarifado nº ", objetoRetorno.codi_outra_saida_almoxarifado, " excluído com sucesso"));
        }

        /// <summary>
        /// Returns whether record o matches the search text. Both sides are stripped of accents,
        /// and the match is a substring test against a key that always starts with the record
        /// number.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            // An empty or blank search lets every record through.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            string textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            string valorPesquisa = (o as frota_outra_saida_almoxarifado).codi_outra_saida_almoxarifado.ToString();

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                // Data: the key becomes "number_date", for example "15_05/03/2024 00:00:00", so
                // text matches either part.
                case 0:
                    valorPesquisa += "_" + (o as frota_outra_saida_almoxarifado).data_outra_saida_almoxarifado.ToString();
                    break;
                // Nº Lançamento: text that parses to a nonzero integer leaves the key as the
                // record number alone. Text that does not parse, or parses to zero, replaces the
                // key with "destination_document_date".
                case 1:
                    int.TryParse(textoPesquisa, out var destinacao);
                    if (destinacao == 0)
                    {
                        valorPesquisa = (o as frota_outra_saida_almoxarifado).frota_destinacao_outra_saida.nome_destinacao_outra_saida;   
                        valorPesquisa += "_" + ((frota_outra_saida_almoxarifado)o).nume_documento;   
                        valorPesquisa += "_" + (o as frota_outra_saida_almoxarifado).data_outra_saida_almoxarifado.ToString();   
                    }
                    break;
                // Documento/Nf: the key becomes "number_document".
                case 2:
                    valorPesquisa += "_" + (o as frota_outra_saida_almoxarifado).nume_documento;
                    break;
                // Destinação: the key becomes "number_destinationName", read through the
                // navigation property.
                case 3:
                    valorPesquisa += "_" + (o as frota_outra_saida_almoxarifado).frota_destinacao_outra_saida.nome_destinacao_outra_saida;
                    break;
            }

            // The match is case-sensitive, since Contains is called without a comparison option.
            return TrataString.RemoveAcentos(valorPesquisa).Contains(textoPesquisa);
        }
    }
}
