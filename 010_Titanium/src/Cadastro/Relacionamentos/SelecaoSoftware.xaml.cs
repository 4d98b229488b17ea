/*
 * A window that manages the software licences of one relationship record through the shared entity
 * context passed in by the caller. The upper grid lists the relationship's licensed software, and
 * selecting a row fills the lower grid with that software's releases, newest emission first. The
 * include, alter and transmit actions each open a SelecaoLicencaSoftwareItem dialog. Their
 * SelecaoSucesso handlers add a new release row and call SaveChanges on Contexto. Inline edits in
 * the upper grid are validated and saved on the spot, and quantity changes are logged as
 * annotations on the relationship. Only the release with the latest emission date can be altered
 * or transmitted, and only that one is painted black.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Titanium.Cadastra.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using MouseKeyboardLibrary;
using TextBox = System.Windows.Controls.TextBox;
namespace Titanium.Cadastro.Relacionamentos
{
    public partial class SelecaoSoftware : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared with the caller and every handler here. Each SaveChanges call persists everything
        /// tracked in it, including relationship annotations added during grid edits.
        /// </summary>
        public TitaniumEntidades Contexto = null;
        public geral_relacionamento RelacionamentoAtual = null;

        public event PropertyChangedEventHandler PropertyChanged;

        public SelecaoSoftware(TitaniumEntidades contexto, geral_relacionamento relacionamento)
        {
            InitializeComponent();
            Contexto = contexto;
            RelacionamentoAtual = relacionamento;
            // Builds a two-line header: reduced code, a dash and the legal name, then the trade
            // name indented by eight spaces.
            nomeClienteLabel.Content = RelacionamentoAtual.nume_codigo_reduzido + "-" + RelacionamentoAtual.nome_razao_social +
                                       "\n" + "".PadLeft(8) + RelacionamentoAtual.nome_fantasia;
            // Binds a query rather than a list, so each later reassignment of ItemsSource runs it
            // again and shows the saved state.
            listaSoftwareDataGrid.ItemsSource =
                Contexto.sistema_licenca_software.Where(p => p.codi_relacionamento == RelacionamentoAtual.codi_relacionamento);

            // Runs on every activation, not only the first: it focuses the software grid and then
            // sends a simulated Tab key press.
            Activated += (sender, args) =>
            {
                listaSoftwareDataGrid.Focus();
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            };
         
            if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_Incluir_SoftwareSN))
            {
                // Only users who can include software get columns 3 to 8 made editable and column
                // 9 made visible; for everyone else these columns are left as they are.
                listaSoftwareDataGrid.Columns[3].IsReadOnly =
                   listaSoftwareDataGrid.Columns[4].IsReadOnly =
                   listaSoftwareDataGrid.Columns[5].IsReadOnly =
                   listaSoftwareDataGrid.Columns[6].IsReadOnly =
                   listaSoftwareDataGrid.Columns[7].IsReadOnly =
                   listaSoftwareDataGrid.Columns[8].IsReadOnly = false;
                listaSoftwareDataGrid.Columns[9].Visibility = Visibility.Visible;
            }

            // The release grid's column 5 is hidden only when the user holds neither of the two
            // extension permissions.
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_ProrrogarAteQuinzeDiasSN) &&
                !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_ProrrogarSemLimiteSN))
            {
                liberacaoLicencaDataGrid.Columns[5].Visibility = Visibility.Collapsed;
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Insert is checked before plain Insert, because a plain-Insert test alone would
            // also match Ctrl+Insert and open the wrong action.
            if (e.Key == Key.Insert && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                // Marking the key handled keeps the focused grid from also reacting to Insert or
                // Escape.
                e.Handled = true;
                // Passing null sender is acceptable here because this handler never reads it.
                IncluirSoftwareButton_OnClick(null,null);
            }
            else
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                // Adds a release to the selected software. AlterarLiberacaoButton_OnClick is never
                // called this way, because it casts its sender to TitaniumButton.
                IncluirLiberacaoButton_OnClick(null, null);
            }
            else
            if (e.Key == Key.Escape)
            {
                e.Handled = true;       
                Close();
            }
            
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void IncluirSoftwareButton_OnClick(object sender, RoutedEventArgs e)
        {
            //se TIVER permissão, inclui.
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_Incluir_SoftwareSN))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                    ", você não tem permissão para incluir Software.", CorFundo.VERMELHO);
                return;
            }

            // Null software and null release tell the dialog it is creating a new software item.
            // The last argument is false, so no one-day flag is set.
            var selecao = new SelecaoLicencaSoftwareItem(Contexto, RelacionamentoAtual.codi_relacionamento,
                null, null, false, default(DateTime), false);

            selecao.SelecaoSucesso += (o, eventArgs) =>
            {
                // The new software is tied to this relationship before being attached to the
                // context, so the rebinding query below finds it.
                selecao.SoftwareAtual.codi_relacionamento = RelacionamentoAtual.codi_relacionamento;
                Contexto.sistema_licenca_software.AddObject(selecao.SoftwareAtual);
                // Every new software item starts with one release stamped with the current user
                // and time, with the validity chosen in the dialog.
                var liberacao = new sistema_licenca_liberacao();
                liberacao.nome_usuario_emissao = Login.UsuarioRegistrado.nome_usuario;
                liberacao.data_emissao_licenca= DateTime.Now;
                liberacao.data_validade_licenca = selecao.ValidadeLicenca;
                selecao.SoftwareAtual.sistema_licenca_liberacao.Add(liberacao);
                // A single save stores the software and its first release together.
                Contexto.SaveChanges();
                listaSoftwareDataGrid.ItemsSource =
                  Contexto.sistema_licenca_software.Where(p => p.codi_relacionamento == RelacionamentoAtual.codi_relacionamento);
                listaSoftwareDataGrid.Focus();
            };
            selecao.ShowDialog();
        }

        private void IncluirLiberacaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            // With an empty software grid there is nothing to attach a release to, so the action
            // silently does nothing.
            if (listaSoftwareDataGrid.Items.Count == 0)
                return;

            var itemSelecionado = (listaSoftwareDataGrid.SelectedCells.First().Item as sistema_licenca_software);
            if (itemSelecionado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o Software que deseja emitir Licença",CorFundo.AMARELO);
                listaSoftwareDataGrid.Focus();
                return;
            }

            // Passing the selected software but no release means the dialog issues a fresh licence
            // for existing software.
            var selecao = new SelecaoLicencaSoftwareItem(Contexto, RelacionamentoAtual.codi_relacionamento,
                itemSelecionado, null, false, default(DateTime), false);

            selecao.SelecaoSucesso += (o, eventArgs) =>
            {
                var liberacao = new sistema_licenca_liberacao();
                liberacao.nome_usuario_emissao = Login.UsuarioRegistrado.nome_usuario;
                liberacao.data_emissao_licenca = DateTime.Now;
                liberacao.data_validade_licenca = selecao.ValidadeLicenca;
                // Adding a release never edits older ones; the history grows and the newest row
                // becomes the most recent by emission date.
                itemSelecionado.sistema_licenca_liberacao.Add(liberacao);          
                Contexto.SaveChanges();
                // Rebinding the release grid, newest first, shows the new row at the top.
                liberacaoLicencaDataGrid.ItemsSource = itemSelecionado.sistema_licenca_liberacao.OrderByDescending(p=>p.data_emissao_licenca);
        
            };
            selecao.ShowDialog();
        }

        private void AlterarLiberacaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemSelecionado = (listaSoftwareDataGrid.SelectedCells.First().Item as sistema_licenca_software);
            if (itemSelecionado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o Software que deseja alterar Licença",CorFundo.AMARELO);
                listaSoftwareDataGrid.Focus();
                return;
            }

            // The most recent release is the one with the greatest emission date. Only it may be
            // altered, so older rows stay as history.
            var itemLiberacaoMaisRecente = itemSelecionado.sistema_licenca_liberacao.OrderByDescending(p => p.data_emissao_licenca).FirstOrDefault();
            var itemLiberacaoSelecionado = (liberacaoLicencaDataGrid.SelectedCells.First().Item as sistema_licenca_liberacao);

            if (itemLiberacaoMaisRecente.codi_licenca_liberacao != itemLiberacaoSelecionado.codi_licenca_liberacao)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você não selecionou a Licença mais recente", CorFundo.AMARELO);
                return;
            }

            // The caption of the clicked button decides the last dialog flag: a caption containing
            // "+1 Dia" sets it to true, and any other caption sets it to false.
            var diasAAdicionar = (sender as TitaniumButton).Titulo.Contains("+1 Dia");

            // Both the software and the selected release are passed, so the dialog works from the
            // current licence.
            var selecao = new SelecaoLicencaSoftwareItem(Contexto, RelacionamentoAtual.codi_relacionamento,
                itemSelecionado, itemLiberacaoSelecionado, false, default(DateTime),diasAAdicionar);

            selecao.SelecaoSucesso += (o, eventArgs) =>
            {
                // Altering still appends a new release, stamped now, instead of changing the
                // selected one. The new row then becomes the most recent.
                var liberacao = new sistema_licenca_liberacao();
                liberacao.nome_usuario_emissao = Login.UsuarioRegistrado.nome_usuario;
                liberacao.data_emissao_licenca = DateTime.Now;
                liberacao.data_validade_licenca = selecao.ValidadeLicenca;
                itemSelecionado.sistema_licenca_liberacao.Add(liberacao);
                Contexto.SaveChanges();
                liberacaoLicencaDataGrid.ItemsSource = itemSelecionado.sistema_licenca_liberacao.OrderByDescending(p => p.data_emissao_licenca);
            };
       
            selecao.ShowDialog();
        }

        private void TransmitirLiberacaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Transmitting follows the same selection rules as altering: a software must be
            // selected, and only its most recent release is accepted.
            var itemSelecionado = (listaSoftwareDataGrid.SelectedCells.First().Item as sistema_licenca_software);
            if (itemSelecionado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o Software que deseja TRANSMITIR a Licença", CorFundo.AMARELO);
                listaSoftwareDataGrid.Focus();
                return;
            }

            var itemLiberacaoMaisRecente = itemSelecionado.sistema_licenca_liberacao
                .OrderByDescending(p => p.data_emissao_licenca).FirstOrDefault();
            var itemLiberacaoSelecionado = (liberacaoLicencaDataGrid.SelectedCells.First().Item as sistema_licenca_liberacao);

            if (itemLiberacaoMaisRecente.codi_licenca_liberacao != itemLiberacaoSelecionado.codi_licenca_liberacao)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você não selecionou a Licença mais recente", CorFundo.AMARELO);
                return;
            }

            // The fifth argument is true here and false in every other call, which puts the dialog
            // in transmit mode.
            var selecao = new SelecaoLicencaSoftwareItem(Contexto, RelacionamentoAtual.codi_relacionamento,
                itemSelecionado, itemLiberacaoSelecionado, true, default(DateTime), false);

          // Nothing is added or saved in this window when the transmit dialog reports success.
          selecao.SelecaoSucesso += (o, eventArgs) =>
          {
             
          };
            selecao.ShowDialog();
        }

        private void liberacaoLicencaDataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            //pinta de cinza as licença não usadas.
            if (sender == null)
                return;

            // Rows are coloured against the software currently selected in the upper grid, not
            // against the row's own parent.
            var itemSelecionado = (listaSoftwareDataGrid.SelectedCells.First().Item as sistema_licenca_software);
            if (itemSelecionado == null)
                return;

            var itemLiberacaoMaisRecente = itemSelecionado.sistema_licenca_liberacao
                .OrderByDescending(p => p.data_emissao_licenca).FirstOrDefault();
            // If the software has no releases, rows keep their default colour.
            if (itemLiberacaoMaisRecente == null)
                return;

            var linha = e.Row.DataContext as sistema_licenca_liberacao;
            // Only the release whose id matches the most recent one is black; all others, and rows
            // with no release bound, are dark gray.
            e.Row.Foreground = (linha != null && linha.codi_licenca_liberacao == itemLiberacaoMaisRecente.codi_licenca_liberacao)
                ? Brushes.Black : Brushes.DarkGray;
        }

        private void ExcluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Deleting is guarded by the same permission as including software.
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_Incluir_SoftwareSN))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + 
                    ", você não tem permissão para excluir Software.", CorFundo.VERMELHO);
                return;
            }

            var itemSelecionado = (listaSoftwareDataGrid.SelectedCells.First().Item as sistema_licenca_software);
            if (itemSelecionado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario 
                                     + ", selecione o Software que deseja Excluir", CorFundo.AMARELO);
                listaSoftwareDataGrid.Focus();
                return;
            }
            // Child releases are deleted first. ToList copies them, because DeleteObject changes
            // the collection being enumerated.
            itemSelecionado.sistema_licenca_liberacao.ToList().ForEach(Contexto.sistema_licenca_liberacao.DeleteObject);
            Contexto.sistema_licenca_software.DeleteObject(itemSelecionado);
            Contexto.SaveChanges();
            // ItemsSource is cleared before rebinding, so the grid drops its rows for the deleted
            // entity before the query runs again.
            listaSoftwareDataGrid.ItemsSource = null;
            listaSoftwareDataGrid.ItemsSource =
              Contexto.sistema_licenca_software.Where(p => p.codi_relacionamento == RelacionamentoAtual.codi_relacionamento);
            listaSoftwareDataGrid.Focus();
        }

        private void ListaSoftwareDataGrid_FinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            // Returning with Cancel set to true reverts the cell to its previous value. That also
            // happens when nothing is selected or the edit was already cancelled.
            var itemSelecionado = (listaSoftwareDataGrid.SelectedCells.First().Item as sistema_licenca_software);
            if (itemSelecionado == null || e.Cancel)
            {
                e.Cancel = true;
                return;
            }

            // The column's SortMemberPath is used as the name of the property being edited, and
            // the checks below compare against it.
            var propriedadeAlterar = (e.Column).SortMemberPath;
            var conteudo = (e.EditingElement as TextBox).Text;
            short valorInt16 = 0;
            // Text that is not a valid short leaves valorInt16 at 0.
            short.TryParse((e.EditingElement as TextBox).Text, out valorInt16);
            // For any property whose name contains "data", values below 1 are rejected: "0" or
            // "abc" gives 0 and is cancelled. The day is limited to 30 and the month to 12, so
            // "31" in data_dia_renovacao is cancelled. For tipo_licenca the text must occur inside
            // "MSAFD", so "F" passes and "X" is cancelled.
            if ((propriedadeAlterar.Contains("data") && valorInt16 < 1)             
                || (propriedadeAlterar== "data_dia_renovacao" && valorInt16 > 30)
                || (propriedadeAlterar =="data_mes_renovacao" && valorInt16 > 12) 
                || (propriedadeAlterar =="tipo_licenca" && !"MSAFD".Contains((e.EditingElement as TextBox).Text))
                )
            {
                e.Cancel = true;
                return;
            }

            // An annotation is written only when the quantity actually changes. Re-entering the
            // same number saves nothing new.
            if (propriedadeAlterar == "maxi_acesso_simultaneo"
                && itemSelecionado.maxi_acesso_simultaneo != valorInt16)
            {
                // The annotation records the old and new quantity. Its user name is cut to 20
                // characters by Trunca.
                RelacionamentoAtual.geral_relacionamento_anotacao_item.Add(
                  new geral_relacionamento_anotacao_item
                  {
                      desc_anotacao = "Alterada a Quantidade de LICENÇAS Permitidas de " +
                       itemSelecionado.maxi_acesso_simultaneo + " para " + valorInt16.ToString(),
                      data_hora_anotacao = DateTime.Now,
                      nome_usuario = Login.UsuarioRegistrado.nome_usuario.Trunca(20)
                  });

                // The property is assigned by hand here. For example, changing 3 to 5 adds an
                // annotation reading "de 3 para 5" and then stores 5.
                itemSelecionado.maxi_acesso_simultaneo = valorInt16;
            }
            else
            if (propriedadeAlterar == "maxi_multi_empresa"
               && itemSelecionado.maxi_multi_empresa != valorInt16)
            {
                RelacionamentoAtual.geral_relacionamento_anotacao_item.Add(
                    new geral_relacionamento_anotacao_item
                    {
                        desc_anotacao = "Alterada a Quantidade de EMPRESAS Permitidas de " + 
                            itemSelecionado.maxi_multi_empresa + " para " + valorInt16,
                        data_hora_anotacao = DateTime.Now,
                        nome_usuario = Login.UsuarioRegistrado.nome_usuario.Trunca(20)
                    });               
                itemSelecionado.maxi_multi_empresa = valorInt16;
            }
            else
            if (propriedadeAlterar== "data_dia_renovacao")
            {
                // After the range check the value fits easily in an sbyte, so Convert.ToSByte
                // cannot overflow here.
                itemSelecionado.data_dia_renovacao = Convert.ToSByte(valorInt16);
            }
            else
            if (propriedadeAlterar == "data_mes_renovacao")
            {
                itemSelecionado.data_mes_renovacao = Convert.ToSByte(valorInt16);
            }
            else
            if (propriedadeAlterar == "tipo_licenca")
            {
                // The raw text is stored, because only the validity check above applies to this
                // column.
                itemSelecionado.tipo_licenca = conteudo;
            }

            // Saves the field change together with any annotation added to RelacionamentoAtual.
            Contexto.SaveChanges();
           
        }

        private void listaSoftwareDataGrid_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            //verifica se a celula é nula
            if (!listaSoftwareDataGrid.SelectedCells.Any())
                return;
            //armazena o item da celula selecionada
            var item = listaSoftwareDataGrid.SelectedCells.First().Item as sistema_licenca_software;
            if (item == null)
                return;

            // Feeds the release grid, whose LoadingRow handler then colours each row against this
            // same software's latest release.
            liberacaoLicencaDataGrid.ItemsSource = item.sistema_licenca_liberacao.OrderByDescending(p => p.data_emissao_licenca);
        }
    }
}
