/*
 * Holds the fields grid that DetalheBase drives through IDetalheGrid for frota_madeira_serrada
 * records. The constructor binds the grid to the context's set and keeps that set's default view.
 * InicializaNovo adds records through that view, and AntesDeGravar reads the view's current item
 * before a save. AntesDeGravar rejects a name that another record already uses. The other hooks
 * always allow the operation. UI handlers open a popup for picking the group and normalize the
 * number formats of the measurement boxes when they lose focus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Cadastro.TiposMadeiraSerrada
{
    public partial class GridDetalheTiposMadeiraSerrada : IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view its own constructor set over its own
        /// context's set.
        /// </summary>
        private System.Windows.Data.BindingListCollectionView View;
        
        /// <summary>
        /// Kept so AntesDeGravar can query the whole set, not just the edited item.
        /// </summary>
        private FrotaEntidades Contexto;
        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Cadastro_TiposMadeiraSerradaTL; }
        }

        private List<string> erros;
        public List<string> ErrosValidacao
        {
            get { return erros; }
            set { erros = value; }
        }

        public System.Windows.Data.BindingListCollectionView ViewAtual
        {
            get { return View; }
        }
        public Panel ContainerCampos
        {
            get { return this.camposGrid; }
        }
        public UIElement PrimeiroCampo
        {
            get { return this.nomeMadeiraSerradaTextBox; }
        }
        /// <summary>
        /// DataContext is set before InitializeComponent, so the XAML bindings resolve against the
        /// set from the start, and the view is then taken from that same DataContext.
        /// </summary>
        public GridDetalheTiposMadeiraSerrada(FrotaEntidades contexto)
        {
            this.DataContext = contexto.frota_madeira_serrada;
            this.Contexto = contexto;

            this.InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(this.DataContext);
        }
        
        /// <summary>
        /// itemPrevio is ignored and no defaults are filled in. The new item comes from the view's
        /// AddNew, which also makes it the view's current item, so later saves act on it.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            frota_madeira_serrada novoTipoMadeiraSerrada = (frota_madeira_serrada)View.AddNew();
        }

        /// <summary>
        /// Blocks the save when another record already has the same name. The current record's own
        /// code is excluded, so saving an unchanged record passes. For example, if the current
        /// record has code 7 and name "X", and code 3 is also named "X", the method returns false
        /// and focuses the name box. If the code's text does not parse as an integer, the duplicate
        /// check is skipped and the save goes ahead.
        /// </summary>
        public bool AntesDeGravar()
        {
            frota_madeira_serrada tipoMadeiraSerradaAtual = View.CurrentItem as frota_madeira_serrada;
            int codigoAtual = 0;
            if (int.TryParse(tipoMadeiraSerradaAtual.codi_madeira_serrada.ToString(), out codigoAtual) &&
                Contexto.frota_madeira_serrada.Any(
                    p => p.nome_madeira_serrada == tipoMadeiraSerradaAtual.nome_madeira_serrada &&
                         p.codi_madeira_serrada != codigoAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O tipo de madeira serrada já foi CADASTRADA.");
                this.nomeMadeiraSerradaTextBox.Focus();
                return false;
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
        /// Opens the group list as a modal popup and points its search return at
        /// grupoMadeiraSerradaComboBox, using GruposMadeiraSerradaItem as the item type to insert
        /// there.
        /// </summary>
        private void gruposMadeiraSerradaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var grupos = new GruposMadeiraSerrada.ListaGruposMadeiraSerrada();
            grupos.ListaBaseTela.AbertaComoPopup = true;
            grupos.ListaBaseTela.ComboBoxRetornoPesquisa = grupoMadeiraSerradaComboBox;
            grupos.ListaBaseTela.TipoComboBoxItem = typeof(Frota.Utilitarios.GruposMadeiraSerradaItem);
            var popup = new Popup(grupos, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Rewrites every measurement box each time any of them loses focus. Each text has '.'
        /// turned into ',' and '-' turned into a space before parsing with the current culture.
        /// Text that fails to parse becomes 0, because TryParse sets its out value to 0 on failure.
        /// Under a comma-decimal culture, "12.5" becomes 12,5 and shows as "12,50". "-3" becomes "
        /// 3", which parses as 3, so the sign is dropped.
        /// </summary>
        private void ajustaMedidas_LostFocus(object sender, RoutedEventArgs e)
        {    
            decimal larguraPeca;
            decimal espessuraPeca;
            decimal comprimentoPeca;
            decimal rebaixoPeca;
            decimal cabeceiraPeca;
            decimal.TryParse(larguraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out larguraPeca);
            decimal.TryParse(espessuraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out espessuraPeca);
            decimal.TryParse(comprimentoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out comprimentoPeca);
            decimal.TryParse(rebaixoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out rebaixoPeca);
            decimal.TryParse(cabeceiraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out cabeceiraPeca);
            espessuraPecaTextBox.Text = string.Format("{0:f2}", espessuraPeca);
            larguraPecaTextBox.Text = string.Format("{0:f2}", larguraPeca);
            comprimentoPecaTextBox.Text = string.Format("{0:f2}", comprimentoPeca);
            rebaixoPecaTextBox.Text = string.Format("{0:f2}", rebaixoPeca);
            // cabeceira is the only field formatted with four decimals; the others use two.
            cabeceiraPecaTextBox.Text = string.Format("{0:f4}", cabeceiraPeca);
        }
    }
}
