/*
 * Supplies the fields and save rule of the animal detail form through IDetalheGrid, working on the
 * current item of the view that DetalheAnimal assigns before creating this grid. It translates
 * one-letter codes for sex, sterilisation and life status to and from radio buttons. New records
 * get default codes, and a save is refused when the same owner already has an animal with that
 * name. Lookup buttons open list popups tied to a combo box. The race list is kept filtered by the
 * chosen species, and an age label is derived from the birth date.
 */
using Ralritor.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.PetVet.Animal
{
    public partial class GridDetalheAnimal : IDetalheGrid
    {
        /// <summary>
        /// Per-instance copy of DetalheAnimal.View, so each grid keeps the view set by its own
        /// constructor.
        /// </summary>
        private BindingListCollectionView View;
        private readonly RalritorEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_PetEVetTL; } }

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual { get { return View; } }

        public Panel ContainerCampos { get { return camposGrid; } }

        public UIElement PrimeiroCampo { get { return nomeAnimalTextBox; } }

        public GridDetalheAnimal(RalritorEntidades contexto)
        {
            Contexto = contexto;

            InitializeComponent();

            ErrosValidacao = new List<string>();


            // View stays null until this line, so any radio or birth-date handler raised during
            // InitializeComponent returns early.
            View = DetalheAnimal.View;

            var itemAtual = View.CurrentItem as ralritor_animal;

            // Only active relationships whose type contains "C" are offered as owners.
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, String.Empty).ListaItens;

            // With no current item the radio buttons and age are left unset.
            if (itemAtual == null)
                return;

            // Setting IsChecked raises radioButton_Checked, which writes the same code back and
            // adjusts the dependent controls; for example, sex "F" hides the vasectomy option. A
            // code matching no case leaves the whole group unchecked.
            if (itemAtual.sexo_animal == "M")
                sexoMasRadioButton.IsChecked = true;
            else if (itemAtual.sexo_animal == "F")
                sexoFemRadioButton.IsChecked = true;
            else if (itemAtual.sexo_animal == "I")
                sexoIndRadioButton.IsChecked = true;

            if (itemAtual.stat_esterilizacao == "F")
                fertilRadioButton.IsChecked = true;
            else if (itemAtual.stat_esterilizacao == "C")
                castradoRadioButton.IsChecked = true;
            else if (itemAtual.stat_esterilizacao == "V")
                vasectomizadoRadioButton.IsChecked = true;

            // Checking a status button also colours the status label through radioButton_Checked:
            // green for alive and red for death.
            if (itemAtual.stat_vivo_obito == "V")
                vivoRadioButton.IsChecked = true;
            else if (itemAtual.stat_vivo_obito == "O")
                obitoRadioButton.IsChecked = true;

            // Called with null arguments only to fill the age label for the loaded item.
            dataNascimentoTextBox_SourceUpdated(null, null);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew puts the record in the view and makes it current, so the handlers reading
            // View.CurrentItem act on it.
            var novo = (ralritor_animal)View.AddNew();
            novo.data_cadastro = DateTime.Today;
            novo.sexo_animal = "M";
            novo.stat_esterilizacao = "F";
            novo.stat_vivo_obito = "V";

            // The handler stays attached, so the name box is asked for focus on every later
            // visibility change as well.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_animal;

            // A duplicate is a record with a different codi_animal but the same name and owner
            // code. For example, a second "Rex" for owner 12 is rejected, while "Rex" for owner 13
            // is accepted. Returning false reports the record as not fit to save.
            if (Contexto.ralritor_animal.Any(p => p.nome_animal == itemAtual.nome_animal && p.codi_relacionamento == itemAtual.codi_relacionamento && p.codi_animal != itemAtual.codi_animal))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", este Animal deste Proprietário já está cadastrado.", CorFundo.Vermelha);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This and the remaining hooks add no behaviour and always let the operation proceed.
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

        private void clienteButton_Click(object sender, RoutedEventArgs e)
        {
            // Each lookup popup is told which combo box and item type to fill, and ShowDialog
            // blocks until the popup closes.
            var pesquisaVeiculo = new ListaRelacionamentos('C');
            pesquisaVeiculo.ListaBaseTela.AbertaComoPopup = true;
            pesquisaVeiculo.ListaBaseTela.ComboBoxRetornoPesquisa = clienteComboBox;
            pesquisaVeiculo.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);

            var popupPesquisa = new Popup(pesquisaVeiculo, Window.GetWindow(this));
            popupPesquisa.ShowDialog();
        }

        private void especieAnimalButton_Click(object sender, RoutedEventArgs e)
        {
            var pesquisaCotas = new EspecieAnimal.ListaEspecieAnimal(Contexto);
            pesquisaCotas.ListaBaseTela.AbertaComoPopup = true;
            pesquisaCotas.ListaBaseTela.ComboBoxRetornoPesquisa = especieAnimalComboBox;
            pesquisaCotas.ListaBaseTela.TipoComboBoxItem = typeof(EspecieAnimalPetVetItem);

            var popupPesquisa = new Popup(pesquisaCotas, Window.GetWindow(this));
            popupPesquisa.ShowDialog();
        }

        private void racaAnimalButton_Click(object sender, RoutedEventArgs e)
        {
            var pesquisaCotas = new RacaAnimal.ListaRacaAnimal(Contexto);
            pesquisaCotas.ListaBaseTela.AbertaComoPopup = true;
            pesquisaCotas.ListaBaseTela.ComboBoxRetornoPesquisa = racaAnimalComboBox;
            pesquisaCotas.ListaBaseTela.TipoComboBoxItem = typeof(RacaAnimalPetVetItem);

            var popupPesquisa = new Popup(pesquisaCotas, Window.GetWindow(this));
            popupPesquisa.ShowDialog();

            // Once the race popup closes, the race list is rebuilt for the current species while
            // keeping the selection.
            especieAnimalComboBox_SourceUpdated(null, null);
        }

        private void pelagemAnimalButton_Click(object sender, RoutedEventArgs e)
        {
            var pesquisaCotas = new PelagemAnimal.ListaPelagemAnimal(Contexto);
            pesquisaCotas.ListaBaseTela.AbertaComoPopup = true;
            pesquisaCotas.ListaBaseTela.ComboBoxRetornoPesquisa = pelagemAnimalComboBox;
            pesquisaCotas.ListaBaseTela.TipoComboBoxItem = typeof(PelagemAnimalPetVetItem);

            var popupPesquisa = new Popup(pesquisaCotas, Window.GetWindow(this));
            popupPesquisa.ShowDialog();
        }

        private void corPelagemAnimalButton_Click(object sender, RoutedEventArgs e)
        {
            var pesquisaCotas = new CorPelagem.ListaCorPelagem(Contexto);
            pesquisaCotas.ListaBaseTela.AbertaComoPopup = true;
            pesquisaCotas.ListaBaseTela.ComboBoxRetornoPesquisa = corPelagemAnimalComboBox;
            pesquisaCotas.ListaBaseTela.TipoComboBoxItem = typeof(CorPelagemAnimalPetVetItem);

            var popupPesquisa = new Popup(pesquisaCotas, Window.GetWindow(this));
            popupPesquisa.ShowDialog();
        }

        private void especieAnimalComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var item = View.CurrentItem as ralritor_animal;

            if (item == null)
                return;

            // Only races belonging to the current item's species are listed.
            var novoItemSource = new RacaAnimalPetVetItem(p => p.codi_animal_especie == item.codi_animal_especie, string.Empty).ListaItens;

            // The selection is saved before ItemsSource is replaced and restored afterwards. The
            // chosen race stays selected if it is in the new list; otherwise nothing is selected.
            var itemSelecionadoAntes = racaAnimalComboBox.SelectedValue;

            racaAnimalComboBox.ItemsSource = novoItemSource;

            racaAnimalComboBox.SelectedValue = itemSelecionadoAntes;
        }

        private void radioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Ignores Checked events raised before the constructor copies View.
            if (View == null)
                return;

            var itemAtual = View.CurrentItem as ralritor_animal;

            if (sender == fertilRadioButton)
                itemAtual.stat_esterilizacao = "F";
            else if (sender == castradoRadioButton)
                itemAtual.stat_esterilizacao = "C";
            else if (sender == vasectomizadoRadioButton)
                itemAtual.stat_esterilizacao = "V";
            else if (sender == vivoRadioButton)
            {
                itemAtual.stat_vivo_obito = "V";
                statsusLabel.Foreground = System.Windows.Media.Brushes.ForestGreen;
            }
            else if (sender == obitoRadioButton)
            {
                itemAtual.stat_vivo_obito = "O";
                statsusLabel.Foreground = System.Windows.Media.Brushes.Red;
            }
            else if (sender == sexoMasRadioButton)
            {
                itemAtual.sexo_animal = "M";
                vasectomizadoRadioButton.Visibility = Visibility.Visible;
            }
            else
            {
                // Any sender not matched above is treated as a sex button: female gives "F" and
                // anything else gives "I". The vasectomy option is offered only for males.
                itemAtual.sexo_animal = sender == sexoFemRadioButton ? "F" : "I";
                vasectomizadoRadioButton.Visibility = Visibility.Hidden;
            }
        }

        private void dataNascimentoTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (View == null)
                return;

            var itemAtual = View.CurrentItem as ralritor_animal;

            // No age is shown for a missing or minimum date, and the label keeps its previous
            // content.
            if (itemAtual.data_nascimento.EstaNullOuMinValue())
                return;

            idadeAnimal.Content = GerenciadorTempo.TempoDecorridoAnosMesesDias(itemAtual.data_nascimento.Value);
        }
    }
}
