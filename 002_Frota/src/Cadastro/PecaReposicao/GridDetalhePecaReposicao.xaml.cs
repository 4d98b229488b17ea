/*
 * Supplies the field grid for a replacement-part record, along with the IDetalheGrid hooks around
 * inserting and saving. The grid binds to the context's frota_peca_reposicao collection and reads
 * the record being edited from the current item of that collection's default view. InicializaNovo
 * adds a record, copies fields from a previous one when it came from NFE, and fills in a free
 * barcode. AntesDeGravar refuses a save that would repeat a name with the same original number, or
 * repeat a barcode. Entering the name box checks the typed barcode, and
 * ObterProximoCodigoDisponivel finds the lowest free barcode for these paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Frota.Cadastro.GrupoPecasServicos;
using Frota.Cadastro.LocalizacaoPeca;
using Titanium;
using Titanium.Cadastro.MarcasFabricantes;
using Titanium.Cadastro.TabelasBase.UnidadeMedida;
using Titanium.Controles;
using static Titanium.Login;

namespace Frota.Cadastro.PecaReposicao
{
    /// <summary>
    /// Interaction logic for PecaReposicao.xaml
    /// </summary>
    public partial class GridDetalhePecaReposicao : UserControl, IDetalheGrid
    {
        private System.Windows.Data.BindingListCollectionView View;

        FrotaEntidades Contexto;

        public System.Enum PermissaoTela
        {
            get
            {
                return Permissoes.Frota_Cadastro_Peca_ReposicaoTL;
            }
        }
        public List<String> ErrosValidacao { get; set; }

        public System.Windows.Data.BindingListCollectionView ViewAtual
        {
            get { return View; }
        }
        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public System.Windows.UIElement PrimeiroCampo
        {
            get { return codigoBarrasTextBox; }
        }

        public GridDetalhePecaReposicao(FrotaEntidades contexto)
        {
            this.DataContext = contexto.frota_peca_reposicao;
            Contexto = contexto;
            this.InitializeComponent();
            ErrosValidacao = new List<string>();
            // Per instance, so ViewAtual and the other methods act on this grid's own view.
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(this.DataContext);
        }


        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends a new record to the collection and makes it the view's current item,
            // which the other methods here read through View.CurrentItem.
            frota_peca_reposicao Item = (frota_peca_reposicao)View.AddNew();
            Item.data_cadastro = DateTime.Today;
            if (itemPrevio != null)
            {//registro anterior
                frota_peca_reposicao itemPreench = itemPrevio as frota_peca_reposicao;
                // Fields of the previous record are copied only when its apli_peca_reposicao is
                // NFE. A copied barcode is kept, and AntesDeGravar rejects it at save if another
                // record holds it.
                if (itemPreench.apli_peca_reposicao == "NFE")
                {
                    Item.nome_peca_reposicao = itemPreench.nome_peca_reposicao;
                    Item.codi_barras = itemPreench.codi_barras;
                    Item.codi_unidade_medida = itemPreench.codi_unidade_medida;
                    Item.cust_medio_atual = itemPreench.cust_medio_atual;
                    Item.codi_marca_fabricante = itemPreench.codi_marca_fabricante;
                }
            }
            // A barcode of 0 means none was set, so the lowest free one is assigned.
            if (Item.codi_barras == 0)
                Item.codi_barras = ObterProximoCodigoDisponivel();

            // Focuses the barcode box whenever its visibility changes; a new handler is added on
            // every call.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as frota_peca_reposicao;
            // The key comparison keeps the record from matching itself. A name counts as repeated
            // only with the same nume_original, so equal names with different original numbers
            // pass. Returning false reports the refusal after the alert and after moving focus to
            // the name box.
            if (Contexto.frota_peca_reposicao.Any(p => p.nome_peca_reposicao == itemAtual.nome_peca_reposicao && p.codi_peca_reposicao != itemAtual.codi_peca_reposicao && p.nume_original == itemAtual.nume_original))
            {
                MensagemAlerta.Exibe("Duplicidade! Essa Peça de Reposição/Almoxarifado já está Cadastrada",
                    CorFundo.Vermelho);
                nomePecaTextBox.Focus();
                return false;
            }
            // Barcodes must be unique across records, whatever the name.
            if (Contexto.frota_peca_reposicao.Any(p => p.codi_barras == itemAtual.codi_barras && p.codi_peca_reposicao != itemAtual.codi_peca_reposicao
                ))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", este Código já foi Cadastrado",
                    CorFundo.Vermelho);
                nomePecaTextBox.Focus();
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
        /// Counts up from 1 along the barcodes in ascending order and stops at the first value
        /// above the counter, giving the lowest gap: codes 1, 2, 4 give 3, and codes 5, 6 give 1.
        /// </summary>
        private long ObterProximoCodigoDisponivel()
        {
            long codigo = 1;

            // When no barcode is below 999999, including when the collection is empty, the scan is
            // skipped and 1 is returned.
            if (Contexto.frota_peca_reposicao.Any(p => p.codi_barras < 999999))
            {
                foreach (long item in Contexto.frota_peca_reposicao.OrderBy(p => p.codi_barras).Select(q => q.codi_barras))
                {
                    if (codigo < item)
                        break;

                    codigo++;
                }
            }

            return codigo;
        }

        /// <summary>
        /// Opens the group list as a modal popup, handing it the target combo box and item type;
        /// the three handlers below do the same for location, unit of measure and maker.
        /// </summary>
        private void grupoPecaServicoButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ListaGrupoPecaServico listaGrupoPecaServico = new ListaGrupoPecaServico() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = grupoPecaServicoComboBox, TipoComboBoxItem = typeof(Utilitarios.GrupoPecaServicoItem) } };
            new Popup(listaGrupoPecaServico, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        private void LocalizacaoButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ListaLocalizacaoPeca listaLocalizacaoPeca = new ListaLocalizacaoPeca() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = localizacaoPecaComboBox, TipoComboBoxItem = typeof(Utilitarios.LocalizacaoPecaItem) } };
            new Popup(listaLocalizacaoPeca, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        private void UnidadeMedidaButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ListaUnidadeMedida ListaUnidadeMedida = new ListaUnidadeMedida() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = unidadeMedidaComboBox, TipoComboBoxItem = typeof(Titanium.Utilitarios.UnidadeMedidaItem) } };
            new Popup(ListaUnidadeMedida, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        private void marcaFabricanteButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            ListaMarcasFabricantes listaMarcasFabricantes = new ListaMarcasFabricantes() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = marcaFabricanteComboBox, TipoComboBoxItem = typeof(Titanium.Utilitarios.MarcasFabricantesItem) } };
            new Popup(listaMarcasFabricantes, System.Windows.Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Runs when the user moves to the name field, so the barcode is checked right after it is
        /// typed.
        /// </summary>
        private void NomePecaTextBox_OnGotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_peca_reposicao;
            long codigoBarras = 0;
            // Reads the text box directly; empty or non-numeric text leaves 0, which, like any
            // value of 0 or less, takes the else branch.
            long.TryParse(this.codigoBarrasTextBox.Text, out codigoBarras);
            if (codigoBarras > 0)
            {
                frota_peca_reposicao peca = Contexto.frota_peca_reposicao.FirstOrDefault(p => p.codi_barras == codigoBarras && p.codi_peca_reposicao != itemAtual.codi_peca_reposicao);
                if (peca != null)
                {

                    // On Sim the current record gets the next free barcode; either way, focus goes
                    // back to the barcode box.
                    if (MensagemAlerta.Pergunta("Este CÓDIGO já foi cadastrado para" + "\n" + peca.nome_peca_reposicao + "\n" + "Posso sugerir o próximo Código disponível ? ", CorFundo.Amarelo) == BotaoSelecao.Sim)
                        itemAtual.codi_barras = ObterProximoCodigoDisponivel();
                    codigoBarrasTextBox.Focus();
                }
            }
            else
            {
                // With no barcode given, the free one is assigned without asking.
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", você não informou o CÓDIGO DA PEÇA." + "\n" + "Vou sugerir o próximo Código disponível.", CorFundo.LaranjaEscuro);
                itemAtual.codi_barras = ObterProximoCodigoDisponivel();
            }
        }
    }
}
