/*
 * A single row in the initial-stock-by-grade screen that holds one grade combination and a
 * quantity for the current product. The state of Grade.codi_produto decides the row's mode. When
 * it is null the row is new: the combobox and quantity are editable, and save and cancel are
 * shown. When it is set the row is read-only and can only be deleted. GravarGrade validates the
 * input, takes the product from the enclosing SelecaoGradeEstoqueInicial, rejects duplicates,
 * saves through the context passed in, then raises GradeGravada. Delete removes the database row
 * and raises GradeExcluida. Quantity edits keep the parent's totals up to date.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Ralritor.Cadastro.Grades.CombinacaoDeGrades;
using Ralritor.Utilitarios;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Produto
{
    public partial class SelecaoGradeEstoqueInicialItem
    {
        public ralritor_estoque_inicial_grade_produto Grade;

        /// <summary>
        /// The context is passed in by the caller. SaveChanges here commits any other pending
        /// changes tracked by that same context.
        /// </summary>
        private RalritorEntidades Contexto;

        public event EventHandler GradeExcluida;

        public event EventHandler GradeGravada;

        private void combinacaoGradeButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the combination list as a modal popup. The chosen combination is returned into
            // combinacaoGradeComboBox as a CombinacaoGradeItem.
            var listaCombinacoes = new ListaCombinacaoDeGrades();
            listaCombinacoes.ListaBaseTela.AbertaComoPopup = true;
            listaCombinacoes.ListaBaseTela.ComboBoxRetornoPesquisa = combinacaoGradeComboBox;
            listaCombinacoes.ListaBaseTela.TipoComboBoxItem = typeof(CombinacaoGradeItem);

            new Popup(listaCombinacoes, Window.GetWindow(this)).ShowDialog();
        }

        public SelecaoGradeEstoqueInicialItem(ralritor_estoque_inicial_grade_produto grade, RalritorEntidades contexto,
            bool aceitaQuantidadeFracionada)
        {
            Grade = grade;
            Contexto = contexto;
            InitializeComponent();

            // For a new row this selection is replaced further down by selecting the first item.
            combinacaoGradeComboBox.SelectedValue = grade.codi_combinacao_grade;
            decimal quantidadeInicial = 0;
            // Only a positive stored quantity is carried over, so zero or a negative value shows
            // as 0.
            if (Grade.qtde_estoque_inicial > 0)
                decimal.TryParse(Grade.qtde_estoque_inicial.ToString(), out quantidadeInicial);

            // With fractional quantities allowed, a value such as 2.5 is shown with three
            // decimals. Otherwise it is shown with no decimals.
            if (aceitaQuantidadeFracionada)
                quantidadeGradeTextBox.Text = string.Format("{0:n3}", quantidadeInicial);
            else
                quantidadeGradeTextBox.Text = string.Format("{0:n0}", quantidadeInicial);

            // GotFocus and LostFocus bubble up from the child controls, so the row stays
            // highlighted while any of its fields has focus.
            GotFocus += delegate(object o, RoutedEventArgs args)
            {
                Background = Brushes.Thistle;
            };
            LostFocus += delegate(object o, RoutedEventArgs args)
            {
                Background = Brushes.Transparent;
            };

            if (!Grade.codi_produto.HasValue)
            {
                excluirButton.Visibility = Visibility.Hidden;
                quantidadeGradeTextBox.defineEditavel(true);
                combinacaoGradeComboBox.defineEditavel(true);
                combinacaoGradeComboBox.SelectedIndex = 0;
            }
            else
            {
                cancelarButton.Visibility = Visibility.Hidden;
                gravarButton.Visibility = Visibility.Hidden;
                excluirButton.Visibility = Visibility.Visible;
                quantidadeGradeTextBox.defineEditavel(false);
                combinacaoGradeComboBox.defineEditavel(false);
            }
        }

        private void GravarButton_OnClick(object sender, RoutedEventArgs e)
        {
            GravarGrade();
        }

        public void GravarGrade()
        {
            // A row that is already saved is only locked again and announced. Nothing is written
            // to the database.
            if (Grade.codi_produto.HasValue)
            {
                combinacaoGradeComboBox.defineEditavel(false);
                quantidadeGradeTextBox.defineEditavel(false);
                gravarButton.Visibility = Visibility.Hidden;
                cancelarButton.Visibility = Visibility.Hidden;
                excluirButton.Visibility = Visibility.Visible;

                GradeGravada(null, null);
            }
            else
            {
                decimal quantidade = 0;
                // Text that cannot be parsed leaves the quantity at 0, which the check below
                // rejects.
                decimal.TryParse(quantidadeGradeTextBox.Text, out quantidade);

                if (combinacaoGradeComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                         ", a Grade não foi informada corretamente.");
                    combinacaoGradeComboBox.Focus();
                }
                else if (quantidade <= 0)
                {
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                         ", a quantidade informada não é válida.", CorFundo.Vermelho);
                    quantidadeGradeTextBox.Focus();
                }
                else
                {
                    // The cast requires the selected value to be a short, because the combination
                    // key is stored as short?.
                    Grade.codi_combinacao_grade = (short?) combinacaoGradeComboBox.SelectedValue;
                    Grade.qtde_estoque_inicial = quantidade;

                    // This step requires the row to sit inside a SelecaoGradeEstoqueInicial,
                    // because the product is taken from that ancestor.
                    var produto = TreeHelper.TryFindParent<SelecaoGradeEstoqueInicial>(this).ProdutoAtual;
                    Grade.codi_produto = produto.codi_produto;
                    Grade.codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa;

                    // When stock is not kept separately per company, any existing row with the
                    // same product and combination counts as a duplicate, whatever its company.
                    // Otherwise the match also needs the same company.
                    if (Contexto.ralritor_estoque_inicial_grade_produto.Any(p => 
                            p.codi_combinacao_grade == Grade.codi_combinacao_grade && p.codi_produto == Grade.codi_produto &&
                            (!Titanium.Login.SeparaEstoquePorEmpresa || p.codi_empresa == Grade.codi_empresa))
                        )
                    {
                        // Clearing the product again keeps the row in the new, editable state, so
                        // it can be corrected and saved once more.
                        Grade.codi_produto = null;
                        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                             ", essa Grade já foi informada anteriormente.");
                        combinacaoGradeComboBox.Focus();
                    }
                    else
                    {
                        // Adding before SaveChanges means a failed save must detach Grade.
                        // Otherwise the next attempt would add an object that is already tracked.
                        Contexto.ralritor_estoque_inicial_grade_produto.AddObject(Grade);
                        try
                        {
                            Contexto.SaveChanges();
                            combinacaoGradeComboBox.defineEditavel(false);
                            quantidadeGradeTextBox.defineEditavel(false);
                            gravarButton.Visibility = Visibility.Hidden;
                            cancelarButton.Visibility = Visibility.Hidden;
                            excluirButton.Visibility = Visibility.Visible;
                            GradeGravada(null, null);
                        }
                        catch (Exception)
                        {
                            MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario 
                                + ", Falha ao Gravar o Estoque Inicial por Grade.", CorFundo.Vermelho);
                            // The error is shown and the row returns to the new, editable state,
                            // so the focus move below is reached only after a successful save.
                            Contexto.ralritor_estoque_inicial_grade_produto.Detach(Grade);
                            Grade.codi_produto = null;
                            return;
                        }

                        // After a successful save, focus moves to the parent's include button so
                        // the next row can be added.
                        TreeHelper.TryFindParent<SelecaoGradeEstoqueInicial>(this).incluirButton.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// F8 saves only while the save button is visible, that is, only on new rows. Delete works
        /// only on saved rows, where the delete button is shown.
        /// </summary>
        private void SelecaoGradeEstoqueInicialItem_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F8 && gravarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                GravarButton_OnClick(null, null);
            }
            if (e.Key == Key.Delete && excluirButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                ExcluirButton_OnClick(null, null);
            }
        }

        private void ExcluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            // This lookup always matches on company, unlike the duplicate check, which ignores
            // company when stock is not separated by company. First throws if no row matches.
            var graCadastrada = Contexto.ralritor_estoque_inicial_grade_produto.First(p => p.codi_produto == Grade.codi_produto &&
                    p.codi_combinacao_grade == Grade.codi_combinacao_grade &&
                    p.codi_empresa == Grade.codi_empresa);
            Contexto.ralritor_estoque_inicial_grade_produto.DeleteObject(graCadastrada);
            Contexto.SaveChanges();

            // Any exception from raising GradeExcluida is swallowed, including one caused by
            // having no handler, so the row is still removed afterwards.
            try
            {
                GradeExcluida(null, null);
            }
            catch 
            { 
            }

            // Totals are updated with 0 while the row is still in the panel, and only then is the
            // row removed.
            TreeHelper.TryFindParent<SelecaoGradeEstoqueInicial>(this).AtualizaTotalizadores(0);
            TreeHelper.TryFindParent<SelecaoGradeEstoqueInicial>(this).gradesStackPanel.Children.Remove(this);
        }

        /// <summary>
        /// Cancelling discards a new row without touching the database. Focus moves first, while
        /// the row can still find its parent.
        /// </summary>
        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            TreeHelper.TryFindParent<SelecaoGradeEstoqueInicial>(this).incluirButton.Focus();
            TreeHelper.TryFindParent<SelecaoGradeEstoqueInicial>(this).gradesStackPanel.Children.Remove(this);
        }

        private void SelecaoGradeEstoqueInicialItem_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels only a new row, because the cancel button is hidden on saved rows.
            if (e.Key == Key.Escape && cancelarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }    
        }

        private void ValorGradeTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // The constructor sets the quantity text before the row is added to the parent panel,
            // and this check skips that first change.
            if (TreeHelper.TryFindParent<SelecaoGradeEstoqueInicial>(this) == null)
                return;

            decimal valor = 0;

            // A typed dot is turned into a comma, so in a culture that uses a comma as the decimal
            // separator, "2.5" parses as 2.5. Text that cannot be parsed sends 0 to the totals.
            string valorGrade_ = quantidadeGradeTextBox.Text.Replace(".", ",");

            decimal.TryParse(valorGrade_, out valor);

            TreeHelper.TryFindParent<SelecaoGradeEstoqueInicial>(this).AtualizaTotalizadores(valor);
        }
    }
}
