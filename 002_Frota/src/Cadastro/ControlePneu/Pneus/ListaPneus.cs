/*
 * Shows the tire register as a list screen. A ListaBase control is built over the tire entity set,
 * ordered newest code first, with columns, quick-search fields and a composite filter window wired
 * in. Confirming the filter window copies its predicate into Filtro, rewrites the filter labels
 * from the window's static selection state and refreshes the list, whose rows come from Colecao.
 * Typed searches go row by row through AplicaPesquisa, which picks the text to match from the
 * combo-box index. Deleting a row first asks GerenciadorExclusao whether the tire is in use, then
 * asks the user, then deletes and saves through the list's context.
 */
using Frota.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.ControlePneu.Pneus
{
    public class ListaPneus : UserControl, ILista
    {
        private const String Titulo = "Cadastro de Pneus";

        /// <summary>
        /// Created in the constructor and handed to ListaBase; Colecao and exibeFiltrosAtivos both
        /// query it.
        /// </summary>
        public FrotaEntidades Contexto;
        ListaBase listaBase;

        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Cadastro_PneusTL; }
        }

        public ListaBase ListaBaseTela
        {
            get { return listaBase; }
            private set { listaBase = value; }
        }

        public IEnumerable<Object> Colecao
        {
            get
            {
                // Sorted by tire code descending, with ties broken by registration date
                // descending. Nothing runs against the database until the result is enumerated.
                IOrderedQueryable<frota_pneu> novaColecao = Contexto.frota_pneu
                    .OrderByDescending(p => p.codi_pneu)
                    .ThenByDescending(p => p.data_cadastro);

                // Filtro takes object, so Where binds to the in-memory LINQ overload. Every
                // ordered row is fetched and the predicate runs on each one, lazily, and again on
                // every enumeration.
                if (Filtro != null)
                {
                    return novaColecao.Where(Filtro);
                }
                else
                {
                    // Without a filter the query runs at once and is materialized into a list.
                    return novaColecao.ToList();
                }
            }
        }

        private Func<object, bool> filtro;

        /// <summary>
        /// Null means no composite filter. It is replaced by the filter window's predicate each
        /// time a selection is confirmed.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }

        public ListaPneus()
        {
            // Must come first, because Colecao is read when ListaBase is built below and queries
            // this context.
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);


            //Colunas
            List<DataGridColumn> colunas = new List<DataGridColumn>()
            {                
                new ColunaTexto("Nº Pneu",
                new Binding("nume_pneu"), 0.25, AlinhamentoColuna.Esquerda),
                
                new ColunaTexto("Marca/Fabricante",
                new Binding("geral_marca_fabricante.desc_marca_fabricante"), 0.4, AlinhamentoColuna.Esquerda),

                new ColunaTexto("Status",
                new Binding("stat_pneu") { Converter = new ConversorStatusPneus() }, 0.2, AlinhamentoColuna.Esquerda),

                new ColunaTexto("Data de Cadastro",
                new Binding("data_cadastro") { StringFormat = "{0:d}"}, 0.25, AlinhamentoColuna.Esquerda),

                new ColunaTexto("Data do Movimento",
                new Binding("data_movimento") { StringFormat = "{0:d}"}, 0.3, AlinhamentoColuna.Esquerda),

                new ColunaTexto("Data da Baixa",
                new Binding("data_baixa_pneu") { StringFormat = "{0:d}"}, 0.2, AlinhamentoColuna.Esquerda),

                new ColunaTexto("Responsável pelo Cadastro",
                new Binding("nome_usuario_cadastro"), 0.4, AlinhamentoColuna.Esquerda),

                new ColunaTexto("Responsável pela baixa",
                new Binding("nome_usuario_baixa"), 0.4, AlinhamentoColuna.Esquerda)
            };


            //Mostra a lista
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalhePneus),
                JanelaPesquisaComposta = new SelecaoFiltroPneus()
            };
            // The order of these calls should match the combo-box indices 0 to 4 that
            // AplicaPesquisa switches on, if items are listed in the order added. Reordering them
            // changes what each index searches.
            ListaBaseTela.AdicionaParametroPesquisa("Nº Pneu", "nume_pneu");
            ListaBaseTela.AdicionaParametroPesquisa("Marca/Fabricante", "geral_marca_fabricante.nome_marca_fabricante");
            ListaBaseTela.AdicionaParametroPesquisa("Modelo", "frota_modelo_pneu.desc_modelo_pneu");
            ListaBaseTela.AdicionaParametroPesquisa("Tipo", "frota_tipo_pneu.desc_tipo_pneu");
            ListaBaseTela.AdicionaParametroPesquisa("Status de Pneu", "stat_pneu");			

            // Titles are added in pairs: a caption, then a blank value label that
            // exibeFiltrosAtivos fills. Counting from zero in order of addition, the value labels
            // sit at 1, 3, 5 and 7.
            ListaBaseTela.AdicionaNovoTituloFiltro("Status do Pneu:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);

            ListaBaseTela.AdicionaNovoTituloFiltro("Marca/Fabricante:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.AdicionaNovoTituloFiltro("Modelo:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.AdicionaNovoTituloFiltro("Tipo:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);


            //Adiciona a ação no evento de confirmar filtros
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate
            {
                // The window's predicate replaces any earlier one. The labels are rewritten before
                // the refresh, so both reflect the same selection.
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista(false);
            };

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            this.AddChild(ListaBaseTela);

            ListaBaseTela.AtualizaLista(false);
            // Labels are filled from static members of SelecaoFiltroPneus, which are shared by
            // every instance.
            exibeFiltrosAtivos();

        }

        private void exibeFiltrosAtivos()
        {
            string statusPesquisa = "";
            if (SelecaoFiltroPneus.StatusAtual == "T") statusPesquisa = "TODOS";
            else if (SelecaoFiltroPneus.StatusAtual == "B") statusPesquisa = "BAIXADO";
            else if (SelecaoFiltroPneus.StatusAtual == "R") statusPesquisa = "RODANDO";
            else if (SelecaoFiltroPneus.StatusAtual == "D") statusPesquisa = "DISPONÍVEL";

            string marcaPesquisa = "";
            // First queries the database through Contexto and throws InvalidOperationException
            // when no brand has the selected code.
            if (SelecaoFiltroPneus.MarcaFabricanteAtual == 0) marcaPesquisa = "TODOS";
            else marcaPesquisa = Contexto.geral_marca_fabricante.First(p => p.codi_marca_fabricante == SelecaoFiltroPneus.MarcaFabricanteAtual).nome_marca_fabricante;

            string tipoPesquisa = "";
            if (SelecaoFiltroPneus.TipoPneuAtual == 0) tipoPesquisa = "TODOS";
            else tipoPesquisa = Contexto.frota_tipo_pneu.First(p => p.codi_tipo_pneu == SelecaoFiltroPneus.TipoPneuAtual).desc_tipo_pneu;

            // These Content and Foreground assignments override the colours given when the labels
            // were added.
            ListaBaseTela.ObterTituloFiltro(1).Content = statusPesquisa;
            ListaBaseTela.ObterTituloFiltro(1).Foreground = SelecaoFiltroPneus.StatusAtual == "T" ? Brushes.DarkGray : Brushes.Green;

            ListaBaseTela.ObterTituloFiltro(3).Content = marcaPesquisa;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroPneus.MarcaFabricanteAtual == 0 ? Brushes.DarkGray : Brushes.Green;

            ListaBaseTela.ObterTituloFiltro(7).Content = tipoPesquisa;
            ListaBaseTela.ObterTituloFiltro(7).Foreground = SelecaoFiltroPneus.TipoPneuAtual == 0 ? Brushes.DarkGray : Brushes.Green;

        }

        /// <summary>
        /// The in-use check runs before the confirmation, and the entity is removed and saved only
        /// once both pass. A non-empty message from GerenciadorExclusao means the tire cannot be
        /// deleted; it is shown on a red background.
        /// </summary>
        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {

            string mensagemJaUtilizado = GerenciadorExclusao.SolicitarExclusao(listaBase.ItemSelecionado);
            if (mensagemJaUtilizado != "")
            {
                MensagemAlerta.Exibe(mensagemJaUtilizado, CorFundo.Vermelha);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o PNEU selecionado")) return;

            (listaBase.Contexto as FrotaEntidades).frota_pneu.DeleteObject((listaBase.ItemSelecionado as frota_pneu));
            // DeleteObject only marks the entity as deleted in the context; SaveChanges sends the
            // deletion.
            listaBase.Contexto.SaveChanges();

            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Pneu excluído com sucesso");
        }

        /// <summary>
        /// Called once per row with the row object and returns true to keep it. A blank search
        /// keeps every row. Both the search text and the chosen field pass through RemoveAcentos,
        /// then an ordinal substring test decides.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            string textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            frota_pneu pesquisado = (o as frota_pneu);
            // The tire number is the default field. It is used by case 0 for numeric text and by
            // any index outside 0 to 4.
            string campoPesquisado = pesquisado.nume_pneu.ToString();

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    int id;
                    // TryParse leaves id at 0 for non-numeric text. So PIRELLI searches brand,
                    // model, type and status joined with underscores, while 123 searches the tire
                    // number and matches tire 41230. Typing 0 also falls to the joined fields.
                    int.TryParse(textoPesquisa, out id);
                    if (id == 0)
                    {
                        // Assumes the brand and type navigation properties are loaded and not
                        // null; a null one throws NullReferenceException.
                        campoPesquisado = pesquisado.geral_marca_fabricante.nome_marca_fabricante;
                        campoPesquisado += "_" + pesquisado.mode_pneu;
                        campoPesquisado += "_" + pesquisado.frota_tipo_pneu.desc_tipo_pneu;
                        campoPesquisado += "_" + pesquisado.stat_pneu;
                    }
                    break;
                case 1:
                    // The leading underscore lets a search that begins with _ match only at the
                    // start of the field. For example, _MI matches MICHELIN but not a name with MI
                    // in the middle.
                    campoPesquisado = "_" + pesquisado.geral_marca_fabricante.nome_marca_fabricante;
                    break;
                case 2:
                    campoPesquisado = "_" + pesquisado.mode_pneu;
                    break;
                case 3:
                    campoPesquisado = "_" + pesquisado.frota_tipo_pneu.desc_tipo_pneu;
                    break;
                case 4:
                    // Status is searched as the tire number, an underscore, and the status
                    // converted by ConversorStatusPneus in upper case. This is the same converter
                    // the Status column uses.
                    campoPesquisado = campoPesquisado + "_" + (new ConversorStatusPneus()).Convert(pesquisado.stat_pneu, null, null, null).ToString().ToUpper();
                    break;
            }

            return TrataString.RemoveAcentos(campoPesquisado).Contains(textoPesquisa);

        }
    }
}
