/*
 * Edits one animal attendance record, the current item of the collection view taken from
 * DetalheAtendimentoAnimal, through the IDetalheGrid hooks: InicializaNovo seeds a new record and
 * AntesDeGravar blocks saving on bad dates. Choosing a relationship fills the phone label and
 * reloads that relationship's animals, and choosing an animal shows its age, breed, colour, coat
 * and notes. A product can be entered by barcode or by an "R"-prefixed manufacturer reference;
 * ValidarProduto resolves it, then sets the product code, the return date and the quantity format.
 * The attendance type filters the product list. Several handlers are also called directly with
 * null arguments to refresh dependent fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Data.Objects.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Ralritor.Utilitarios;
using Ralritor.Cadastro.Produto;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using Popup = Titanium.Controles.Popup;
using TextBox = System.Windows.Controls.TextBox;

namespace Ralritor.Movimento.PedtVet.AtendimentoAnimal
{
    /// <summary>
    /// Interaction logic for AtendimentoAnimal.xaml
    /// </summary>

    public partial class GridDetalheAtendimentoAnimal : IDetalheGrid
    {
        /// <summary>
        /// Set only after InitializeComponent, so handlers that fire while the XAML loads see it
        /// null and return early through their View == null checks.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Entity context passed in by the owner; every lookup in this control queries it, and its
        /// attendance set is the DataContext.
        /// </summary>
        private RalritorEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_AtendimentoPetVetTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        public UIElement PrimeiroCampo
        {
            get { return dataAberturaTextBox; }
        }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        /// <summary>
        /// DataContext is assigned before InitializeComponent, so XAML bindings have their source
        /// when they are created.
        /// </summary>
        public GridDetalheAtendimentoAnimal(RalritorEntidades contexto)
        {
            Contexto = contexto;
            DataContext = Contexto.ralritor_animal_atendimento;
            ErrosValidacao = new List<string>();
            InitializeComponent();
            View = DetalheAtendimentoAnimal.View;
        }

        /// <summary>
        /// Restores the relationship from the current record's animal and hides the credit panel
        /// when the record has no sale code. It then rebuilds the employee and relationship lists
        /// and runs the two refresh handlers by hand.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_animal_atendimento;

            if (itemAtual != null)
            {
                var animalEncontrado = Contexto.ralritor_animal.FirstOrDefault(p => p.codi_animal == itemAtual.codi_animal);

                if (relacionamentoComboBox != null && animalEncontrado != null)
                {
                    relacionamentoComboBox.SelectedValue = animalEncontrado.codi_relacionamento;
                }

                // A null or zero codi_venda gives Hidden, which still reserves layout space,
                // unlike Collapsed.
                qtdeCreditoStackPanel.Visibility = GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_venda)
                                                        ? Visibility.Hidden
                                                        : Visibility.Visible;
            }

            var funcionariojahSelecionado = funcionarioComboBox.SelectedValue;
            // The current record's attendant is kept in the list even if inactive or not clinical,
            // so older records still show who attended; the previous selection is restored because
            // replacing ItemsSource clears it. With no current item, only active clinical
            // employees are listed.
            var codigoFuncionarioAtual = itemAtual?.codi_funcionario;
            funcionarioComboBox.ItemsSource = new FuncionariosItem(func => func.stat_funcionario == "A" && func.stat_atend_clinico
                                                              || func.codi_funcionario == codigoFuncionarioAtual, "", true).ListaItens;
            funcionarioComboBox.SelectedValue = funcionariojahSelecionado;

            // Contains matches any relationship type string that includes "C", not only the exact
            // value, and inactive relationships are excluded.
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "").ListaItens;

            // Both handlers ignore their arguments, so passing nulls just recomputes the phone
            // label, the animal list and the product list for the current selections.
            relacionamentoComboBox_SelectionChanged(null, null);
            tipoAtendimentoComboBox_LostFocus(null, null);
        }

        /// <summary>
        /// Seeds a new record from the login company and the filter screen's current type and
        /// animal, then selects that animal's relationship if one exists.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var item = (ralritor_animal_atendimento)View.AddNew();

            item.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            item.tipo_atendimento = SelecaoFiltroAtendimentoAnimal.TipoAtendimentoAtual;
            // Date and time are stored in separate fields; at 14:05:32.789 the time becomes
            // 14:05:32, the floor of 50732.789 seconds.
            item.data_atendimento = DateTime.Today;
            // The milliseconds are dropped from the time.
            item.hora_atendimento = TimeSpan.FromSeconds(Math.Floor(DateTime.Now.TimeOfDay.TotalSeconds));

            // Focus is deferred until the first field actually becomes visible, because focusing a
            // hidden element does nothing.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);

            // Each early return below leaves the relationship combo untouched: no animal code,
            // animal not found, or animal without a relationship.
            item.codi_animal = SelecaoFiltroAtendimentoAnimal.CodigoAnimalAtual;

            if (GerenciadorObjetos.EstaNuloOuZero(item.codi_animal)) return;
            // ReSharper disable once PossibleInvalidOperationException
            var animalEncontrado = Contexto.ralritor_animal.FirstOrDefault(p => p.codi_animal == (int)item.codi_animal);
            if (animalEncontrado == null) return;
            if (GerenciadorObjetos.EstaNuloOuZero(animalEncontrado.codi_relacionamento)) return;
            if (animalEncontrado != null)
                relacionamentoComboBox.SelectedValue = animalEncontrado.codi_relacionamento;
        }

        /// <summary>
        /// Returning false stops the save, shows a red alert with the user's name and focuses the
        /// offending field.
        /// </summary>
        public bool AntesDeGravar()
        {
            var item = View.CurrentItem as ralritor_animal_atendimento;

            // The comparisons are on nullable dates, so a null date makes the comparison false and
            // lets the record pass.
            if (item.data_atendimento > DateTime.Today)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data futura Recusada !",
                                     CorFundo.Vermelho);

                dataAberturaTextBox.Focus();
                return false;
            }

            // Same-day return is accepted; an attendance on the 10th with a return on the 9th is
            // refused.
            if (item.data_retorno < item.data_atendimento)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data do RETORNO deve ser Posterior ao Atendimento !",
                                     CorFundo.Vermelho);

                dataEntregaTextBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// This hook and the three below always return true and do nothing else.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public void AlteracaoEncerrada() { }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        /// <summary>
        /// Opens the relationship list restricted to 'C' as a modal popup, handing it the combo and
        /// the item type to use; the dialog result is not read.
        /// </summary>
        private void clientePesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaRel = new ListaRelacionamentos('C')
                {
                    ListaBaseTela =
                        {
                            AbertaComoPopup = true,
                            ComboBoxRetornoPesquisa = relacionamentoComboBox,
                            TipoComboBoxItem = typeof(RelacionamentosItem)
                        }
                };

            var popUp = new Popup(listaRel, Window.GetWindow(this)); var _result = popUp.ShowDialog();
        }

        /// <summary>
        /// A value that fails to parse leaves code 0, and when no relationship matches, the label
        /// and animal list keep their previous content.
        /// </summary>
        private void relacionamentoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (View == null || relacionamentoComboBox == null || relacionamentoComboBox.SelectedValue == null)
                return;

            var codigoRelacionamento = 0;
            int.TryParse(relacionamentoComboBox.SelectedValue.ToString(), out codigoRelacionamento);

            var relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == codigoRelacionamento);

            if (relacionamento == null)
                return;

            // Phones are joined with "/": only the mobile gives "m", and all three give "m/p/s",
            // each run through FormataTelefone.
            foneContatoLabel.Text = relacionamento.fone_celular.FormataTelefone();

            if (!string.IsNullOrEmpty(relacionamento.fone_primario))
                foneContatoLabel.Text += "/" + relacionamento.fone_primario.FormataTelefone();

            if (!string.IsNullOrEmpty(relacionamento.fone_secundario))
                foneContatoLabel.Text += "/" + relacionamento.fone_secundario.FormataTelefone();

            // Converted to int? so the filter compares against the nullable codi_relacionamento on
            // the animal.
            var codiRelacionamentoNullable = (int?)codigoRelacionamento;

            var animaisCliente = new AnimalPetVetItem(animal => animal.codi_relacionamento == codiRelacionamentoNullable, "").ListaItens;

            // The previous animal is re-selected after ItemsSource is replaced; if it is not among
            // this relationship's animals, nothing stays selected.
            var jaSelecionado = animalComboBox.SelectedValue;

            animalComboBox.ItemsSource = animaisCliente;
            animalComboBox.SelectedValue = jaSelecionado;
        }

        private void animalPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaAnimal = new Ralritor.Cadastro.PetVet.Animal.ListaAnimal(Contexto)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = animalComboBox,
                    TipoComboBoxItem = typeof(AnimalPetVetItem)
                }
            };

            var popUp = new Popup(listaAnimal, Window.GetWindow(this)); var _result = popUp.ShowDialog();
        }

        /// <summary>
        /// Fills the read-only animal details; nothing happens when no animal is selected or the
        /// code matches no animal.
        /// </summary>
        private void animalComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (View == null || animalComboBox == null || animalComboBox.SelectedValue == null)
                return;

            var codigoAnimal = 0;
            int.TryParse(animalComboBox.SelectedValue.ToString(), out codigoAnimal);

            var animalExistente = Contexto.ralritor_animal.FirstOrDefault(p => p.codi_animal == codigoAnimal);

            if (animalExistente == null) return;

            // A null or minimum birth date shows a fixed text instead of an elapsed-time string.
            idadeAnimal.Content = GerenciadorObjetos.EstaNullOuMinValue(animalExistente.data_nascimento)
                ? "Sem Data de Nascimento"
                : GerenciadorTempo.TempoDecorridoAnosMesesDias((DateTime)animalExistente.data_nascimento);

            labelRaca.Text = animalExistente.ralritor_animal_raca.nome_raca;

            // Colour and coat are looked up separately: both give "colour / coat", colour alone
            // leaves a trailing "colour / ", and coat alone gives just the coat.
            var descricaoCorPelagem = "";
            var corAnimal = Contexto.ralritor_animal_cor.FirstOrDefault(p => p.codi_animal_cor == animalExistente.codi_animal_cor);
            var pelagemAnimal = Contexto.ralritor_animal_pelagem.FirstOrDefault(p => p.codi_animal_pelagem == animalExistente.codi_animal_pelagem);

            if (corAnimal != null) descricaoCorPelagem += corAnimal.nome_cor + " / ";
            if (pelagemAnimal != null) descricaoCorPelagem += pelagemAnimal.nome_pelagem;

            labelCorPelagem.Text = descricaoCorPelagem;
            labelObsAnimal.Text = animalExistente.obse_animal;
        }

        /// <summary>
        /// Entering the product box clears both the typed code and the combo selection, so each
        /// entry starts empty.
        /// </summary>
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
        }

        /// <summary>
        /// Return with an empty box moves to the product combo. Otherwise the product is validated:
        /// on failure an alert is shown and the box cleared, on success the quantity box gets
        /// focus. Up arrow goes back to the animal combo. Handled keeps these keys from reaching
        /// the text box.
        /// </summary>
        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;

                if (String.IsNullOrEmpty(produtoTextBox.Text))
                {
                    produtoComboBox.Focus();
                }
                else
                {
                    if (!ValidarProduto())
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " + "Produto não " +
                                             " localizado ou Inativo.", CorFundo.Vermelho);

                        produtoTextBox.Text = "";
                        return;
                    }

                    qtdeUsadoTextBox.Focus();
                }
            }

            if (e.Key == Key.Up)
            {
                e.Handled = true;
                animalComboBox.Focus();
            }
        }

        /// <summary>
        /// Returns false without touching the record when the text is empty or no product matches.
        /// On success it writes the return date and product code to the current attendance.
        /// </summary>
        private bool ValidarProduto()
        {
            if (String.IsNullOrEmpty(produtoTextBox.Text)) return false;
            ralritor_produto item = null;

            Double codiBarrasSemZero;
            double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);

            // ReSharper disable once TryCastAlwaysSucceeds
            var atendimentoItem = View.CurrentItem as ralritor_animal_atendimento;

            // Text starting with "R", or that does not parse as a number, is treated as a
            // manufacturer reference: "R ABC1" searches "ABC1", and "ABC1" searches itself.
            if (produtoTextBox.Text.StartsWith("R") || codiBarrasSemZero == 0)
            {
                var refBusca = produtoTextBox.Text.StartsWith("R")
                                   ? produtoTextBox.Text.Substring(1).Trim()
                                   : produtoTextBox.Text.Trim();

                item = Contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == refBusca
                                                                  &&
                                                                  (!Login.SeparaProdutoPorEmpresa ||
                                                                   p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));

                if (item == null) return false;

                // The found product's barcode replaces the text and is parsed again, so both input
                // forms continue through the same barcode lookup.
                produtoTextBox.Text = item.codi_barras.ToString();
                double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);
            }

            // Printing the parsed number drops leading zeros ("0007891" becomes "7891"); zero or
            // negative values clear the box.
            produtoTextBox.Text = codiBarrasSemZero < 1 ? "" : codiBarrasSemZero.ToString(CultureInfo.InvariantCulture);
            // Truncation to 13 characters changes only the displayed text; the lookup below still
            // uses the full parsed number.
            if (produtoTextBox.Text.Length > 13)
                produtoTextBox.Text = codiBarrasSemZero.ToString(CultureInfo.InvariantCulture).Substring(0, 13);

            var textoBarrasExibir = produtoTextBox.Text.Trim();

            // When SeparaProdutoPorEmpresa is set, only products of the logged-in company match.
            item = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codiBarrasSemZero
                                                              &&
                                                              (!Login.SeparaProdutoPorEmpresa ||
                                                               p.codi_empresa == Login.EmpresaRegistrada.codi_empresa));

            if (item == null)
            {
                return false;
            }

            // The return date is always recomputed from the product, overwriting any typed value:
            // attendance on the 10th with 15 days gives the 25th.
            atendimentoItem.data_retorno = atendimentoItem.data_atendimento.Value.AddDays(item.dias_para_retorno_petvet);
            atendimentoItem.codi_produto = item.codi_produto;

            // The binding is rebuilt for each validated product. For a quantity of 2.25, n0 shows
            // a whole number and n3 shows three decimals, depending on the product's
            // fractional-unit flag.
            var bindingQteProdutoUsado = new Binding("qtde_produto_usado")
            {
                NotifyOnSourceUpdated = true,
                StringFormat = !item.stat_unidade_fracionavel.EhVerdadeiro()
                                    ? "{0:n0}"
                                    : "{0:n3}"
            };

            qtdeUsadoTextBox.SetBinding(TextBox.TextProperty, bindingQteProdutoUsado);

            produtoComboBox.Text = item.nome_produto;
            atendimentoItem.codi_produto = item.codi_produto;
            return true;
        }

        /// <summary>
        /// The static product-type setting is assigned before the list is built and stays set for
        /// later ListaProduto uses.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            ListaProduto.TipoProdutoMercadoria = "*";

            var ProdutoLista = new ListaProduto(Contexto, "")
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof(ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Alterar, null, false, false)
                }
            };

            var popUp = new Popup(ProdutoLista, Window.GetWindow(this)); var _result = popUp.ShowDialog();

            // Rebuilds the product list for the current attendance type and keeps the chosen
            // product selected when it is in the list.
            tipoAtendimentoComboBox_LostFocus(null, null);
        }

        /// <summary>
        /// Does nothing until a product is selected. Each type code picks one product flag, and the
        /// product type must occur within "PESCU"; an unlisted code leaves the list unchanged.
        /// </summary>
        private void tipoAtendimentoComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox == null || produtoComboBox.SelectedValue == null) return;

            var opcaoSelecionada = tipoAtendimentoComboBox.SelectedValue.ToString();
            var jaSelecionado = produtoComboBox.SelectedValue;

            if (opcaoSelecionada == "B")
                produtoComboBox.ItemsSource = new ProdutoItem(p => p.stat_banho_petvet && "PESCU".Contains(p.tipo_produto), "", false, false).ListaItens;
            else if (opcaoSelecionada == "O")
                produtoComboBox.ItemsSource = new ProdutoItem(p => p.stat_tosa_petvet && "PESCU".Contains(p.tipo_produto), "", false, false).ListaItens;
            else if (opcaoSelecionada == "C")
                produtoComboBox.ItemsSource = new ProdutoItem(p => p.stat_clinico_petvet && "PESCU".Contains(p.tipo_produto), "", false, false).ListaItens;
            else if (opcaoSelecionada == "V")
                produtoComboBox.ItemsSource = new ProdutoItem(p => p.stat_vacina_petvet && "PESCU".Contains(p.tipo_produto), "", false, false).ListaItens;
            else if (opcaoSelecionada == "F")
                produtoComboBox.ItemsSource = new ProdutoItem(p => p.stat_vermifugo_petvet && "PESCU".Contains(p.tipo_produto), "", false, false).ListaItens;

            // If the previous product is not in the new list, the combo ends with no selection.
            produtoComboBox.SelectedValue = jaSelecionado;
        }

        /// <summary>
        /// Runs ValidarProduto again, which reads produtoTextBox rather than the combo; with that
        /// box empty it returns false and changes nothing.
        /// </summary>
        private void produtoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            ValidarProduto();
        }
    }
}
