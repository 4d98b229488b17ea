using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Os documentos que a nota referencia: inclui cada um pela SelecaoDocReferenciadoItem e exclui o
    /// selecionado. A tela da nota grava o contexto quando esta janela fecha.
    /// </summary>
    public partial class SelecaoDocReferenciado : Window
    {
        public RalritorEntidades Contexto;
        private readonly fiscal_nfe NotaFiscal;

        public SelecaoDocReferenciado(fiscal_nfe notaFiscal, RalritorEntidades contexto)
        {
            NotaFiscal = notaFiscal;
            Contexto = contexto;
            InitializeComponent();
            documentosDataGrid.ItemsSource = NotaFiscal.fiscal_nfe_doc_referenciado;
            if ("TRANSMITIDA_DENEGADA_CANCELADA".Contains(NotaFiscal.situ_nfe))
                incluirButton.Visibility = excluirButton.Visibility = Visibility.Collapsed;
        }

        private void incluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (incluirButton.Visibility != Visibility.Visible) return;
            var selecaoItem = new SelecaoDocReferenciadoItem(NotaFiscal) {Owner = this};
            selecaoItem.SelecaoSucesso += delegate
            {
                NotaFiscal.fiscal_nfe_doc_referenciado.Add(selecaoItem.ItemAtual);
                documentosDataGrid.Items.Refresh();
            };
            selecaoItem.ShowDialog();
        }

        private void excluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            var documento = documentosDataGrid.SelectedItem as fiscal_nfe_doc_referenciado;
            if (excluirButton.Visibility != Visibility.Visible || documento == null) return;
            if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", deseja realmente excluir o documento referenciado ?", CorFundo.Advertencia, BotoesVisiveis.SimNao) == BotaoSelecao.Nao) return;
            Contexto.fiscal_nfe_doc_referenciado.DeleteObject(documento);
            documentosDataGrid.Items.Refresh();
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoDocReferenciado_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    e.Handled = true;
                    fecharButton_OnClick(null, null);
                    break;
                case Key.Insert:
                    e.Handled = true;
                    incluirButton_OnClick(null, null);
                    break;
                case Key.Delete:
                    e.Handled = true;
                    excluirButton_OnClick(null, null);
                    break;
            }
        }
    }
}
