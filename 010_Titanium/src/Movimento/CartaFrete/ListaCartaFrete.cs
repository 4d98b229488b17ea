/*
 * Builds the Carta Frete list screen: a ListaBase grid fed by the Colecao query, with a composite
 * filter window, text search, delete and print actions. Colecao and exibeFiltrosAtivos share the
 * static period held in SelecaoFiltroCartaFrete. With no filter set, Colecao first derives that
 * period from the data, so it must run before the period label is drawn. When the filter window
 * reports success, its predicate is stored in Filtro and ListaBase reloads the list. Printing
 * reloads the selected record for the EspelhoCartaFrete report, and RegraExclusao registers delete
 * checks that list any carta frete still linked to a customer or carrier.
 */
#region Namespaces

using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Collections;
using System.Collections.Generic;
using System.Deployment.Application;

using CrystalDecisions.Shared;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium.Movimento.CartaFrete.Relatorios;

#endregion

namespace Titanium.Movimento.CartaFrete
{
    #region class ListaCartaFrete

    public class ListaCartaFrete : UserControl, ILista
    {
        /// <summary>
        /// Used as both the list heading and the printed report's title.
        /// </summary>
        private const string Titulo = "Carta Frete";

        /// <summary>
        /// Permission key for this screen, returned as part of the ILista contract.
        /// </summary>
        public System.Enum PermissaoTela { get { return Permissoes.Titanium_Movimento_CartaFreteTL; } }
        /// <summary>
        /// Created from the logged-in connection string and handed to ListaBase at construction;
        /// the grid rows are entities of this context.
        /// </summary>
        public TitaniumEntidades Contexto;
        ListaBase listaBaseTela;
        public ListaBase ListaBaseTela 
        { 
            get 
            { 
                return listaBaseTela; 
            } 
            private set 
            { 
                this.listaBaseTela = value; 
            } 
        }
        /// <summary>
        /// Null until the filter window reports a selection; while null, Colecao derives the
        /// default period itself.
        /// </summary>
        Func<object, bool> filtro;

        /// <summary>
        /// Rows of the logged company within the period held in SelecaoFiltroCartaFrete, newest
        /// date first and then highest number first.
        /// </summary>
        public IEnumerable<object> Colecao 
        {
            get
            {
                if (this.Filtro == null)
                {
                    // The default period starts on the first day of the current month.
                    DateTime dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

                    // If nothing is dated in this month, the start falls back to the newest carta
                    // frete date so the grid is not empty. For example, when the latest record is
                    // from an earlier month, the range starts on that record's own day. With no
                    // records at all, Max yields null and the month start stays.
                    if (!Contexto.geral_carta_frete.Any(p => p.data_carta_frete >= dataInicial))
                    {
                        DateTime? dataInicialAux = Contexto.geral_carta_frete.Max(p => p.data_carta_frete);

                        if (dataInicialAux != null)
                        {
                            dataInicial = (DateTime)dataInicialAux;
                        }
                    }

                    // The end is today or the newest date, whichever is later, so records dated
                    // after today are still shown.
                    DateTime dataMaxima = Contexto.geral_carta_frete.Max(p => p.data_carta_frete) ?? DateTime.Today;
                    SelecaoFiltroCartaFrete.DataInicialAtual = dataInicial;
                    SelecaoFiltroCartaFrete.DataFinalAtual = dataMaxima < DateTime.Today ? DateTime.Today : dataMaxima;
                }

                // The period applies with or without a filter, so a filter predicate only narrows
                // rows already inside the period.
                var cartasFrete = Contexto.geral_carta_frete.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.data_carta_frete >= SelecaoFiltroCartaFrete.DataInicialAtual && p.data_carta_frete <= SelecaoFiltroCartaFrete.DataFinalAtual).OrderByDescending(p => p.data_carta_frete).ThenByDescending(p => p.codi_carta_frete);

                IEnumerable<object> lista = null;

                // Unfiltered results are materialized here. A filtered result stays deferred and
                // reruns the query each time it is enumerated. Because Filtro is a Func, it runs
                // in memory rather than being translated to SQL.
                if (this.Filtro == null) 
                {
                    lista = cartasFrete.ToList(); 
                }
                else
                {
                    lista = cartasFrete.Where(this.Filtro);
                }

                return lista;
            }
        }

        public Func<object, bool> Filtro { get => filtro; set => filtro = value; }

        public ListaCartaFrete()
        {
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);

            #region Colunas

