/*
 * Lists the logged-in company's timber cargo records in a shared ListaBase grid, newest date
 * first, and lets the user filter, search, delete and print them. The constructor builds the
 * columns, search parameters and filter title labels, then wires the composite filter window. When
 * a selection succeeds, its predicate is copied into Filtro, the filter labels are refreshed and
 * the list is reloaded. Colecao re-queries the context on each read and applies Filtro in memory
 * when one is set. Printing reloads the selected record and sends it and its item lines to one of
 * two report layouts, chosen by a company parameter.
 */
using CrystalDecisions.CrystalReports.Engine;
using Frota.Movimento.RomaneioDeCarga.Relatorios;
using Frota.Movimento.RomaneioDeCargaMadeira.Relatorios;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.RomaneioDeCargaMadeira
{
    public class ListaRomaneioDeCargaMadeira : UserControl, ILista
    {
        private const string Titulo = "Romaneio de Carga - Madeira";
        public FrotaEntidades Contexto;
        private ListaBase listaBaseTela;
        private Func<object, bool> filtro;

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Frota_Movimento_Romaneio_Carga_MadeiraTL;
            }
        }
        public ListaBase ListaBaseTela { get => listaBaseTela;private set => listaBaseTela = value; }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Rows come only from the registered company. They are ordered by date and then by
                // code, both descending, so records from the same day show the highest code first.
                var colecao = from p in Contexto.frota_romaneio_carga_madeira
                              where p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                              orderby p.data_romaneio_carga_madeira descending, p.codi_romaneio_carga_madeira descending
                              select p;
                // With a filter, the Func-based Where binds to the in-memory Enumerable overload
                // and runs lazily over every company row. Without a filter, ToList runs the
                // database query at once.
                return Filtro != null ? colecao.Where(Filtro) : colecao.ToList();
            }
        }
        public Func<object, bool> Filtro { get => filtro; set => filtro = value; }

        public ListaRomaneioDeCargaMadeira()
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            var listaColunas = new List<DataGridColumn>
            {
                new ColunaTexto("NºRomaneio", new Binding("nume_romaneio_carga_madeira"), 0.07, AlinhamentoColuna.Centro),
                new ColunaTexto("Data Romaneio", new Binding("data_romaneio_carga_madeira") { StringFormat = "{0:d}"}, 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("NºPedido", new Binding("frota_pedido_venda_madeira.nume_pedido_venda"), 0.07, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Cliente", new Binding("geral_relacionamento.nome_razao_social"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Transportador", new Binding("geral_transportador.nome_transportador"), 0.18, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Qtde Peças", new Binding("qtde_pecas_total"), 0.12, AlinhamentoColuna.Centro),
                new ColunaTexto("m³", new Binding("metr_cubico_total") { StringFormat = "{0:n4}" }, 0.12, AlinhamentoColuna.Centro),
            };

            // Colecao is read here while Filtro is still null, so the grid receives an already
            // materialized list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaColunas)
            {
                TipoTelaDetalhe = typeof(DetalheRomaneioDeCargaMadeira),
                JanelaPesquisaComposta = new SelecaoFiltroRomaneioDeCargaMadeira(),
            };
            // Filtro is assigned before the labels and the reload, so the reload that follows can
            // use the new predicate.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista(false);
                atualizaTotaisFiltro();
            };
            // Four search parameters are added in this order. AplicaPesquisa tells them apart only
            // by the combo box's selected index.
            ListaBaseTela.AdicionaParametroPesquisa("NºRomaneio", "nume_romaneio_carga_madeira");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_romaneio_carga_madeira");
            ListaBaseTela.AdicionaParametroPesquisa("PatioEstoque", $"frota_serraria_producao.nome_serraria_producao");
            ListaBaseTela.AdicionaParametroPesquisa("Cliente", $"frota_turno_producao.nome_turno_producao");

            // Six title labels are added as caption/value pairs. exibeFiltrosAtivos writes to
            // positions 1 and 5 by number, so adding or reordering labels here changes what those
            // writes hit.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("",null,Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("PatioEstoque:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            // Ctrl R is the shortcut for printing the selected record.
            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprimir Romaneio", "Ctrl R", imprimirRomaneioButton_Click, ListaBase.AlinhamentoBotao.Direita);
            ListaBaseTela.ExcluiSelecionado += new EventHandler(ListaBaseExcluiSelecionado);
          
            this.AddChild(ListaBaseTela);

            // Shows the filter state held in SelecaoFiltroRomaneioDeCargaMadeira's static fields
            // before the user makes any selection.
            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            string nomeCliente = "";            
            // A client code of 0 means no client filter. Any other code must exist in
            // geral_relacionamento, or First throws.
            if (SelecaoFiltroRomaneioDeCargaMadeira.ClienteAtual == 0)
                nomeCliente = "TODOS";
            else
               nomeCliente = Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroRomaneioDeCargaMadeira.ClienteAtual).nome_razao_social;
            
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroRomaneioDeCargaMadeira.DataInicialAtual.ToShortDateString();
            // The " a <end date>" part is appended only when the start and end dates differ, so a
            // one-day period shows a single date.
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroRomaneioDeCargaMadeira.DataInicialAtual == SelecaoFiltroRomaneioDeCargaMadeira.DataFinalAtual ? "" : (" a " + SelecaoFiltroRomaneioDeCargaMadeira.DataFinalAtual.ToShortDateString()));
            ListaBaseTela.ObterTituloFiltro(5).Content = nomeCliente;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = SelecaoFiltroRomaneioDeCargaMadeira.ClienteAtual == 0 ? Brushes.DarkGray : Brushes.Green;
        }

        public void atualizaTotaisFiltro()
        {
        }
       
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var itemSelecionado = (frota_romaneio_carga_madeira)ListaBaseTela.ItemSelecionado;

            // The prompt names the record by its internal code, not its display number. If the
            // user declines, the method returns before anything is marked for deletion.
            if (!MensagemAlerta.ConfirmaExclusao($"o  Romaneio de Madeira Serrada Nº {itemSelecionado.codi_romaneio_carga_madeira}"))
                return;

            ((FrotaEntidades)ListaBaseTela.Contexto).frota_romaneio_carga_madeira.DeleteObject((frota_romaneio_carga_madeira)ListaBaseTela.ItemSelecionado);
            // DeleteObject only marks the entity, and SaveChanges sends the delete. On failure,
            // the error is shown and the success message is skipped.
            try
            {
                ListaBaseTela.Contexto.SaveChanges();                
                atualizaTotaisFiltro();
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Ok. Romaneio de Carga excluído com sucesso", CorFundo.Verde, 0);
            }
            catch (Exception ex)
            {
                ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Romaneio de Carga.", null, ex);
            }
        }

        private void imprimirRomaneioButton_Click(object sender, EventArgs e)
        {
            // The selection is read from the search grid. When nothing is selected, a prompt is
            // shown and no report is built.
            var romaneioSelecionado = (frota_romaneio_carga_madeira)ListaBaseTela.GridPesquisa.SelectedItem;
            
            if (romaneioSelecionado == null)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, selecione um Romaneio de Carga para Imprimir.", CorFundo.Azul, 0);
                return;
            }

            int codigoRomaneioAtual = romaneioSelecionado.codi_romaneio_carga_madeira;
            // The record is fetched again by code from this list's context, so the report uses the
            // entity tracked there.
            var romaneio = Contexto.frota_romaneio_carga_madeira.First(p => p.codi_romaneio_carga_madeira == codigoRomaneioAtual);

            // A one-item list is built because the report's first table takes a collection as its
            // data source.
            var romaneios = new List<EspelhoRomaneioDeCarga>
            {
                new EspelhoRomaneioDeCarga(Contexto,romaneio)
            };


            // This is the default layout. Only a parameter value of exactly "2" swaps in the
            // second layout, and any other value keeps this one.
            var relatorio = new RelatorioBase("Romaneio de Carga", "",new EspelhoRomaneioCargaMadeira(), false)
            { FonteDeDadosLocal = true };

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
               Parametros.E_LAY_OUT_ROMANEIO_DE_MADEIRA_SERRADA) == "2")
            {
                relatorio = new RelatorioBase("Romaneio de Carga", "", new EspelhoRomaneioCargaMadeiraLayOut_2(), false)
                { FonteDeDadosLocal = true };
            }
            
            // Table 0 receives the header entry, and table 1 receives the item lines of that same
            // single entry.
            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(romaneios);           
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(romaneios[0].RomaneioDeCargaItemLista);

            new Report(relatorio, true);
            
        }

        /// <summary>
        /// A blank search accepts every row. Otherwise the row's date text and client name, plus
        /// the field for the selected parameter, are stripped of accents and tested for a
        /// case-sensitive substring match. For example, with index 0 and number 57, the text ends
        /// in "57" and a search of "57" matches.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            var textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            var item = (frota_romaneio_carga_madeira)o;
            // The date is turned into text with the current culture's format, so what a date
            // search matches depends on that culture.
            var stringPesquisaItem = item.data_romaneio_carga_madeira.ToString();
            // A missing client adds nothing, because appending a null string leaves the text
            // unchanged.
            stringPesquisaItem += item.geral_relacionamento?.nome_razao_social;          

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    stringPesquisaItem += item.nume_romaneio_carga_madeira;
                    break;
                // Index 1 adds no extra field, so it searches only the date and client text built
                // above.
                case 1:
                    break;
                case 2:
                    stringPesquisaItem += item.geral_relacionamento?.nome_razao_social;
                    break;
                default:
                    break;
            }
            return TrataString.RemoveAcentos(stringPesquisaItem).Contains(textoPesquisa);
        }
    }
}
