/*
 * Supplies the editable fields for a sawn-wood type to the generic detail frame through
 * IDetalheGrid. The constructor binds the entity set as DataContext and keeps its default
 * collection view, which ViewAtual exposes and InicializaNovo adds to. Before a save,
 * AntesDeGravar blocks a name already used by another record, while the other hooks always allow
 * the step. The file also opens the group search popup and normalises the typed measurements when
 * a measurement box loses focus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Dalvatec.Cadastro.GruposMadeiraSerrada;
using Titanium.Utilitarios;


namespace Dalvatec.Cadastro.TiposMadeiraSerrada
{
    public partial class GridDetalheTiposMadeiraSerrada : IDetalheGrid
    {
        public Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Cadastro_TiposMadeiraSerradaTL; }
        }
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor;
        /// DetalheTiposMadeiraSerrada keeps its own static copy of the same default view.
        /// </summary>
        private BindingListCollectionView View;
        private DalvatecEntidades Contexto;
        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return nomeMadeiraSerradaTextBox; }
        }

        public GridDetalheTiposMadeiraSerrada(DalvatecEntidades contexto)
        {
            DataContext = contexto.dalvatec_madeira_serrada;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // The default view belongs to the source, so this is the same view that
            // DetalheTiposMadeiraSerrada moved to the edited item.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends a blank entity to the view and makes it current, which is the item
            // AntesDeGravar later reads.
            var novoTipoMadeiraSerrada = (dalvatec_madeira_serrada) View.AddNew();
        }

        public bool AntesDeGravar()
        {
            var tipoMadeiraSerradaAtual = View.CurrentItem as dalvatec_madeira_serrada;
            int codigoAtual = 0;

            // The duplicate check runs only when the current code parses as an int; otherwise the
            // save goes ahead. Example: editing code 5 named X while code 8 is also named X fails
            // the check, because code 5 itself is excluded from the match.
            if (int.TryParse(tipoMadeiraSerradaAtual.codi_madeira_serrada.ToString(), out codigoAtual))
            {
                if (Contexto.dalvatec_madeira_serrada.Any(p => p.nome_madeira_serrada == tipoMadeiraSerradaAtual.nome_madeira_serrada &&
                                        p.codi_madeira_serrada != codigoAtual))
                {
                    MensagemAlerta.Exibe("O tipo de madeira serrada já foi CADASTRADA.",
                                         CorFundo.Vermelha);
                    // Returning false vetoes the save, and focus goes back to the name for
                    // correction.
                    nomeMadeiraSerradaTextBox.Focus();
                    return false;
                }
            }

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;

        }
        public bool AoCancelar()
        {
            return true;
        }
        public bool AoAlterarOuIncluir()
        {
            return true;
        }
        public void AlteracaoEncerrada()
        {
        }



        /// <summary>
        /// Opens the group list as a modal popup. The item picked there is written back into
        /// grupoMadeiraSerradaComboBox as a GruposMadeiraSerradaItem.
        /// </summary>
        private void gruposMadeiraSerradaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaPesquisa = new ListaGruposMadeiraSerrada();
            listaPesquisa.ListaBaseTela.AbertaComoPopup = true;
            listaPesquisa.ListaBaseTela.ComboBoxRetornoPesquisa = grupoMadeiraSerradaComboBox;
            listaPesquisa.ListaBaseTela.TipoComboBoxItem = typeof(Utilitarios.GruposMadeiraSerradaItem);
            var popup = new Titanium.Controles.Popup(listaPesquisa, Window.GetWindow(this));
            popup.ShowDialog();

        }

        private void ajustaMedidas_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal larguraPeca;
            decimal espessuraPeca;
            decimal comprimentoPeca;
            decimal rebaixoPeca;
            decimal cabeceiraPeca;

            // Dots become commas and minus signs become spaces before parsing, so a comma is the
            // expected decimal separator and a sign is dropped. Text that still fails to parse
            // leaves the value at 0. Example under a comma-decimal culture: 12.5 becomes 12,5 and
            // is shown again as 12,50.
            decimal.TryParse(larguraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out larguraPeca);
            decimal.TryParse(espessuraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out espessuraPeca);
            decimal.TryParse(comprimentoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out comprimentoPeca);
            decimal.TryParse(rebaixoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out rebaixoPeca);
            decimal.TryParse(cabeceiraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out cabeceiraPeca);

            // Each call rewrites all five boxes, using two decimals except for cabeceira, which
            // keeps four.
            espessuraPecaTextBox.Text = string.Format("{0:f2}", espessuraPeca);
            larguraPecaTextBox.Text = string.Format("{0:f2}", larguraPeca);
            comprimentoPecaTextBox.Text = string.Format("{0:f2}", comprimentoPeca);
            rebaixoPecaTextBox.Text = string.Format("{0:f2}", rebaixoPeca);
            cabeceiraPecaTextBox.Text = string.Format("{0:f4}", cabeceiraPeca);
        }
    }
}