            // Bindings use entity property paths, including navigation properties, so customer and
            // carrier names are read through the related entities.
            List<DataGridColumn> colunas = new List<DataGridColumn>
            {
                new Utilitarios.ColunaTexto("NºCarta Frete", new Binding("codi_carta_frete"), 0.07, AlinhamentoColuna.DIREITA),
                new Utilitarios.ColunaTexto("D a t a", new Binding("data_carta_frete"){ StringFormat = "{0:d}" }, 0.1, AlinhamentoColuna.ESQUERDA),
                new Utilitarios.ColunaTexto("Nº NF", new Binding("nume_nota_fiscal"), 0.07, AlinhamentoColuna.ESQUERDA),
                new Utilitarios.ColunaTexto("Cliente", new Binding("geral_relacionamento.nome_razao_social"), 0.2, AlinhamentoColuna.ESQUERDA),
                new Utilitarios.ColunaTexto("Transportador", new Binding("geral_transportador.nome_transportador"), 0.18, AlinhamentoColuna.ESQUERDA),
                new Utilitarios.ColunaTexto("Qtde ", new Binding("qtde_carga"){ StringFormat = "{0:n3}" }, 0.12, AlinhamentoColuna.DIREITA),
                new Utilitarios.ColunaTexto("Un", new Binding("unid_medida"), 0.12, AlinhamentoColuna.DIREITA),
                new Utilitarios.ColunaTexto("Frete TOTAL", new Binding("valo_total_frete"){ StringFormat = "{0:n3}" }, 0.12, AlinhamentoColuna.DIREITA),
            };

            #endregion

