/*
 * Edits the single delivery location attached to an electronic invoice, binding the form to
 * ItemAtual and working on entities of the caller's Contexto. When a CNPJ or CEP is typed, web
 * lookups fill the address, then select the UF and call UfComboBox_OnLostFocus so the municipality
 * list for that UF exists before a municipality is chosen. Confirming raises SelecaoSucesso and
 * closes without saving. Cancelling reloads delivery locations from the database. Deleting removes
 * and saves at once. Invoices whose status appears in a fixed status string open read-only.
 */
using System;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium.Cadastro.TabelasBase.Municipios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using MouseKeyboardLibrary;
using Keys = System.Windows.Forms.Keys;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Interação lógica para SelecaoLocalEntregaNotaFiscal.xaml
    /// </summary>   
    public partial class SelecaoLocalEntregaNotaFiscal : Window
    {
        /// <summary>
        /// Shared with the caller: cancel and delete refresh or save through this same context, so
        /// they touch whatever else the caller has pending in it.
        /// </summary>
        public RalritorEntidades Contexto;
        private fiscal_nfe NotaFiscal;
        /// <summary>
        /// Bound as DataContext, so every field the lookups assign here shows up in the form
        /// through the bindings.
        /// </summary>
        public fiscal_nfe_local_entrega ItemAtual;
        public event EventHandler SelecaoSucesso;
        public SelecaoLocalEntregaNotaFiscal(fiscal_nfe notaFiscal, RalritorEntidades contexto)
        {
            NotaFiscal = notaFiscal;
            Contexto = contexto;
            InitializeComponent();
            ItemAtual = new fiscal_nfe_local_entrega();
            // Only the first delivery location is edited. When there is none, the new entity from
            // the line above is used but is not added to NotaFiscal here.
            if (NotaFiscal.fiscal_nfe_local_entrega.Any())
            {
                ItemAtual = NotaFiscal.fiscal_nfe_local_entrega.First();
                sistema_municipio municipio = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == ItemAtual.codi_municipio);
                if (municipio != null)
                {
                    ufComboBox.SelectedValue = municipio.esta_municipio;
                    // Loads the municipality list for that UF so the bound codi_municipio finds a
                    // matching item in the combo.
                    UfComboBox_OnLostFocus(null, null);
                }
            }
            DataContext = ItemAtual;
            // Substring test on a combined string: a status such as "DENEGADA" is contained in it,
            // so the form becomes read-only and confirm is hidden.
            if ("TRANSMITIDA_DENEGADA_CANCELADA".Contains(notaFiscal.situ_nfe))
            {
                confirmarButton.Visibility = Visibility.Collapsed;
                foreach (Titanium.Controles.TextBox textBox in TreeHelper.FindChildren<Titanium.Controles.TextBox>(this)) textBox.defineEditavel(false);
                foreach (TextBoxMascarada mascarada in TreeHelper.FindChildren<TextBoxMascarada>(this)) mascarada.defineEditavel(false);
            }            
            cnpjTextBox.Focus();
        }
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Raised with null arguments while edits still sit only in Contexto; nothing here
            // calls SaveChanges.
            SelecaoSucesso(null, null);            
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // StoreWins overwrites the delivery-location entities with database values, undoing
            // edits the bindings pushed into them.
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_nfe_local_entrega);
            Close();
        }

        private void SelecaoLocalEntregaNotaFiscal_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            // Delete removes the location only when the form is editable and focus is not in a
            // text input, so Delete inside a text box still erases characters.
            if (e.Key == Key.Delete && confirmarButton.Visibility == Visibility.Visible && !(e.OriginalSource is System.Windows.Controls.Primitives.TextBoxBase))
            {
                e.Handled = true;
                excluirEntregaButton_OnClick(null, null);
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                // F9 confirms only when the confirm button is visible, which keeps read-only
                // invoices from raising SelecaoSucesso.
                if (confirmarButton.Visibility == Visibility.Visible) confirmarButton_OnClick(null, null);
            }
        }

        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            double telaLargura = SystemParameters.PrimaryScreenWidth;
            double telaAltura = SystemParameters.PrimaryScreenHeight;
            // Centers horizontally and places the window 10% down: a 1920×1080 screen with Width
            // 800 gives Left 560 and Top 108.
            Left = telaLargura / 2 - Width / 2;
            Top = telaAltura * 0.1;
        }

        private void cnpjTextBox_LostKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // CNPJ and CPF are used one at a time. An empty CNPJ opens CPF when moving on to the
            // name. A filled CNPJ disables CPF and skips focus past it.
            if (string.IsNullOrEmpty(cnpjTextBox.Text.RemoveNaoNumeros()))
            {
                if (e.NewFocus == nomeRazaoSocialTextBox)
                {
                    cpfTextBox.IsEnabled = true;
                    cpfTextBox.Focus();
                }
            }
            else
            {
                cpfTextBox.IsEnabled = false;
                if (e.NewFocus == cpfTextBox) nomeRazaoSocialTextBox.Focus();
            }
        }

        private void nomeRazaoSocialTextBox_GotFocus(object sender, RoutedEventArgs e)
        {   
            ufComboBox.IsEnabled = municipioComboBox.IsEnabled = true;
            // Looks up only when CNPJ digits exist and the name is still blank, so coming back to
            // the field does not query again or overwrite a typed name.
            if (string.IsNullOrEmpty(cnpjTextBox.Text.RemoveNaoNumeros()))return;
            if (!string.IsNullOrEmpty(nomeRazaoSocialTextBox.Text)) return;           
            RetornoPesquisaWeb retorno = PesquisaWeb.CNPJ(cnpjTextBox.Text);
            if (retorno == null) return;            
            if (!string.IsNullOrEmpty(retorno.StatusErro))
            {                
                // An error text mentioning "CNPJ" is treated as a bad number. Any other error is
                // treated as a service or connection failure and the user may retry.
                if (!retorno.StatusErro.Contains("CNPJ"))
                {
                    if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", não foi possível pesquisar o CNPJ na Receita Federal. Isso ocorre por CONGESTIONAMENTO no serviço da Receita Federal ou falha na CONEXÃO de internet.\nQuer tentar novamente ?") == BotaoSelecao.Sim)
                    {
                        // Simulated Enter plus refocusing CNPJ moves focus through the name field
                        // again, which sets off this handler once more.
                        KeyboardSimulator.KeyPress(Keys.Return);
                        cnpjTextBox.Focus();
                    }
                }
                else
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", " + retorno.StatusErro);
                    nomeRazaoSocialTextBox.Text = "";
                    cnpjTextBox.Focus();
                }
            }
            else
            {
                // Each text is cut to a fixed length: 60 for the name, 75 street, 5 number, 20
                // complement, 45 district.
                ItemAtual.nome_razao_social = retorno.RazaoSocial.Trunca(60);
                ItemAtual.ende_logradouro = retorno.Logradouro.Trunca(75);
                ItemAtual.ende_nume = retorno.Numero.Trunca(5);
                ItemAtual.ende_complemento = retorno.Complemento.Trunca(20);
                ItemAtual.ende_bairro = retorno.Bairro.Trunca(45);
                ItemAtual.ende_cep = retorno.Cep.RemoveNaoNumeros();
                ItemAtual.fone_celular = retorno.TelefoneCelular;
                if (retorno.Municipio != null)
                {
                    ufComboBox.SelectedValue = retorno.Municipio.esta_municipio;
                    UfComboBox_OnLostFocus(null, null);
                    ItemAtual.codi_municipio = retorno.Municipio.codi_municipio;
                }
                // Locks UF and municipality once the lookup has chosen a municipality. Leaves them
                // editable when it did not.
                ufComboBox.IsEnabled = municipioComboBox.IsEnabled = municipioComboBox.SelectedValue == null;
            }
        }

        private void UfComboBox_OnLostFocus(object sender,RoutedEventArgs e)
        {
            if (ufComboBox.SelectedValue == null) return;
            string ufSelecionado = ufComboBox.Text;
            // "EXTERIOR" has no municipality: codi_municipio becomes -1 and focus jumps to the
            // phone field.
            if (ufSelecionado == "EXTERIOR")
            {
                ItemAtual.codi_municipio = -1;
                foneCelularTextBox.Focus();
            }
            else
            {
                //Mantem o valor para retornar o mesmo item após o refresh do list de itens
                object oldValue = municipioComboBox.SelectedValue;
                // Rebuilding ItemsSource clears the selection, so the value saved above is put
                // back afterwards.
                municipioComboBox.ItemsSource = new MunicipiosItem(ufSelecionado).ListaItens;
                municipioComboBox.SelectedValue = oldValue;
                if (municipioComboBox == null)
                {
                    KeyboardSimulator.KeyDown(Keys.Shift);
                    KeyboardSimulator.KeyPress(Keys.Tab);
                    KeyboardSimulator.KeyUp(Keys.Shift);
                }
            }
        }

        private void FoneCelularTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            bool seta = true;
            if (string.IsNullOrEmpty(ItemAtual.fone_celular))
            {
                // With no phone yet, prefills the first two characters of the company's primary
                // phone as the area code. With no company phone, the field stays empty and no
                // caret move is made.
                string foneDDD = !string.IsNullOrEmpty(EmpresaRegistrada.fone_primario)?EmpresaRegistrada.fone_primario.Substring(0,2):"";
                ItemAtual.fone_celular = foneDDD;
                seta = !string.IsNullOrEmpty(foneDDD);
            }
            if (seta)
            {
                // Four simulated Right arrow presses move the caret forward inside the phone
                // field.
                for (int i = 0; i < 4; i++)
                    KeyboardSimulator.KeyPress(Keys.Right);
            }
        }

        private void CepTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Fires when the binding writes the CEP to ItemAtual. Shorter than 8 characters means
            // incomplete, so no lookup runs.
            if (ItemAtual.ende_cep.Length < 8) return;
            RetornoPesquisaWeb retorno = PesquisaWeb.CEP(ItemAtual.ende_cep);
            // Enabled before the lookup so a null result leaves UF and municipality editable.
            ufComboBox.IsEnabled = municipioComboBox.IsEnabled = true;
            if (retorno == null) return;
            // Only non-empty results overwrite, keeping what the user typed when the service
            // returns blanks.
            if (!string.IsNullOrEmpty(retorno.Logradouro)) ItemAtual.ende_logradouro = retorno.Logradouro;
            if (!string.IsNullOrEmpty(retorno.Bairro)) ItemAtual.ende_bairro = retorno.Bairro;
            // retorno.Municipio is checked for null here, as in the tax-id path.
            if (retorno.Municipio != null)
            {
                ufComboBox.SelectedValue = retorno.Municipio.esta_municipio;
                UfComboBox_OnLostFocus(null, null);
                ItemAtual.codi_municipio = retorno.Municipio.codi_municipio;
                // Set after the list rebuild in UfComboBox_OnLostFocus, because the rebuild
                // restores the previous selection rather than the new one.
                municipioComboBox.SelectedValue = retorno.Municipio.codi_municipio;
            }
            ufComboBox.IsEnabled = municipioComboBox.IsEnabled = municipioComboBox.SelectedValue == null;
        }

        private void UfComboBox_OnSelectionChanged(object sender,SelectionChangedEventArgs e)
        {
            // May fire before the combo field is assigned or when the selection is cleared, hence
            // the guard.
            if (ufComboBox == null || ufComboBox.SelectedIndex < 0) return;
            string ufSelecionado = (ufComboBox.SelectedItem as ItemCaixaCombinacao).texto;
            if (ufSelecionado == "EXTERIOR")
            {
                ItemAtual.codi_municipio = -1;
                // Swaps the municipality panel for the country panel. Other UFs swap back.
                paisExteriorStackPanel.Visibility = Visibility.Visible;
                municipioStackPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                paisExteriorStackPanel.Visibility = Visibility.Collapsed;
                municipioStackPanel.Visibility = Visibility.Visible;
            }
        }

        private void MunicipioPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            string uf = ufComboBox.Text;
            // Opens the search only for a UF text found in the UF list, so free or partial text
            // does nothing.
            if (uf == null || new UfItem().ListaItens.All(p => p.texto != uf)) return;
            ListaMunicipios listaMunicipios = new ListaMunicipios(uf) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = municipioComboBox, TipoComboBoxItem = typeof(MunicipiosItem) } };
            // Modal: the popup writes its pick into municipioComboBox before ShowDialog returns.
            new Popup(listaMunicipios, Window.GetWindow(this)).ShowDialog();
            //Mantem o valor para retornar o mesmo item após o refresh do list de itens
            object oldValue = municipioComboBox.SelectedValue;
            municipioComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
            municipioComboBox.SelectedValue = oldValue;
        }

        private void SelecaoLocalEntregaNotaFiscal_OnActivated(object sender, EventArgs e)
        {
            // Dims the owner while this dialog is active. Closing restores full opacity.
            if (Owner != null)
            {
                Owner.Opacity = 0.8;
            }
        }

        private void SelecaoLocalEntregaNotaFiscal_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Owner != null)
            {
                Owner.Opacity = 1;
            }
        }

        private void excluirEntregaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Confirmed deletion saves at once through Contexto, unlike the confirm path. The
            // window closes whether or not a location existed, and SelecaoSucesso is not raised.
            if (MensagemAlerta.Pergunta("Deseja realmente excluir o Local de Entrega ? ", CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
            {
                fiscal_nfe_local_entrega entrega = NotaFiscal.fiscal_nfe_local_entrega.FirstOrDefault();
                if (entrega != null)
                {
                    NotaFiscal.fiscal_nfe_local_entrega.Remove(entrega);
                    Contexto.SaveChanges();
                    Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_nfe_local_entrega);
                }
                Close();
            }
            
        }
    }
}
