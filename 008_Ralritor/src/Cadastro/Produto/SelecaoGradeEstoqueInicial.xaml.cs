/*
 * Shows a product's initial-stock grid entries, one item control per stored entry, and keeps a
 * running total of their quantities. The constructor builds the list from the product's collection
 * and hooks each item's saved event to refresh the total. Because PermitirEditarEstoqueInicial is
 * set false there, items are disabled, the include and finish buttons are hidden, and shortcuts
 * other than Escape are swallowed. Finishing saves any item whose save button is still visible and
 * sets gradeEstoqueFinalizado true before closing. Closing by Escape or the close button leaves it
 * false.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Titanium.Controles;
using static Titanium.Login;
using MessageBox = System.Windows.MessageBox;

namespace Ralritor.Cadastro.Produto
{
	public partial class SelecaoGradeEstoqueInicial : Window
	{
		public ralritor_produto ProdutoAtual;
		public RalritorEntidades Contexto;
		public bool gradeEstoqueFinalizado = false;
		public bool AceitaQuantidadeFracionada;
		public bool PermitirEditarEstoqueInicial;

		public SelecaoGradeEstoqueInicial(ralritor_produto produtoAtual, RalritorEntidades contexto, bool aceitaQuantidadeFracionada)
		{
			Contexto = contexto;
			ProdutoAtual = produtoAtual;
			AceitaQuantidadeFracionada = aceitaQuantidadeFracionada;

			InitializeComponent();

			// Set right before the checks below, so each loaded item is disabled and the else
			// branch does not call IncluirGrade.
			PermitirEditarEstoqueInicial = false;

			if (produtoAtual.ralritor_estoque_inicial_grade_produto.Any())
			{
				foreach (var gradeItem in from grade in produtoAtual.ralritor_estoque_inicial_grade_produto
												  select new SelecaoGradeEstoqueInicialItem(grade, Contexto, AceitaQuantidadeFracionada))
				{
					gradeItem.IsEnabled = PermitirEditarEstoqueInicial;
					gradesStackPanel.Children.Add(gradeItem);
					gradeItem.GradeGravada += (o, args) =>
					{
						finalizarButton.Focus();
						AtualizaTotalizadores();
					};
				}
			}
			else
			{
				if (PermitirEditarEstoqueInicial)
					IncluirGrade();
			}

			incluirButton.Visibility = finalizarButton.Visibility = PermitirEditarEstoqueInicial
				? Visibility.Visible
				: Visibility.Hidden;

			AtualizaTotalizadores();

			// The check keeps an empty panel from being indexed; the first item gets blue quantity
			// text and focus.
			if (gradesStackPanel.Children.Count > 0)
			{
				(gradesStackPanel.Children[0] as SelecaoGradeEstoqueInicialItem).quantidadeGradeTextBox.Foreground = Brushes.Blue;
				(gradesStackPanel.Children[0] as SelecaoGradeEstoqueInicialItem).combinacaoGradeComboBox.Focus();
			}
		}

		public void AtualizaTotalizadores(decimal valorDigitado = 0)
		{
			// Only positive quantities count, and valorDigitado adds a value not yet stored:
			// entries 5, -2 and 3 with valorDigitado 1 show 9.
			var quantidadeTotal = ProdutoAtual.ralritor_estoque_inicial_grade_produto.Where(p => p.qtde_estoque_inicial > 0).Sum(p => p.qtde_estoque_inicial) + valorDigitado;
			quantidadeTotalLabel.Content = quantidadeTotal;
		}

		private void incluirButton_OnClick(object sender, RoutedEventArgs e)
		{
			// A visible save button marks an unsaved item; the first one found blocks the new
			// entry and receives focus.
			foreach (SelecaoGradeEstoqueInicialItem item in gradesStackPanel.Children)
				if (item.gravarButton.Visibility == Visibility.Visible)
				{
					MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário gravar todas as Grades antes de incluir uma nova.",
						CorFundo.Vermelho, 0);
					item.gravarButton.Focus();
					return;
				}

			IncluirGrade();
		}

		private void IncluirGrade()
		{
			var novaGrade = new ralritor_estoque_inicial_grade_produto();
			var item = new SelecaoGradeEstoqueInicialItem(novaGrade, Contexto, AceitaQuantidadeFracionada);

			item.GradeGravada += (o, args) =>
			{
				AtualizaTotalizadores();
			};

			gradesStackPanel.Children.Add(item);

			// A Return key press is simulated before focus moves to the new item's combo box.
			KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);

			item.combinacaoGradeComboBox.Focus();
		}

		private void SelecaoGradeEstoqueInicial_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Handled)
				return;

			// Escape is tested before the edit flag, so it still closes the window when editing is
			// off.
			if (e.Key == Key.Escape)
			{
				e.Handled = true;
				fecharButton_OnClick(null, null);
			}
			// In read-only mode every other key is marked handled here, before the controls
			// receive it.
			if (!PermitirEditarEstoqueInicial)
			{
				e.Handled = true;
				return;
			}
			if (e.Key == Key.F9)
			{
				e.Handled = true;
				finalizarButton_Click(null, null);
			}
			if (e.Key == Key.Insert)
			{
				e.Handled = true;
				incluirButton_OnClick(null, null);
			}
		}

		private void fecharButton_OnClick(object sender, RoutedEventArgs e)
		{
			gradeEstoqueFinalizado = false;
			Close();
		}

		private void finalizarButton_Click(object sender, RoutedEventArgs e)
		{
			// The unsaved items are collected into a list first, and each one is saved before the
			// grid is marked finished.
			foreach (var gradeItem in (from SelecaoGradeEstoqueInicialItem gradeItem in gradesStackPanel.Children where gradeItem.gravarButton.Visibility == Visibility.Visible select gradeItem).ToList())
				gradeItem.GravarGrade();

			gradeEstoqueFinalizado = true;
			Close();
		}
	}
}
