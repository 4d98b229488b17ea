/*
 * Lists log alteration records for the logged-in company in a grid screen and lets the user narrow
 * them with a composite filter window and a free-text search. The constructor opens the data
 * context, defines the columns and wraps the collection in a ListaBase, which is added as this
 * control's content. When the filter window reports success, its Filtro is copied here, the filter
 * labels are refreshed from the window's static current selections, and the list is reloaded.
 * AplicaPesquisa matches the search text against an underscore-joined string built from each
 * record.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Linq;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Dalvatec.Utilitarios;

namespace Dalvatec.Movimento.AlteracaoCadastroToras
{
    public class ListaAlteracaoCadastroToras : UserControl, ILista
    {
        /// <summary>
        /// Passed to ListaBase as the screen's title.
        /// </summary>
        const string Titulo = "Alterações do Cadastro de Toras";
        /// <summary>
        /// Created in the constructor and shared with ListaBase; Colecao and the name lookups in
        /// exibeFiltrosAtivos both query through it, so it must be set before either runs.
        /// </summary>
        public DalvatecEntidades Contexto;

        #region Implementação Interface ILista

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Dalvatec_Movimento_AlteracaoCadastroTorasTL;
            }
        }
        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Rebuilt on every get: with no Filtro the query is run and materialised with ToList,
        /// while with a Filtro the delegate is applied in memory to the query's rows and the result
        /// stays lazy until the caller enumerates it.
        /// </summary>
        public IEnumerable<Object> Colecao
        {
            get
            {

                // Rows are limited to the logged-in company through the linked log record, so
                // every row is expected to have dalvatec_cadastro_tora loaded or reachable.
                var colecao = Contexto.dalvatec_alteracao_tora.Where(p => p.dalvatec_cadastro_tora.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                .OrderByDescending(p => p.nume_tora);

                return Filtro == null ? colecao.ToList() : colecao.Where(Filtro);
            }
        }
        /// <summary>
        /// Null until the composite filter window succeeds; the success handler then copies the
        /// window's Filtro here.
        /// </summary>
        public Func<Object, bool> Filtro { get; set; }

        #endregion

        /// <summary>
        /// Step order matters: Contexto must exist before Colecao is read at the ListaBase
        /// construction, and that first read happens while Filtro is still null, so it takes the
        /// ToList branch.
        /// </summary>
        public ListaAlteracaoCadastroToras()
        {
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            // Dotted binding paths walk navigation properties to the log's current mato and
            // species names, while the _novo columns show values stored on the alteration record
            // itself.
            List<DataGridColumn> columns = new List<DataGridColumn>()
            {
                new ColunaTexto("Nº Tora Anterior" , new Binding("nume_tora") , 0.15 , AlinhamentoColuna.Centro),
                new ColunaTexto("Novo Nº Tora", new Binding("nume_tora_novo") , 0.15 , AlinhamentoColuna.Centro),
                new ColunaTexto("Data Alteração" , new Binding("data_alteracao") { StringFormat = "{0:d}" } , 0.20 , AlinhamentoColuna.Esquerda),
                new ColunaTexto("Mato Atual" , new Binding("dalvatec_cadastro_tora.dalvatec_mato_extracao.nome_mato_extracao") , 0.20 , AlinhamentoColuna.Esquerda),
                new ColunaTexto("Espécie Atual" , new Binding("dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira") , 0.30 , AlinhamentoColuna.Esquerda),
                new ColunaTexto("Altura(m)" , new Binding("altu_tora_metro_novo") { StringFormat = "{0:n}" } , 0.10 , AlinhamentoColuna.Centro),
                new ColunaTexto("Largura(m)" , new Binding("larg_tora_metro_novo") { StringFormat = "{0:n}" } , 0.10 , AlinhamentoColuna.Centro),
                new ColunaTexto("Raio(m)" , new Binding("raio_tora_metro_novo") { StringFormat = "{0:n4}" } , 0.10 , AlinhamentoColuna.Centro),
                new ColunaTexto("Comprimento(m)" , new Binding("comp_tora_metro_novo") { StringFormat = "{0:n}" } , 0.10 , AlinhamentoColuna.Centro),
                new ColunaTexto("m³ Arit(-10)" , new Binding("metr_cubico_aritmetico_novo") {StringFormat = "{0:n4}" }, 0.15 , AlinhamentoColuna.Centro),
                new ColunaTexto("m³ Geom" , new Binding("metr_cubico_geometrico_novo") { StringFormat = "{0:n4}" }, 0.15 , AlinhamentoColuna.Centro),
                new ColunaTexto("Alterado por" , new Binding("sistema_usuario.nome_usuario"), 0.20, AlinhamentoColuna.Esquerda)
            };

            // Colecao is evaluated here, so the initial rows are fetched during construction.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, columns)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheAlteracaoCadastroToras),
                JanelaPesquisaComposta = new SelecaoFiltroAlteracaoCadastroToras()
            };

            // Filtro is assigned before AtualizaLista(false) so that the reload reads Colecao with
            // the new filter applied.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista(false);
            };

            ListaBaseTela.ImpedeAtualizacaoLista = true;
            // Collapsing the delete button hides deletion on this screen.
            ListaBaseTela.excluirButton.Visibility = Visibility.Collapsed;

            // AplicaPesquisa switches on ParametroPesquisaComboBox.SelectedIndex with cases 0 to
            // 4, one for each of these five entries.
            ListaBaseTela.AdicionaParametroPesquisa("Nº Antes", "nume_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Novo Nº ", "nume_tora_novo");
            ListaBaseTela.AdicionaParametroPesquisa("Data Alteração", "data_alteracao");
            ListaBaseTela.AdicionaParametroPesquisa("Mato Origem", "dalvatec_cadastro_tora.dalvatec_mato_extracao.nome_mato_extracao");
            ListaBaseTela.AdicionaParametroPesquisa("Espécie", "dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira");

            // Twelve titles form six caption/value pairs; exibeFiltrosAtivos writes only to
            // indexes 1, 3, 5, 7, 9 and 11, which are the empty entries that follow each caption.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Mato:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Espécie:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Status:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Origem:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Tipo Baixa:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            AddChild(ListaBaseTela);

            // Fills the value labels with the filter window's default selections before any search
            // has run.
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Reads the static current selections of SelecaoFiltroAlteracaoCadastroToras, not Filtro,
        /// so the labels reflect whatever the window last stored.
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroAlteracaoCadastroToras.DataInicialAtual.ToShortDateString();
            // When the start and end dates are equal, only one date is shown; otherwise the text
            // becomes the start date, then " a ", then the end date.
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroAlteracaoCadastroToras.DataInicialAtual == SelecaoFiltroAlteracaoCadastroToras.DataFinalAtual ? "" : " a " + SelecaoFiltroAlteracaoCadastroToras.DataFinalAtual.ToShortDateString());

            // A code of 0 means all and needs no lookup; any other code is looked up with First,
            // which throws if no mato has that code.
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroAlteracaoCadastroToras.MatoAtual == 0 ? "TODOS" : Contexto.dalvatec_mato_extracao.First(p => p.codi_mato_extracao == SelecaoFiltroAlteracaoCadastroToras.MatoAtual).nome_mato_extracao;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = (SelecaoFiltroAlteracaoCadastroToras.MatoAtual == 0 ? Brushes.DarkGray : Brushes.Green);

            ListaBaseTela.ObterTituloFiltro(5).Content = (SelecaoFiltroAlteracaoCadastroToras.EspecieAtual == 0 ? "TODAS" : Contexto.dalvatec_especie_madeira.First(p => p.codi_especie_madeira == SelecaoFiltroAlteracaoCadastroToras.EspecieAtual).nome_especie_madeira);
            ListaBaseTela.ObterTituloFiltro(5).Foreground = (SelecaoFiltroAlteracaoCadastroToras.EspecieAtual == 0 ? Brushes.DarkGray : Brushes.Green);

            // "T" stands for all and is shown gray; any other code is turned into display text by
            // the status converter and shown green.
            ListaBaseTela.ObterTituloFiltro(7).Content = ((SelecaoFiltroAlteracaoCadastroToras.StatusAtual == "T") ? "TODOS" : new ConversorStatusTora().Convert(SelecaoFiltroAlteracaoCadastroToras.StatusAtual, null, null, null));
            ListaBaseTela.ObterTituloFiltro(7).Foreground = (SelecaoFiltroAlteracaoCadastroToras.StatusAtual == "T" ? Brushes.DarkGray : Brushes.Green);

            // Same "T" rule as status, using the origin converter.
            ListaBaseTela.ObterTituloFiltro(9).Content = ((SelecaoFiltroAlteracaoCadastroToras.OrigemAtual == "T") ? "TODOS" : new ConversorOrigemTora().Convert(SelecaoFiltroAlteracaoCadastroToras.OrigemAtual, null, null, null));
            ListaBaseTela.ObterTituloFiltro(9).Foreground = (SelecaoFiltroAlteracaoCadastroToras.OrigemAtual == "T" ? Brushes.DarkGray : Brushes.Green);

            // Same "T" rule, using the write-off type converter.
            ListaBaseTela.ObterTituloFiltro(11).Content = ((SelecaoFiltroAlteracaoCadastroToras.TipoBaixaAtual == "T") ? "TODOS" : new ConversorTipoBaixaTora().Convert(SelecaoFiltroAlteracaoCadastroToras.TipoBaixaAtual, null, null, null));
            ListaBaseTela.ObterTituloFiltro(11).Foreground = (SelecaoFiltroAlteracaoCadastroToras.TipoBaixaAtual == "T" ? Brushes.DarkGray : Brushes.Green);
        }

        /// <summary>
        /// A blank or whitespace-only search accepts every row. Otherwise it builds text of the
        /// form nume_tora, species name, data_alteracao and mato name joined by underscores,
        /// skipping the species or mato when that navigation is null, and checks whether the search
        /// text occurs in it.
        /// </summary>
        public bool AplicaPesquisa(Object o)
        {
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            var textoPesquisa = ListaBaseTela.TextoPesquisa.RemoveAcentos();
            // Assumes o is a dalvatec_alteracao_tora; any other object causes a null reference here.
            var dados = (o as dalvatec_alteracao_tora).nume_tora.ToString();

            if((o as dalvatec_alteracao_tora).dalvatec_cadastro_tora.dalvatec_especie_madeira != null)
                dados += "_" + (o as dalvatec_alteracao_tora).dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;

            // data_alteracao is rendered with ToString, so a date search only matches text in that
            // default format.
            dados += "_" + (o as dalvatec_alteracao_tora).data_alteracao.ToString();

            if((o as dalvatec_alteracao_tora).dalvatec_cadastro_tora.dalvatec_mato_extracao != null)
                dados += "_" + (o as dalvatec_alteracao_tora).dalvatec_cadastro_tora.dalvatec_mato_extracao.nome_mato_extracao;

            // Only index 1 adds data, appending nume_tora_novo after an underscore; the other indexes
            // search the same combined text.
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    break;

                case 1:
                    dados += "_" + (o as dalvatec_alteracao_tora).nume_tora_novo.ToString();
                    break;

                case 2:
                    break;

                case 3:
                    break;

                case 4:
                    break;
            }

            // Accents are stripped on both sides, but Contains is ordinal and case-sensitive, so
            // letter case must still match.
            return dados.RemoveAcentos().Contains(textoPesquisa);
        }
    }
}
