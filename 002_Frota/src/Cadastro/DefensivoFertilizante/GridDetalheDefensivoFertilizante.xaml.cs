/*
 * Supplies the field grid that the generic detail frame drives through its IDetalheGrid members to
 * edit a defensivo/fertilizante record. New records are created on the collection's default view,
 * stamped with today's date, optionally seeded from a prior NFE item and given a free barcode.
 * Before saving, a record is rejected if it duplicates another by name plus manufacturer
 * reference, or by barcode. Moving focus to the name field re-checks the typed code and can
 * replace it with the next free one. The lookup buttons open modal lists that fill their combo
 * boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using Frota.Cadastro.GrupoDefensivoFertilizante;
using Frota.Cadastro.SecaoEstoqueDefensivoFertilizante;
using Frota.Utilitarios;
using MySql.Data.MySqlClient;
using Titanium.Cadastro.MarcasFabricantes;
using Titanium.Cadastro.TabelasBase.UnidadeMedida;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Cadastro.DefensivoFertilizante
{
    public partial class GridDetalheDefensivoFertilizante : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela => Permissoes.Frota_Cadastro_Defensivo_FertilizanteTL;

        /// <summary>
        /// Per instance, so each control keeps the view set by its own constructor; ViewAtual and
        /// the handlers act on that view.
        /// </summary>
        private BindingListCollectionView View;
        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;
        public UIElement PrimeiroCampo => codigoBarrasTextBox;

        private FrotaEntidades Contexto;
        
        /// <summary>
        /// DataContext is set to the entity collection before the XAML loads, and then that
        /// collection's default view is taken. WPF keeps one default view per collection, so this
        /// is the same view the hosting screen positions.
        /// </summary>
        public GridDetalheDefensivoFertilizante(FrotaEntidades contexto)
        {
            DataContext = (contexto.frota_defensivo_fertilizante);
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        /// <summary>
        /// AddNew on the view creates the entity and makes it the current item, so the assignments
        /// below and the bindings act on the new record.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            frota_defensivo_fertilizante itemAtual =  (frota_defensivo_fertilizante)View.AddNew();
            itemAtual.data_cadastro = DateTime.Today;
            if (itemPrevio != null)
            {
                frota_defensivo_fertilizante itemSelecionado = itemPrevio as frota_defensivo_fertilizante;
                // Only a prior item tagged NFE seeds the new one; fields not copied here keep
                // their defaults.
                if (itemSelecionado.apli_defensivo_fertilizante == "NFE")
                {
                    itemAtual.nome_defensivo_fertilizante = itemSelecionado.nome_defensivo_fertilizante;
                    itemAtual.codi_barras = itemSelecionado.codi_barras;
                    itemAtual.codi_unidade_medida = itemSelecionado.codi_unidade_medida;
                    itemAtual.cust_medio_atual = itemSelecionado.cust_medio_atual;
                    itemAtual.codi_marca_fabricante = itemSelecionado.codi_marca_fabricante;
                }
            }
            // Only a zero code gets a free one; a copied nonzero code is kept even if another
            // record already uses it, and the barcode check in AntesDeGravar still catches that.
            if (itemAtual.codi_barras == 0) //pode ter vindo de um xml (nfe)
                itemAtual.codi_barras = ObterProximoCodigoDisponivel();
            // The handler focuses the first field on any visibility change, so that field gets
            // focus once the grid is shown.
            PrimeiroCampo.IsVisibleChanged +=
                (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Shows an alert and returns false when the current item clashes with another record.
        /// Excluding the item's own key lets an edited record keep its own name and code.
        /// </summary>
        public bool AntesDeGravar()
        {
            frota_defensivo_fertilizante itemAtual = View.CurrentItem as frota_defensivo_fertilizante;
            // Records are duplicates only when name and manufacturer reference both match; the
            // same name with a different reference passes.
            if (Contexto.frota_defensivo_fertilizante.Any(p => p.nome_defensivo_fertilizante == itemAtual.nome_defensivo_fertilizante &&
                                                        p.codi_defensivo_fertilizante != itemAtual.codi_defensivo_fertilizante &&
                                                        p.refe_fabricante == itemAtual.refe_fabricante))
            {
                MensagemAlerta.Exibe("Duplicidade! Este Produto já está Cadastrado", CorFundo.Vermelho);
                nomeProdutoTextBox.Focus();
                return false;
            }
            // Barcodes must be unique on their own, whatever the name.
            if (Contexto.frota_defensivo_fertilizante.Any(p => p.codi_barras == itemAtual.codi_barras &&
                                                        p.codi_defensivo_fertilizante != itemAtual.codi_defensivo_fertilizante))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", este Código já foi Cadastrado", CorFundo.Vermelho);
                nomeProdutoTextBox.Focus();
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// The remaining hooks do no work here, and the three that return bool always return true.
        /// </summary>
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
        /// Finds the lowest free code by walking the stored codes in ascending order and stopping
        /// at the first gap. Example: for codes 1, 2, 4 the candidate goes 1→2→3, then 4 exceeds 3,
        /// so 3 is returned; for codes 1, 2, 3 it returns 4. With no records, or when every code is
        /// 999999 or higher, the scan is skipped and 1 is returned.
        /// </summary>
        private long ObterProximoCodigoDisponivel()
        {
            long retorno = 1;
            if (Contexto.frota_defensivo_fertilizante.Any(p => p.codi_barras < 999999))
            {
                foreach (long codigo in Contexto.frota_defensivo_fertilizante.OrderBy(p => p.codi_barras)
                    .Select(q => q.codi_barras))
                {
                    if (codigo > retorno)
                    {
                        break;
                    }
                    retorno = retorno + 1;
                }
            }
            return retorno;
        }
        #region botoes
        /// <summary>
        /// Each lookup button opens its list screen as a modal popup over this window. The list is
        /// told which combo box receives the chosen entry and which item type to wrap it in.
        /// </summary>
        private void grupoDefensivoFertilizanteButton_Click(object sender, RoutedEventArgs e)
        {
            ListaGrupoDefensivoFertilizante lista = new ListaGrupoDefensivoFertilizante()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = grupoDefensivoFertilizanteComboBox,
                    TipoComboBoxItem = typeof (GrupoDefensivoFertilizanteItem)
                },
            };
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }
        private void SecaoEstoqueButton_Click(object sender, RoutedEventArgs e)
        {
            ListaSecaoEstoqueDefensivoFertilizante lista = new ListaSecaoEstoqueDefensivoFertilizante()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = secaoEstoqueComboBox,
                    TipoComboBoxItem = typeof (SecaoEstoqueDefensivoFertilizanteItem)
                },
            };
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }
        private void UnidadeMedidaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaUnidadeMedida lista = new ListaUnidadeMedida()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = unidadeMedidaComboBox,
                    TipoComboBoxItem = typeof (UnidadeMedidaItem)
                },
            };
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }
        private void marcaFabricanteButton_Click(object sender, RoutedEventArgs e)
        {
            ListaMarcasFabricantes lista = new ListaMarcasFabricantes()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = marcaFabricanteComboBox,
                    TipoComboBoxItem = typeof (MarcasFabricantesItem)
                },
            };
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }
        /// <summary>
        /// Runs when focus reaches the name field and checks the code typed in the barcode box.
        /// Empty, non-numeric or non-positive text parses to 0 and takes the else branch.
        /// </summary>
        private void NomeProdutoTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            frota_defensivo_fertilizante itemAtual = View.CurrentItem as frota_defensivo_fertilizante;
            frota_defensivo_fertilizante prodExistente;
            long codigoBarras = 0;
            long.TryParse(codigoBarrasTextBox.Text, out codigoBarras);
            if (codigoBarras > 0)
            {
                prodExistente = Contexto.frota_defensivo_fertilizante.FirstOrDefault(p =>
                    p.codi_barras == codigoBarras &&
                    p.codi_defensivo_fertilizante != itemAtual.codi_defensivo_fertilizante);
                if (prodExistente != null)
                {
                    // Declining keeps the clashing code, which AntesDeGravar still rejects when
                    // saving.
                    if (MensagemAlerta.Pergunta("Este CÓDIGO já foi cadastrado para\n" + prodExistente.nome_defensivo_fertilizante +
                                 "\nPosso sugerir o próximo Código disponível ? ", CorFundo.Amarela) == BotaoSelecao.Sim)
                        itemAtual.codi_barras = ObterProximoCodigoDisponivel();
                    // Focus returns to the barcode box in both cases, so the user can review or
                    // change the code.
                    codigoBarrasTextBox.Focus();
                }
            }
            else
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", você não informou o CÓDIGO Do Produto." +
                                     "\nVou sugerir o próximo Código disponível.", CorFundo.Azul);
                itemAtual.codi_barras = ObterProximoCodigoDisponivel();
            }
        }
        #endregion
    }
}
