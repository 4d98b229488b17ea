/*
 * Shows and edits a veterinary clinical record and records clinical visits. The user picks a
 * client, then one of that client's animals, whose details and free-text clinical record fill the
 * labels and text box. The same area can switch into a visit form that edits the current item of a
 * collection view and looks up the product used. Selecting an animal sets AnimalAtual, which every
 * action button checks before it acts. Saving the record or a visit calls SaveChanges on the
 * entity context passed to the constructor. Simulated keystrokes move focus and close edit modes.
 */
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Ralritor.Cadastro.PetVet.Animal;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.PedtVet.FichaClinicaAnimal
{
    public partial class GridDetalheFichaClinicaAnimal : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_FichaClinicaPetVetTL; } }
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// All lookups and both SaveChanges calls use this context, so saving the clinical record
        /// also saves any other pending change the context tracks.
        /// </summary>
        private readonly RalritorEntidades Contexto;
        BindingListCollectionView View;
        /// <summary>
        /// Set by both combo handlers and the animal search; when it is null or has no name, each
        /// action button only moves focus to the animal combo.
        /// </summary>
        public ralritor_animal AnimalAtual;

        public UIElement PrimeiroCampo
        {
            get { return relacionamentoComboBox; }
        }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public GridDetalheFichaClinicaAnimal(RalritorEntidades contexto)
        {
            Contexto = contexto;
            // The atendimento entity set is the binding source for the XAML fields built by
            // InitializeComponent.
            DataContext = Contexto.ralritor_animal_atendimento;
            ErrosValidacao = new List<string>();
            InitializeComponent();
            View = DetalheFichaClinicaAnimal.View;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Hides the host's generic save button, found by walking up the visual tree; saving
            // goes through this control's own record and visit buttons.
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Collapsed;
            // The clinical record stays read-only until editarButton_Click unlocks it.
            fichaClinicaTextBox.defineEditavel(false);

            // Lists active relationships whose type contains "C" and whose reduced code exceeds
            // 10, with a "NÃO INFORMADO ---" entry; animalComboBox_GotFocus treats index 0 as no
            // client chosen.
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.nume_codigo_reduzido > 10 && p.stat_ativo, "NÃO INFORMADO ---").ListaItens;

            // The check runs without prompting for an administrator and without a warning; users
            // lacking Alterar permission lose all four record and visit buttons.
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_FichaClinicaPetVetTL, TipoPermissao.Alterar, null, solicitaAdministrador: false, exibeAviso: false))
            {
                incluirNaFichaClinicaButton.Visibility = editarFichaClinicaButton.Visibility = gravarFichaClinicaButton.Visibility = gerarAtendimentoAnimalButton.Visibility = Visibility.Collapsed;
                return;
            }
        }

        public void InicializaNovo(Object itemPrevio)
        {
            // Adds a new visit row that becomes the view's current item, which
            // gerarAtendimentoAnimalButton_Click later fills.
            View.AddNew();

            // The client combo takes focus whenever its visibility changes; a simulated Tab
            // keystroke follows.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();

            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        public bool AntesDeGravar()
        {
            // Returns false unconditionally; the host's save button is hidden in
            // UserControl_Loaded and visits are saved by gravarAtendimentoButton_Click.
            return false;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
            // Hides the host's Alterar button, then a simulated Escape keystroke follows.
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Collapsed;

            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        #region FichaClinica

        private void clientePesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The search popup writes the chosen client back into relacionamentoComboBox and opens
            // as a modal dialog.
            var pesquisaCadastro = new ListaRelacionamentos('C') { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = relacionamentoComboBox, TipoComboBoxItem = typeof(RelacionamentosItem) } };
            new Popup(pesquisaCadastro, Window.GetWindow(this)).ShowDialog();
        }

        private void relacionamentoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (View != null && relacionamentoComboBox != null && relacionamentoComboBox.SelectedValue != null)
            {
                // A blank animal has no name, so the buttons' name checks refuse to act until an
                // animal is selected again.
                AnimalAtual = new ralritor_animal();

                int codigoRelacionamento = 0;
                // A value that does not parse leaves the code at 0, and the handler returns early
                // when no relationship matches.
                int.TryParse(relacionamentoComboBox.SelectedValue.ToString(), out codigoRelacionamento);

                var relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == codigoRelacionamento);

                if (relacionamento == null) return;

                // The mobile number always comes first; other numbers are appended with "/", so
                // mobile, primary and secondary read as three formatted numbers separated by
                // slashes.
                foneContatoLabel.Text = TrataString.FormataTelefone(relacionamento.fone_celular);
                if (!string.IsNullOrEmpty(relacionamento.fone_primario))
                    foneContatoLabel.Text += "/" + TrataString.FormataTelefone(relacionamento.fone_primario);
                if (!string.IsNullOrEmpty(relacionamento.fone_secundario))
                    foneContatoLabel.Text += "/" + TrataString.FormataTelefone(relacionamento.fone_secundario);

                // Refills the animal combo with this client's animals only.
                var listaNovaItensAnimais = new AnimalPetVetItem(p => p.codi_relacionamento == codigoRelacionamento, "").ListaItens;
                var itemComboAntes = animalComboBox.SelectedValue;
                animalComboBox.ItemsSource = listaNovaItensAnimais;
                // Restores the previous animal when the new client owns it; otherwise the index is
                // -1 and the first animal is chosen, which loads it through
                // animalComboBox_SelectionChanged.
                animalComboBox.SelectedValue = itemComboAntes;
                if (animalComboBox.SelectedIndex < 0) animalComboBox.SelectedIndex = 0;
            }
        }

        private void animalPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var pesquisaCadastro = new ListaAnimal(Contexto) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = animalComboBox, TipoComboBoxItem = typeof(AnimalPetVetItem) } };
            // The popup writes the chosen animal into animalComboBox; the rest syncs the client
            // combo to that animal's owner.
            new Popup(pesquisaCadastro, Window.GetWindow(this)).ShowDialog();

            if (animalComboBox.SelectedValue == null) return;

            int codigoAnimal = 0;
            int.TryParse(animalComboBox.SelectedValue.ToString(), out codigoAnimal);

            AnimalAtual = Contexto.ralritor_animal.FirstOrDefault(p => p.codi_animal == codigoAnimal);
            if (AnimalAtual == null) return;
            relacionamentoComboBox.SelectedValue = AnimalAtual.geral_relacionamento.codi_relacionamento;
            // Called directly so phones and the animal list refresh; because it restores the prior
            // animal selection, the animal picked in the popup stays selected.
            relacionamentoComboBox_SelectionChanged(null, null);
        }

        private void animalComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (View != null && animalComboBox != null && animalComboBox.SelectedValue != null)
            {
                int codigoAnimal = 0;
                int.TryParse(animalComboBox.SelectedValue.ToString(), out codigoAnimal);

                AnimalAtual = Contexto.ralritor_animal.FirstOrDefault(p => p.codi_animal == codigoAnimal);

                if (AnimalAtual == null || string.IsNullOrEmpty(AnimalAtual.nome_animal)) return;

                // When the birth date is missing, today's date is used, so the age shown is zero.
                idadeAnimal.Content = GerenciadorTempo.TempoDecorridoAnosMesesDias(AnimalAtual.data_nascimento ?? DateTime.Today);
                labelRaca.Text = AnimalAtual.ralritor_animal_raca == null ? "" : AnimalAtual.ralritor_animal_raca.nome_raca;

                var corPelagem = "";

                // Colour and coat are read by code from their own tables; each may be missing.
                var cor = Contexto.ralritor_animal_cor.FirstOrDefault(p => p.codi_animal_cor == AnimalAtual.codi_animal_cor);
                var pelagem = Contexto.ralritor_animal_pelagem.FirstOrDefault(p => p.codi_animal_pelagem == AnimalAtual.codi_animal_pelagem);
                if (cor != null) corPelagem += cor.nome_cor + " / ";
                // With colour "Preto" and coat "Curto" the label reads "Preto / Curto"; with only
                // a colour it reads "Preto / ", and with only a coat it reads "Curto".
                if (pelagem != null) corPelagem += pelagem.nome_pelagem;

                labelCorPelagem.Text = corPelagem;
                labelObsAnimal.Text = AnimalAtual.obse_animal;
                fichaClinicaTextBox.Text = AnimalAtual.ficha_clinica;

                // Changing the animal always leaves edit mode, hiding the save button and locking
                // the text again.
                gravarFichaClinicaButton.Visibility = Visibility.Collapsed;
                fichaClinicaTextBox.defineEditavel(false);
            }
        }

        #endregion

        #region Atendimento
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Each entry starts empty, clearing both the typed code and the combo choice.
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
        }

        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter with empty text opens the product combo; an unknown product shows a red alert
            // and clears the text; a valid one moves focus to quantity. Up goes back to the animal
            // combo.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                if (string.IsNullOrEmpty(produtoTextBox.Text))
                    produtoComboBox.Focus();
                else if (!ValidarProduto())
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Produto não  localizado ou Inativo.", CorFundo.Vermelha);
                    produtoTextBox.Text = "";
                }
                else qtdeUsadoTextBox.Focus();
            }
            else if (e.Key == Key.Up)
            {
                e.Handled = true;
                animalComboBox.Focus();
            }
        }

        /// <summary>
        /// Resolves the typed text to a product, fills the current visit with it and returns
        /// whether a product was found.
        /// </summary>
        private bool ValidarProduto()
        {
            if (string.IsNullOrEmpty(produtoTextBox.Text))
                return false;

            ralritor_produto produto = null;
            double codiBarrasSemZero;
            double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);
            var atendimento = View.CurrentItem as ralritor_animal_atendimento;

            // Text starting with "R", or any text that does not parse to a non-zero number, is a
            // manufacturer reference; "R123" searches reference "123". A match is replaced by its
            // barcode and parsed again.
            if (produtoTextBox.Text.StartsWith("R") || codiBarrasSemZero == 0)
            {
                string refBusca = produtoTextBox.Text.StartsWith("R") ? produtoTextBox.Text.Substring(1).Trim() : produtoTextBox.Text.Trim();
                produto = Contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == refBusca);
                if (produto == null)
                    return false;
                produtoTextBox.Text = produto.codi_barras.ToString();
                double.TryParse(produtoTextBox.Text, out codiBarrasSemZero);
            }

            // Rewrites the text as the parsed number, dropping leading zeros, so "00789" becomes
            // "789".
            produtoTextBox.Text = codiBarrasSemZero < 1 ? "" : codiBarrasSemZero.ToString(CultureInfo.InvariantCulture);

            // Only the shown text is cut to 13 characters; the lookup below uses the parsed
            // number.
            if (produtoTextBox.Text.Length > 13)
                produtoTextBox.Text = codiBarrasSemZero.ToString(CultureInfo.InvariantCulture).Substring(0, 13);

            produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codiBarrasSemZero);

            if (produto == null)
            {
                return false;
            }
            // Needs a current visit with its date set, as gerarAtendimentoAnimalButton_Click does;
            // a visit on day 10 with a product returning in 15 days gets a return date of day 25.
            atendimento.data_retorno = atendimento.data_atendimento.Value.AddDays(produto.dias_para_retorno_petvet);
            atendimento.codi_produto = produto.codi_produto;

            // The quantity binding is rebuilt for each product: fractional-unit products show
            // three decimals, such as 1.500, and others show whole numbers.
            var qtdeBinding = new Binding("qtde_produto_usado") { NotifyOnSourceUpdated = true, StringFormat = TrataBooleano.EhVerdadeiro(produto.stat_unidade_fracionavel) ? "{0:n3}" : "{0:n0}" };
            qtdeUsadoTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, qtdeBinding);
            produtoComboBox.Text = produto.nome_produto;
            atendimento.codi_produto = produto.codi_produto;

            return true;
        }

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // The product-type filter is set on ListaProduto itself before the popup is built.
            ListaProduto.TipoProdutoMercadoria = "*";
            // The popup's view button is hidden from users without view permission on products.
            var pesquisaCadastro = new ListaProduto(Contexto, ""){ ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = produtoComboBox, TipoComboBoxItem = typeof(ProdutoItem), OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar, null, false, false) } };
            new Popup(pesquisaCadastro, Window.GetWindow(this)).ShowDialog();
        }

        private void produtoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Repeats the text-based lookup; with empty product text it returns false and changes
            // nothing.
            ValidarProduto();
        }

        private void animalComboBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (relacionamentoComboBox.SelectedIndex == 0)
                animalComboBox.ItemsSource = new AnimalPetVetItem().ListaItens;
        }

        #endregion

        private void gravarFichaClinicaButton_Click(object sender, RoutedEventArgs e)
        {
            if (AnimalAtual == null || string.IsNullOrEmpty(AnimalAtual.nome_animal))
            {
                animalComboBox.Focus();
                return;
            }

            // Copies the text into the animal entity and saves through the shared context.
            AnimalAtual.ficha_clinica = fichaClinicaTextBox.Text;
            Contexto.SaveChanges();

            // Cleared by fichaClinicaTextBox_TextChanged on the next edit.
            statusDaEdicaoLabel.Content = "Ok. Ficha Clínica gravada com sucesso";
        }

        private void editarButton_Click(object sender, RoutedEventArgs e)
        {
            if (AnimalAtual == null || string.IsNullOrEmpty(AnimalAtual.nome_animal))
            {
                animalComboBox.Focus();
                return;
            }

            gravarFichaClinicaButton.Visibility = Visibility.Visible;
            fichaClinicaTextBox.defineEditavel(true);

            // The simulated Ctrl and two Page Down keystrokes happen before the text box receives
            // focus.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.ControlKey);
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Next);
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Next);
            fichaClinicaTextBox.Focus();
        }

        private void fichaClinicaTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any text change, including one made by code, clears the saved message.
            statusDaEdicaoLabel.Content = "";
        }

        private void incluirButton_Click(object sender, RoutedEventArgs e)
        {
            // AnimalAtual is checked for null here, like the other buttons.
            if (animalComboBox.SelectedValue == null || AnimalAtual == null || string.IsNullOrEmpty(AnimalAtual.nome_animal))
            {
                animalComboBox.Focus();
                return;
            }

            var indexCaractereDeterminado = fichaClinicaTextBox.Text.LastIndexOf("\n\n");

            if (fichaClinicaTextBox.Text.Length > 0 && indexCaractereDeterminado != fichaClinicaTextBox.Text.Length - 1)
                fichaClinicaTextBox.Text += "\n\n";

            // Appends a header line with date, time and user name. It is saved only when the user
            // saves the record afterwards.
            fichaClinicaTextBox.Text = fichaClinicaTextBox.Text + "------------------->" + DateTime.Today.ToShortDateString() + " às " + DateTime.Now.ToShortTimeString() +" - "+ UsuarioRegistrado.nome_usuario + "<-------------------\n";

            // Enters edit mode so the user types below the new header.
            editarButton_Click(null, null);
        }

        private void gerarAtendimentoAnimalButton_Click(object sender, RoutedEventArgs e)
        {
            if (AnimalAtual == null || string.IsNullOrEmpty(AnimalAtual.nome_animal))
            {
                animalComboBox.Focus();
                return;
            }

            // The button's title holds the mode: "Atendimento" opens the visit form and any other
            // title returns to the record.
            if (gerarAtendimentoAnimalButton.Titulo == "Atendimento")
            {
                fichaClinicaTextBox.Visibility = gravarFichaClinicaButton.Visibility = incluirNaFichaClinicaButton.Visibility = editarFichaClinicaButton.Visibility = Visibility.Collapsed;
                atendimentoClinicoStackPanel.Visibility = gravarAtendimentoClinicoButton.Visibility = Visibility.Visible;
                gerarAtendimentoAnimalButton.Titulo = "Exibir Ficha Clínica";

                var itemComboAntesProduto = produtoComboBox.SelectedValue;
                // Offers only clinical products whose type text occurs within "PESCU", so each
                // single letter P, E, S, C or U matches. The previous choice is then restored when
                // it is still listed.
                produtoComboBox.ItemsSource = new ProdutoItem(p => p.stat_clinico_petvet && "PESCU".Contains(p.tipo_produto), "", false, false).ListaItens;
                produtoComboBox.SelectedValue = itemComboAntesProduto;

                // Needs a pending visit as the current item, added by InicializaNovo or by the
                // previous visit save.
                var atendimento = View.CurrentItem as ralritor_animal_atendimento;

                atendimento.codi_animal = AnimalAtual.codi_animal;
                atendimento.codi_empresa = EmpresaRegistrada.codi_empresa;
                atendimento.tipo_atendimento = "C";
                atendimento.codi_funcionario = UsuarioRegistrado.codi_usuario;
                atendimento.data_atendimento = DateTime.Today;
                // Only hours, minutes and seconds are kept, without fractions of a second.
                atendimento.hora_atendimento = TimeSpan.FromSeconds(Math.Floor(DateTime.Now.TimeOfDay.TotalSeconds));
                // Quantity defaults to 1 until the user changes it.
                atendimento.qtde_produto_usado = 1;

                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                funcionarioComboBox.Focus();
            }
            else
            {
                fichaClinicaTextBox.Visibility = gravarFichaClinicaButton.Visibility = incluirNaFichaClinicaButton.Visibility = editarFichaClinicaButton.Visibility = Visibility.Visible;
                // The visit item keeps its values when the user returns to the record.
                atendimentoClinicoStackPanel.Visibility = gravarAtendimentoClinicoButton.Visibility = Visibility.Collapsed;
                gerarAtendimentoAnimalButton.Titulo = "Atendimento";
            }
        }

        private void gravarAtendimentoButton_Click(object sender, RoutedEventArgs e)
        {
            if (AnimalAtual == null || string.IsNullOrEmpty(AnimalAtual.nome_animal))
            {
                animalComboBox.Focus();
                return;
            }

            // Commits the pending visit, saves, then adds a fresh item for the next visit.
            View.CommitNew();
            Contexto.SaveChanges();
            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Blz. Atendimento gravado com sucesso!", CorFundo.Verde);
            View.AddNew();

            // The title is now "Exibir Ficha Clínica", so this call switches back to the clinical
            // record view.
            gerarAtendimentoAnimalButton_Click(null, null);
        }

        private void fichaClinicaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Moving focus to the save button skips the prompt so its click can save directly.
            if (AnimalAtual == null || string.IsNullOrEmpty(AnimalAtual.nome_animal) || e.NewFocus == gravarFichaClinicaButton) return;

            // Line breaks are ignored in the comparison, so "a\nb" and "ab" count as equal. An
            // animal with no stored record never triggers the prompt.
            if (AnimalAtual.ficha_clinica != null && AnimalAtual.ficha_clinica.Replace("\n", "") != fichaClinicaTextBox.Text.Replace("\n", ""))
            {
                // Answering Sim saves the text; any other answer restores the stored record.
                if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", Deseja gravar as alterações feitas na Ficha Clínica ?", CorFundo.Padrao) == Titanium.Controles.BotaoSelecao.Sim)
                    gravarFichaClinicaButton_Click(null, null);
                else
                    fichaClinicaTextBox.Text = AnimalAtual.ficha_clinica;
            }
        }

    }
}