            // Colecao is read here, so with no filter it also sets the default period before
            // exibeFiltrosAtivos runs at the end of the constructor.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheCartaFrete),
                JanelaPesquisaComposta = new SelecaoFiltroCartaFrete()
            };

            // The predicate is copied before the reload, so AtualizaLista reads the new Filtro
            // through Colecao; the period label is refreshed in between.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate 
            {
                this.Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista(false);
            };

            ListaBaseTela.OcultaBotaoRelatorio = true;

            // The order of these entries fixes the combo indexes that AplicaPesquisa switches on:
            // 0 code, 1 date, 2 carrier, 3 customer.
            ListaBaseTela.AdicionaParametroPesquisa("Nº Carta Frete", "codi_carta_frete");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_carta_frete");
            ListaBaseTela.AdicionaParametroPesquisa("Transportador", "geral_transportador.nome_transportador");
            ListaBaseTela.AdicionaParametroPesquisa("Cliente", "geral_relacionamento.nome_razao_social");
            
            // Titles come in label/value pairs. Index 1 is the value slot after "Período:" that
            // exibeFiltrosAtivos fills; the carrier and customer value slots start empty.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Transportador:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);


            // The print button calls imprimirRomaneioButton_Click, and the list's delete action is
            // routed to ListaBaseExcluiSelecionado.
            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprimir Carta Frete", "Ctrl P", imprimirRomaneioButton_Click, ListaBase.AlinhamentoBotao.DIREITA);
            ListaBaseTela.ExcluiSelecionado += new EventHandler(ListaBaseExcluiSelecionado);

            AddChild(ListaBaseTela);
            
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Writes the current period into filter title 1. It shows one date when start and end
        /// match, otherwise "start a end" in short date format.
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroCartaFrete.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += SelecaoFiltroCartaFrete.DataInicialAtual == SelecaoFiltroCartaFrete.DataFinalAtual ? "" : " a " + SelecaoFiltroCartaFrete.DataFinalAtual.ToShortDateString();
        }

        #region Botão Excluir

        /// <summary>
        /// Asks for confirmation, marks the selected entity deleted in the list's context and then
        /// saves.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var itemSelecionado = (geral_carta_frete)ListaBaseTela.ItemSelecionado;

            if (!MensagemAlerta.ConfirmaExclusao("a Romaneio de Madeira Serrada Nº " + itemSelecionado.codi_carta_frete))
                return;

            (ListaBaseTela.Contexto as TitaniumEntidades).geral_carta_frete.DeleteObject((geral_carta_frete)ListaBaseTela.ItemSelecionado);

            // If the save fails, the error goes to ExcecaoValrazo and the success message is
            // skipped.
            try
            {
                ListaBaseTela.Contexto.SaveChanges();

                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Carta Frete excluída com sucesso",
                    CorFundo.ROXO);
            }
            catch (Exception erro)
            {
                ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Carta Frete.", null, erro);
            }


        }

        #endregion

        #region Imprime Romaneio de Carga de Madeira Serrada

        private void imprimirRomaneioButton_Click(object sender, EventArgs e)
        {
            // Uses the grid's selected row; null means nothing is selected and only a warning is
            // shown.
            geral_carta_frete cartaFreteCorrente = (geral_carta_frete)this.ListaBaseTela.GridPesquisa.SelectedItem;
            if (cartaFreteCorrente == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione uma Carta Frete para Imprimir.",
                                                 CorFundo.VERMELHO);
            }
            else
            {
                var codigoCartaFrete = cartaFreteCorrente.codi_carta_frete;
                
                // A fresh context means the report reads the row as stored in the database, not
                // the instance tracked by the list. First throws if that code no longer exists.
                TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
                geral_carta_frete cartaFrete = contexto.geral_carta_frete.First(p => p.codi_carta_frete == codigoCartaFrete);
                
                // The report takes a local data source instead of its own connection: a one-item
                // list of CartaFreteItem built from the reloaded record, set after the parameters
                // are cleared.
                RelatorioBase relatorio = new RelatorioBase(Titulo, "", new EspelhoCartaFrete(), false)
                {
                    FonteDeDadosLocal = true
                };

                var listaCartaFrete = new List<CartaFreteItem>() { new CartaFreteItem(cartaFrete) };
                relatorio.Parametros.Clear();
                relatorio.ClasseRelatorio.SetDataSource(listaCartaFrete);
                new Report(relatorio, true, false);
            }
        }

        #endregion

        #region IBuscaGenerica

        /// <summary>
        /// Row predicate for text search; blank search text lets every row through. Accents are
        /// stripped from both sides, and Contains keeps case.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            string valorBuscado = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            geral_carta_frete cartaFrete = o as geral_carta_frete;

            // By default the text searched joins customer name, date and carrier name. A missing
            // customer or carrier adds nothing.
            string valorVerificado = cartaFrete.geral_relacionamento?.nome_razao_social;
            valorVerificado += cartaFrete.data_carta_frete.ToString();
            valorVerificado += cartaFrete.geral_transportador?.nome_transportador;

            // Index 0 appends the code to the default text, and index 2 searches only the carrier
            // name. Index 3 appends the customer name a second time. Any other index, such as 1
            // (Data), uses the default text. For example, with index 2, typing part of a carrier's
            // name matches only rows whose carrier name contains it.
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0: //codigo
                    valorVerificado += cartaFrete.codi_carta_frete;
                    break;
                case 2: //Transportador
                    valorVerificado = cartaFrete.geral_transportador?.nome_transportador;
                    break;
                case 3: //Cliente
                    valorVerificado += cartaFrete.geral_relacionamento?.nome_razao_social;
                    break;
            }

            return TrataString.RemoveAcentos(valorVerificado).Contains(valorBuscado);
        }

        #endregion
    }

    #endregion

    #region class RegraExclusao

    /// <summary>
    /// Registers delete checks in GerenciadorExclusao when constructed. Each rule returns an empty
    /// string for item types it does not cover; otherwise it returns one line per linked carta
    /// frete.
    /// </summary>
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(delegate (object itemAVerificar)
            {
                if (!(itemAVerificar is geral_relacionamento)) return "";

                var itemDoCadastro = itemAVerificar as geral_relacionamento;
                var msg = "";

                // Each check opens its own context and queries every carta frete pointing at the
                // customer being deleted.
                TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);

                foreach (var cartaFrete in contexto.geral_carta_frete.Where(p => p.codi_relacionamento == itemDoCadastro.codi_relacionamento))
                {
                    msg += "Relacionamento vinculado à Carta Frete nº " + cartaFrete.codi_carta_frete + " de " + cartaFrete.data_carta_frete.Value.ToShortDateString() + ".\n";
                }

                return msg;
            });

            // Same check for carriers, matched on codi_transportador.
            GerenciadorExclusao.RegrasExclusao.Add(delegate (object itemAVerificar)
            {
                if (!(itemAVerificar is geral_transportador)) return "";

                var itemDoCadastro = itemAVerificar as geral_transportador;
                var msg = "";

                TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);

                foreach (var cartaFrete in contexto.geral_carta_frete.Where(p => p.codi_transportador == itemDoCadastro.codi_transportador))
                {
                    msg += "Transportador vinculado à Carta Frete nº " + cartaFrete.codi_carta_frete + " de " + cartaFrete.data_carta_frete.Value.ToShortDateString() + ".\n";
                }

                return msg;
            });
        }
    }

    #endregion
}
