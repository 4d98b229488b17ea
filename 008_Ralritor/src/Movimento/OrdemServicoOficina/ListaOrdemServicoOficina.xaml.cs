/*
 * Builds the workshop service-order list screen for the logged-in company by wrapping a ListaBase
 * grid with its columns, search options, filter labels and a cancel button. A company parameter
 * read in the constructor switches the screen between aircraft columns and search fields and
 * vehicle ones, and it also picks the default status filter. Colecao queries the entity context
 * using the date range and status held statically by SelecaoFiltroOSOficina, and it seeds those
 * values with defaults while Filtro is null. When the composite filter window reports success, its
 * predicate is stored in Filtro, the list is refreshed and the filter labels are redrawn.
 * Cancelling an order returns each item's stock and marks the order "C".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Cash.Utilitarios;
using Frota;
using Frota.Utilitarios;
using Ralritor.Movimento.Estoque;

namespace Ralritor.Movimento.OrdemServicoOficina {
    public class ListaOrdemServicoOficina : UserControl, ILista {
        
        private const string Titulo = "Ordens de Serviço";

        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_OrdemServicoOficinaTL;
        /// <summary>
        /// Static, so it is shared by every instance and holds the value set by the most recently
        /// built screen. Colecao reads it to choose the default status.
        /// </summary>
        public static bool UtilizaOficinaAeronautica;
        public RalritorEntidades Contexto;

        #region [ Declarações ]

        #region [ Propriedades ]

        public static DateTime dataInicialAtual;
        public static DateTime dataFinalAtual;

        public ListaBase ListaBaseTela { get; private set; }
        /// <summary>
        /// Each read runs fresh database queries. With no filter it also overwrites the shared
        /// period and status in SelecaoFiltroOSOficina.
        /// </summary>
        public IEnumerable<object> Colecao {
            get {
                List<ralritor_o_s_oficina> listaRalritorCaixa = new List<ralritor_o_s_oficina>();

                // Filtro is null until the filter window first succeeds, so defaults are
                // recomputed on every read until then.
                if (Filtro == null) {
                    // The default period runs from 1 January of the current year to today.
                    DateTime dataInicial = new DateTime( DateTime.Today.Year, 1, 1 );
                    DateTime dataFinal   = DateTime.Today;

                    // This takes date and status for all of the company's orders, with no status
                    // condition. The query is deferred, so each Any, Min and Max below is its own
                    // database round trip.
                    var osNaoFaturadasCanceladas = from p in Contexto.ralritor_o_s_oficina
                                   where p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                                   select new { p.data_ordem_servico_oficina, p.situ_ordem_servico_oficina };

                    if ( osNaoFaturadasCanceladas.Any() ) {
                        // In January the start moves thirty days back into the previous December,
                        // so recent orders from the old year stay visible.
                        if ( DateTime.Today.Month == 1 )
                            dataInicial = dataInicial.AddDays( -30 );

                        // If an order older than the start has a status contained in "AF", the
                        // start moves back to the oldest such order so those orders stay listed.
                        // Otherwise, if no order falls on or after the start, the start becomes
                        // the latest order's date.
                        if ( osNaoFaturadasCanceladas.Any( p => 
                                    p.data_ordem_servico_oficina  <  dataInicial &&
                                    "AF".Contains( p.situ_ordem_servico_oficina ) ) )
                            dataInicial = osNaoFaturadasCanceladas.Where( p =>
                                                                             p.data_ordem_servico_oficina < dataInicial &&
                                                                             "AF".Contains( p.situ_ordem_servico_oficina )
                                                                        ).Min( q => q.data_ordem_servico_oficina ).Value;
                        else if ( !osNaoFaturadasCanceladas.Any( p => 
                                        p.data_ordem_servico_oficina >= dataInicial ) ) 
                            dataInicial = osNaoFaturadasCanceladas.Max( q => q.data_ordem_servico_oficina ).Value;

                        // The end becomes the latest order date, or today when there is none.
                        dataFinal = osNaoFaturadasCanceladas.Max( q => q.data_ordem_servico_oficina ) ?? DateTime.Today;
                    }

                    SelecaoFiltroOSOficina.DataInicialAtual = dataInicial;

                    // The end is never earlier than today, but it extends past today when the
                    // latest order is dated later.
                    SelecaoFiltroOSOficina.DataFinalAtual = dataFinal < DateTime.Today ? DateTime.Today : dataFinal;

                    // "T" is the all-statuses value tested in the main query below. In
                    // aeronautical mode the default shows only statuses contained in "AF".
                    SelecaoFiltroOSOficina.StatusOSAtual = UtilizaOficinaAeronautica ? "AF" : "T";
                }

                // The bounds are inclusive on both ends. A status passes when the filter is "T" or
                // when the filter string contains it. Rows are sorted newest date first, and the
                // higher order code comes first within a date.
                listaRalritorCaixa = ( from p in Contexto.ralritor_o_s_oficina
                                    where p.codi_empresa == Login.EmpresaRegistrada.codi_empresa &&
                                          p.data_ordem_servico_oficina >= SelecaoFiltroOSOficina.DataInicialAtual &&
                                          p.data_ordem_servico_oficina <= SelecaoFiltroOSOficina.DataFinalAtual &&
                                         (SelecaoFiltroOSOficina.StatusOSAtual == "T" ||
                                          SelecaoFiltroOSOficina.StatusOSAtual.Contains( p.situ_ordem_servico_oficina ) )
                                    orderby p.data_ordem_servico_oficina descending, p.codi_ordem_servico_oficina descending
                                    select p ).ToList();

                // A set Filtro is applied in memory on top of the date and status query, so both
                // narrow the result.
                IEnumerable<object> colecao = Filtro == null ? listaRalritorCaixa.ToList() : listaRalritorCaixa.Where( Filtro );

                return colecao;
            }
        }
        /// <summary>
        /// This is assigned from the composite filter window in the SelecaoSucesso handler.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        #endregion

        #endregion

        public ListaOrdemServicoOficina() {
            // This must run before the columns are built and before Colecao is first read, because
            // both depend on it. Only the value "S" enables aeronautical mode.
            UtilizaOficinaAeronautica = GerenciadorParametros.ObterParametro( Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_SERVICO_OFICINA_AERONAUTICA_SN ) == "S";

            // The context must exist before ListaBase is created, because reading Colecao there
            // queries it.
            Contexto = new RalritorEntidades( Login.ConexaoStringRalritor );

            List<DataGridColumn> listaColunas = new List<DataGridColumn>();

            // Aeronautical columns bind through the order's aircraft relation, while the other
            // mode binds through the client vehicle and its model.
            if ( UtilizaOficinaAeronautica) {
                listaColunas.Add( new ColunaTexto( "Lançto"    , new Binding( "codi_ordem_servico_oficina" ),0.100, AlinhamentoColuna.CENTRO ) );
                listaColunas.Add( new ColunaTexto( "Nº da O.S.", new Binding( "nume_o_s_anual" ),         0.150, AlinhamentoColuna.CENTRO ) );
                listaColunas.Add( new ColunaTexto( "Data"      , new Binding( "data_ordem_servico_oficina" ) { StringFormat = "{0:d}" }, 0.14, AlinhamentoColuna.ESQUERDA ) );
                listaColunas.Add( new ColunaTexto( "O.S. ANAC", new Binding( "nume_o_s_anac" ),           0.150, AlinhamentoColuna.CENTRO ) );
                listaColunas.Add( new ColunaTexto( "Prefixo",   new Binding( "ralritor_aeronave.pref_aeronave" ),   0.100, AlinhamentoColuna.ESQUERDA ) );
           listaColunas.Add( new ColunaTexto( "Fabric.Aeronave", new Binding( "ralritor_aeronave.fabr_aeronave"), 0.250, AlinhamentoColuna.ESQUERDA ) );
                listaColunas.Add( new ColunaTexto( "Modelo Aeronave", new Binding( "ralritor_aeronave.mode_aeronave" ), 0.250, AlinhamentoColuna.ESQUERDA ) );
                listaColunas.Add( new ColunaTexto( "Cliente",   new Binding( "nome_consumidor" ),      0.400, AlinhamentoColuna.ESQUERDA ) );
            }
            else {
                listaColunas.Add( new ColunaTexto( "Nº da O.S.", new Binding( "codi_ordem_servico_oficina" ),      0.100, AlinhamentoColuna.CENTRO   ) );
                listaColunas.Add( new ColunaTexto( "Data",       new Binding( "data_ordem_servico_oficina" ) { StringFormat = "{0:d}" }, 0.14, AlinhamentoColuna.ESQUERDA ) );
                listaColunas.Add( new ColunaTexto( "Cliente",    new Binding( "nome_consumidor" ),                      0.400, AlinhamentoColuna.ESQUERDA ) );
                listaColunas.Add( new ColunaTexto( "Placa",      new Binding( "ralritor_veiculo_cliente.plac_veiculo" ) { Converter = new ConversorPlaca() }, 0.15, AlinhamentoColuna.ESQUERDA ) );
                listaColunas.Add( new ColunaTexto( "Modelo",     new Binding( "ralritor_veiculo_cliente.ralritor_veiculo_modelo.mode_veiculo" ), 0.250, AlinhamentoColuna.ESQUERDA ) );
                listaColunas.Add( new ColunaTexto( "Km Atual",   new Binding( "veic_km_atual" ) { StringFormat = "{0:n0}" }, 0.13, AlinhamentoColuna.ESQUERDA ) );
                listaColunas.Add( new ColunaTexto( "Trocar em",  new Binding( "veic_km_prox_troca" ) { StringFormat = "{0:n0}" }  , 0.13, AlinhamentoColuna.ESQUERDA ) );
            }

            // The money and status columns are shared by both modes.
            listaColunas.Add( new ColunaTexto( "Valor Bruto", new Binding( "valo_bruto" ) { StringFormat = "{0:n2}" },   0.14,  AlinhamentoColuna.CENTRO ) );
            listaColunas.Add( new ColunaTexto( "Desconto",    new Binding( "valo_desconto" ) { StringFormat = "{0:n2}" },0.13,  AlinhamentoColuna.CENTRO ) );
            listaColunas.Add( new ColunaTexto( "Valor Líquido", new Binding( "valo_liquido" ) { StringFormat = "{0:n2}" },0.14, AlinhamentoColuna.CENTRO ) );
            listaColunas.Add( new ColunaTexto( "Status", new Binding( "situ_ordem_servico_oficina" ) { Converter = new ConversorSituacaoVenda() }, 0.2, AlinhamentoColuna.CENTRO ) );

            // Passing Colecao evaluates the getter immediately. With Filtro null this seeds the
            // default period and status, which exibeFiltrosAtivos reads later in the constructor.
            ListaBaseTela = new ListaBase( Titulo, Contexto, Colecao, listaColunas ) {
                                                          TipoJanelaRelatorio      = typeof( Ralritor.Movimento.OrdemServicoOficina.Relatorios.RelatorioWindow ),
                                                          TipoTelaDetalhe          = typeof( DetalheOrdemServicoOficina ),
                                                          JanelaPesquisaComposta   = new SelecaoFiltroOSOficina()
                                                        };
            // After a successful selection the handler copies the window's predicate, reloads the
            // grid and updates the labels, in that order, so the labels reflect the values the
            // filter window leaves in SelecaoFiltroOSOficina.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += ( sender, e ) => {
                                                                       Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                                                                       ListaBaseTela.AtualizaLista();
                                                                       exibeFiltrosAtivos();
                                                                   };

            // The order in which these are added matches the index cases in AplicaPesquisa.
            // Indexes 3 and 4 are the annual and ANAC numbers, which exist only in aeronautical
            // mode.
            ListaBaseTela.AdicionaParametroPesquisa( "Lançamento", "codi_ordem_servico_oficina" );
            ListaBaseTela.AdicionaParametroPesquisa( "Nome Cliente", "nome_consumidor" );
            if ( UtilizaOficinaAeronautica ) {
                ListaBaseTela.AdicionaParametroPesquisa( "Prefixo", "ralritor_aeronave.pref_aeronave" );
                ListaBaseTela.AdicionaParametroPesquisa( "Nº O.S."    , "nume_o_s_anual", "D" );
                ListaBaseTela.AdicionaParametroPesquisa( "O.S. ANAC"  , "nume_o_s_anac", "D" );
            }
            else {
                ListaBaseTela.AdicionaParametroPesquisa( "Placa", "ralritor_veiculo_cliente.plac_veiculo" );
            }

            // These are six labels in caption and value pairs. exibeFiltrosAtivos writes the
            // values into indexes 1, 3 and 5, so this order must be kept.
            ListaBaseTela.AdicionaNovoTituloFiltro( "Período:"  , null, Brushes.Black );
            ListaBaseTela.AdicionaNovoTituloFiltro( ""          , null, Brushes.DarkMagenta );
            ListaBaseTela.AdicionaNovoTituloFiltro( "Cliente:"  , null, Brushes.Black );
            ListaBaseTela.AdicionaNovoTituloFiltro( ""          , null, Brushes.Green );
            ListaBaseTela.AdicionaNovoTituloFiltro( "Status:"   , null, Brushes.Black );
            ListaBaseTela.AdicionaNovoTituloFiltro( ""          , null, Brushes.Green );

            // Deletion is hidden, and orders are withdrawn through the Cancela operation instead.
            ListaBaseTela.OcultaBotaoExcluir = true;
            ListaBaseTela.AdicionaNovoBotaoOperacao( "Cancela", "Ctrl K", ListaBaseCancelaSelecionada, ListaBase.AlinhamentoBotao.CENTRO);

            AddChild( ListaBaseTela );
            exibeFiltrosAtivos();

            // migração do Status OSs dos bancos antigos
            List<ralritor_o_s_oficina> OSFaturadas = Contexto.ralritor_o_s_oficina.Where( p => p.situ_ordem_servico_oficina != "U" ).ToList();
            // This flag ensures SaveChanges runs only when at least one order was changed.
            bool   contexto = false;
            // Every order whose status is not "U" is checked for a linked sale with status "F",
            // which costs one query per order. Each match is set to "U" and receives that sale's
            // code.
            foreach ( ralritor_o_s_oficina OS in OSFaturadas ) {
                var foiFaturada = Contexto.ralritor_venda.Where( p =>  p.codi_ordem_servico_oficina == OS.codi_ordem_servico_oficina &&
                                                                    p.situ_venda == "F" ).FirstOrDefault();
                if ( foiFaturada != null ) {
                    OS.situ_ordem_servico_oficina = "U";
                    OS.codi_venda = foiFaturada.codi_venda;
                    contexto = true;
                }
            }
            if ( contexto )
                Contexto.SaveChanges();
        }

        /// <summary>
        /// This fills the value labels at indexes 1, 3 and 5 from the current filter values in
        /// SelecaoFiltroOSOficina.
        /// </summary>
        private void exibeFiltrosAtivos() {
            ListaBaseTela.ObterTituloFiltro( 1 ).Content    = SelecaoFiltroOSOficina.DataInicialAtual.ToShortDateString();
            // A single date is shown when start and end match. Otherwise " a " and the end date
            // are appended.
            ListaBaseTela.ObterTituloFiltro( 1 ).Content   += SelecaoFiltroOSOficina.DataInicialAtual == SelecaoFiltroOSOficina.DataFinalAtual ? "" : " a " + SelecaoFiltroOSOficina.DataFinalAtual.ToShortDateString();

            // A client code of 0 means all clients. Any other code must exist in
            // geral_relacionamento, because First throws when nothing matches.
            ListaBaseTela.ObterTituloFiltro( 3 ).Content    = SelecaoFiltroOSOficina.ClienteAtual == 0 ? "TODOS" : Contexto.geral_relacionamento.First( p => p.codi_relacionamento == SelecaoFiltroOSOficina.ClienteAtual ).nome_razao_social;
            ListaBaseTela.ObterTituloFiltro( 3 ).Foreground = SelecaoFiltroOSOficina.ClienteAtual == 0 ? Brushes.DarkGray : Brushes.Green;

            // This uses the same converter as the Status column, so the label text matches the
            // grid text.
            ListaBaseTela.ObterTituloFiltro( 5 ).Content    = new ConversorSituacaoVenda().Convert( SelecaoFiltroOSOficina.StatusOSAtual, null, null, null );
            ListaBaseTela.ObterTituloFiltro( 5 ).Foreground = SelecaoFiltroOSOficina.StatusOSAtual == "T" ? Brushes.DarkGray : Brushes.Green;
        }

        /// <summary>
        /// Cancels the selected order after these checks: a row must be selected, the order must
        /// not be billed ("U") or already cancelled ("C"), and the user must confirm.
        /// </summary>
        private void ListaBaseCancelaSelecionada( object sender, EventArgs e ) {
            ralritor_o_s_oficina itemAtual = (ralritor_o_s_oficina) ListaBaseTela.GridPesquisa.SelectedItem;

            if ( itemAtual == null ) {
                MensagemAlerta.Exibe( string.Concat( Titanium.Login.UsuarioRegistrado.nome_usuario, ", selecione a Venda que deseja cancelar." ), CorFundo.Vermelha );
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            if ( itemAtual.situ_ordem_servico_oficina == "U" ) {
                MensagemAlerta.Exibe( string.Concat( Titanium.Login.UsuarioRegistrado.nome_usuario, ", essa O.S. já foi FATURADA." ), CorFundo.Vermelha );
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            if ( itemAtual.situ_ordem_servico_oficina == "C" ) {
                MensagemAlerta.Exibe( string.Concat( Titanium.Login.UsuarioRegistrado.nome_usuario, ", essa O.S. já está CANCELADA." ), CorFundo.Vermelha );
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }

            // Choosing the left button aborts the cancellation without changing anything.
            if ( MensagemAlerta.Pergunta( "Confirma o cancelamento da O.S. selecionada?", CorFundo.Verde ) == BotaoSelecao.Esquerda )
                return;

            // backlog do estoque
            foreach ( ralritor_o_s_oficina_item osOficinaItem in itemAtual.ralritor_o_s_oficina_item.ToList() ) {
                // The quantity is converted to base units before it returns to stock.
                short? unidadeMedida      = osOficinaItem.codi_unidade_medida;
                decimal quantidadeUnidades = osOficinaItem.qtde_produto;
                // When the item was entered in the product's packaging unit, the quantity is
                // multiplied by the units per package. For example, 3 packages of 12 units return
                // 36 units.
                if ( unidadeMedida == osOficinaItem.ralritor_produto.codi_unidade_medida_embalagem )
                    quantidadeUnidades = osOficinaItem.qtde_produto * osOficinaItem.ralritor_produto.qtde_unidade_embalagem;
                // The grade combination defaults to 0 when none is set. The company is the order's
                // company only when stock is kept per company, and 0 otherwise. data_baixa_estoque
                // must be set, because the cast throws on null.
                GerenciadorEstoqueProdutos.AtualizaEstoque( osOficinaItem.ralritor_produto, 
                                                            osOficinaItem.codi_combinacao_grade ?? 0, 
                                                            (DateTime) osOficinaItem.data_baixa_estoque, 
                                                            quantidadeUnidades, 
                                                            osOficinaItem.cust_total, 
                                                            "PREVENDA", 
                                                            ( Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0 ).Value,
                                                            false, "B" );
            }
            ((RalritorEntidades) ListaBaseTela.Contexto).ralritor_o_s_oficina.First( p => p.codi_ordem_servico_oficina == itemAtual.codi_ordem_servico_oficina ).situ_ordem_servico_oficina = "C";
            // The stock updates and the new "C" status are saved together in this call.
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe( string.Concat( Titanium.Login.UsuarioRegistrado.nome_usuario, ", Ok. O.S. cancelada com sucesso." ), CorFundo.Verde );
        }

        #region [ Métodos ]

        /// <summary>
        /// Decides whether one row matches the typed search text, depending on which search field
        /// is selected. Empty text matches every row.
        /// </summary>
        public bool AplicaPesquisa( object o ) {
            if ( ListaBaseTela.TextoPesquisa.Equals( "" ) )
                return true;

            // Accents are removed from the search text so it can be compared with the
            // accent-stripped text built below.
            string pesquisa = TrataString.RemoveAcentos( ListaBaseTela.TextoPesquisa );
            ralritor_o_s_oficina osOficina = o as ralritor_o_s_oficina;
            string condicao = "";
            // This adds the aircraft prefix when the order has one. Otherwise it adds the vehicle
            // plate both raw and formatted, so either spelling matches.
            if ( osOficina.ralritor_aeronave != null )
                condicao += "_" + TrataString.RemoveAcentos( osOficina.ralritor_aeronave.pref_aeronave );
            else
            if ( osOficina.ralritor_veiculo_cliente != null ) 
                condicao += "_" + osOficina.ralritor_veiculo_cliente.plac_veiculo + " " + TrataString.FormataPlacaVeiculo( osOficina.ralritor_veiculo_cliente.plac_veiculo );

            condicao += "_" + TrataString.RemoveAcentos( osOficina.nome_consumidor );

            // Case 0 is the entry code, 3 is the annual number and 4 is the ANAC number. A
            // positive number typed there is a prefix match on that field alone: "12" matches 12,
            // 120 and 1234.
            switch ( ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex ) {
                case 0:
                    int pesquisaInteiro;
                    int.TryParse( pesquisa, out pesquisaInteiro );
                    // Text that is not a positive number skips the prefix match and falls through
                    // to the general text match below.
                    if ( pesquisaInteiro > 0 ) {
                        condicao = osOficina.codi_ordem_servico_oficina.ToString();
                        return condicao.StartsWith( pesquisa );
                    }
                    break;

                // The client-name and prefix or plate fields add nothing here and rely on the
                // combined text.
                case 1:
                case 2:
                    break;

                case 3: // nro da O.S.
                    int nroOficinaAero;
                    int.TryParse( pesquisa, out nroOficinaAero );
                    if ( nroOficinaAero > 0 ) {
                        condicao = osOficina.nume_o_s_anual.ToString();
                        return condicao.StartsWith( pesquisa );
                    }
                    // For a non-numeric search, the entry, annual and ANAC numbers are added to
                    // the searchable text.
                    condicao += "_" + osOficina.codi_ordem_servico_oficina.ToString() + "_" + osOficina.nume_o_s_anual.ToString() + "_" + osOficina.nume_o_s_anac.ToString();
                    break;

                case 4: // O.S. ANAC
                    int osAnac;
                    int.TryParse( pesquisa, out osAnac );
                    if ( osAnac > 0 ) {
                        condicao = osOficina.nume_o_s_anac.ToString();
                        return condicao.StartsWith( pesquisa );
                    }
                    condicao += "_" + osOficina.codi_ordem_servico_oficina.ToString() + "_" + osOficina.nume_o_s_anual.ToString() + "_" + osOficina.nume_o_s_anac.ToString();
                    break;
            }

            // Gross and net values join every search, so amounts typed in their default string
            // form can match.
            condicao += "_" + osOficina.valo_bruto.ToString() + "_" + osOficina.valo_liquido.ToString();

            // This is a substring match against the upper-cased combined text.
            return condicao.ToUpper().Contains( pesquisa );
        }

        #endregion
    }
}
