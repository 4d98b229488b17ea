/*
 * Shows the replacement-part register as a searchable grid built on ListaBase. A footer sums up
 * stock by warehouse for the selected part, and a delete action is guarded by shared exclusion
 * rules. The constructor builds the columns and search options, hands Colecao and the shared
 * Contexto to ListaBase, and wires the selection and delete handlers. Selecting a row queries that
 * part's stock rows and writes one footer entry per warehouse with stock. Deleting asks
 * GerenciadorExclusao and then the user before removing the entity through Contexto, while
 * AplicaPesquisa tests one part against the search text for the chosen search option.
 */
#region Declacoes

using Titanium;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Utilitarios;
using Frota.Utilitarios;
using System.Windows.Media;
using System.Windows;
using Titanium.Controles;

#endregion

namespace Frota.Cadastro.PecaReposicao
{
    public class ListaPecaReposicao : UserControl, ILista
    {
        

        #region Parte Private
        private const string Titulo = "Peças de Reposição/Almoxarifado";
        /// <summary>
        /// Passed to ListaBase and also used by the stock query and the delete handler, so a
        /// deletion is saved through the same context that loaded the grid's parts.
        /// </summary>
        public FrotaEntidades Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
        private ListaBase listaBase;
        private Func<object, bool> filtro;
        #endregion
        #region Interface ILista
        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Cadastro_Peca_ReposicaoTL; }
        }

        public ListaBase ListaBaseTela
        {
            get => listaBase;
            private set => listaBase = value;
        }

        /// <summary>
        /// Without a filter, the parts are loaded at once as a list ordered by name. With a filter,
        /// the Func runs in memory on each part as the sequence is enumerated. Filtro is still null
        /// when the constructor reads this, so ListaBase receives the loaded list.
        /// </summary>
        public IEnumerable<object> Colecao => Filtro == null ? 
            Contexto.frota_peca_reposicao.OrderBy(p => p.nome_peca_reposicao).ToList() :
            Contexto.frota_peca_reposicao.OrderBy(p => p.nome_peca_reposicao).Where(Filtro);

        public Func<object, bool> Filtro
        {
            get => filtro;
            set => filtro = value;
        }
        #endregion

        #region Construtor
        public ListaPecaReposicao()
        {
            // The Estoque column binds to "." so its converter receives the whole part entity
            // rather than one property.
            ColunaTexto[] colunas =
            {
                new ColunaTexto("Código", new Binding("codi_barras"), 0, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Nome Peça Reposição", new Binding("nome_peca_reposicao"), 0.45, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Marca/Fabricante", new Binding("geral_marca_fabricante.nome_marca_fabricante"), 0.08, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Nº Original", new Binding("nume_original"), 0.15, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Endereço/Localização", new Binding("nume_paralelo"), 0.15, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Estoque", new Binding(".") { Converter = new ConversorEstoqueTotalAlmoxarifado() }, 0.12, AlinhamentoColuna.Direita),
                new ColunaTexto("Un", new Binding("geral_unidade_medida.unid_medida"), 0.04, AlinhamentoColuna.Esquerda)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) { TipoTelaDetalhe = typeof(DetalhePecaReposicao)};
            ListaBaseTela.AdicionaParametroPesquisa("Código", "codi_barras", "A");
            ListaBaseTela.AdicionaParametroPesquisa("Nome da Peça", "nome_peca_reposicao");
            ListaBaseTela.AdicionaParametroPesquisa("Marca/Fabricante", "geral_marca_fabricante.nome_marca_fabricante");
            ListaBaseTela.AdicionaParametroPesquisa("Nº Original", "nume_original");
            ListaBaseTela.AdicionaParametroPesquisa("Endereço/Localização", "nume_paralelo");
            // Index 1 is "Nome da Peça", the second option added above. AplicaPesquisa switches on
            // this same order: 0 code, 1 name, 2 brand, 3 original number, 4 location.
            ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex = 1;
            ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.Transparent, Brushes.DarkBlue);

            ListaBaseTela.GridPesquisa.SelectionChanged += GridPesquisaOnSelectionChanged;

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
            return;


            void GridPesquisaOnSelectionChanged(object o, SelectionChangedEventArgs args)
            {
                // An event with no added item returns before the footer is touched, so the
                // previous text stays.
                if (args == null || args.AddedItems.Count == 0) return;
                // Cleared before querying, so a part with no stock rows ends with an empty footer.
                ListaBaseTela.ObterTituloRodape(0).Content = "";

                frota_peca_reposicao pecaAtual = args.AddedItems[0] as frota_peca_reposicao;
                // Rows come by warehouse code descending, then newest first. The loop relies on
                // this order when it compares each row with the one before.
                List<frota_estoque_peca_reposicao> listaEstoque = Contexto.frota_estoque_peca_reposicao
                    .Where(p => p.codi_peca_reposicao == pecaAtual.codi_peca_reposicao)
                    .OrderByDescending(r => r.codi_almoxarifado).ThenByDescending(q => q.data_estoque)
                    .AsNoTracking().ToList();
                if (!listaEstoque.Any()) return;
                var titulo = "Estoque -> ";
                // Holds the previous row's warehouse. Rows of one warehouse are adjacent and
                // newest first, so only the newest row of each warehouse gets past the check
                // below. Example: rows (3, newer, 10), (3, older, 7), (1, 0) add only warehouse
                // 3's name followed by ": 10 UN | ". Warehouse 1 adds nothing because its quantity
                // is zero.
                int proximoAlmoxarifado = 0;
                foreach (var itemEstoque in listaEstoque)
                {
                    if (itemEstoque.codi_almoxarifado == proximoAlmoxarifado) continue;
                    if (!itemEstoque.qtde_estoque.EstaNuloOuZero())
                    {
                        var almox = Contexto.frota_almoxarifado.FirstOrDefault(p => p.codi_almoxarifado == itemEstoque.codi_almoxarifado);
                        // A warehouse code missing from frota_almoxarifado adds nothing. The n0
                        // format drops decimals and uses the current culture's group separator.
                        titulo += almox != null ? almox.nome_almoxarifado + ": " + $"{itemEstoque.qtde_estoque ?? 0:n0}" + " " + pecaAtual.geral_unidade_medida.unid_medida + " | ": "";

                    }
                    // A null warehouse code is stored as 0.
                    proximoAlmoxarifado = itemEstoque.codi_almoxarifado ?? 0;
                }
                ListaBaseTela.ObterTituloRodape(0).Content = titulo;
            }
        }
        #endregion

        #region Parte Metodos

        /// <summary>
        /// Any non-empty text from the exclusion rules blocks the deletion and is shown in yellow.
        /// Otherwise the user must answer Sim before the part is marked for removal and saved
        /// through the shared Contexto.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            string resposta = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (resposta != "")
            {
                MensagemAlerta.Exibe(resposta, CorFundo.Amarelo);
                return;
            }
            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você confirma a exclusão da Peça selecionada ?",
                CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Não) return;
            Contexto.frota_peca_reposicao.DeleteObject(ListaBaseTela.ItemSelecionado as frota_peca_reposicao);
            Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.Vermelho);
        }

        /// <summary>
        /// Returns true for every part when the search text is blank. Otherwise it joins the chosen
        /// fields with "_" so they don't run together and checks that the result contains the
        /// search text. Both sides go through TrataString.RemoveAcentos, and Contains is
        /// case-sensitive.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            string pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            frota_peca_reposicao item = (frota_peca_reposicao)o;
            string campoPesquisa = item.nome_peca_reposicao;
            campoPesquisa = campoPesquisa + "_" + item.codi_barras;
            // An index outside 0 to 4 leaves only name and barcode in the searched text.
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    // With the code option, text that parses to a non-zero integer searches only
                    // name and barcode. Other text, including "0", also searches brand, original
                    // number and location. Example: "123" matches barcode 123 but not a location
                    // containing 123.
                    int.TryParse(pesquisa, out int n);
                    if (n == 0)
                    {
                        if (item.geral_marca_fabricante != null)
                            campoPesquisa = campoPesquisa + "_" + item.geral_marca_fabricante.nome_marca_fabricante;
                        campoPesquisa = campoPesquisa + "_" + item.nume_original;
                        campoPesquisa = campoPesquisa + "_" + item.nume_paralelo;
                    }
                    break;
                case 1:
                case 2:
                    if (item.geral_marca_fabricante != null)
                        campoPesquisa = campoPesquisa + "_" + item.geral_marca_fabricante.nome_marca_fabricante;
                    break;
                case 3:
                    // These two options replace name and barcode, so only the one field is
                    // searched.
                    campoPesquisa = "_" + item.nume_original;
                    break;
                case 4:
                    campoPesquisa = "_" + item.nume_paralelo;
                    break;
            }

            return TrataString.RemoveAcentos(campoPesquisa).Contains(pesquisa);
        }


        #endregion
    }
}
