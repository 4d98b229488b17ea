/*
 * Edits tyre movement rows (frota_movimentacao_pneu) in a detail grid and keeps the matching
 * frota_pneu rows' status in step with each movement. The constructor binds the control to the
 * context's movement set and takes its default collection view. InicializaNovo adds a new row
 * through that view, AntesDeGravar checks the current row by its operation code and rewrites the
 * tyre's status and dates, and AoAlterarOuIncluir locks the key fields. Choosing an operation in
 * the drop-down checks the tyre's existing statuses and enables or disables the vehicle, mileage
 * and position inputs. Choosing a tyre resets the operation so that check runs again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Frota.Cadastro.ControlePneu.PosicaoPneu;
using Frota.Utilitarios;
using Titanium;
using Titanium.Cadastro.MotoristaOperador;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.ControlePneu
{
    /// <summary>
    /// Interaction logic for GridControlePneu.xaml
    /// </summary>
    public partial class GridDetalheControlePneu : IDetalheGrid
    {
        /// <summary>
        /// The public fields are static, so the last control built sets them for every
        /// instance. Each control keeps its own view and context below.
        /// </summary>
        BindingListCollectionView View;
        /// <summary>
        /// The context given to this instance; every query and status update in this control goes
        /// through it, not through the shared static Contexto.
        /// </summary>
        readonly FrotaEntidades contextoAtual;
        public static FrotaEntidades Contexto;
        public static frota_movimentacao_pneu ItemAlterado;
        public Enum PermissaoTela => Permissoes.Frota_Movimento_ControlePneuTL;
        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        public UIElement PrimeiroCampo => dataOcorrenciaTextBox;



        /// <summary>
        /// DataContext is set before InitializeComponent so the XAML bindings find the movement set
        /// on load, and the view is then taken from that same set. The cast throws if the default
        /// view is not a BindingListCollectionView.
        /// </summary>
        public GridDetalheControlePneu(FrotaEntidades contexto)
        {
            Contexto = contexto;
            contextoAtual = contexto;
            DataContext = contexto.frota_movimentacao_pneu;
            InitializeComponent();
            ErrosValidacao = new List<string>();

            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew both creates the row and makes it the view's current item, which
            // AntesDeGravar and the drop-down handler read later.
            frota_movimentacao_pneu model = (frota_movimentacao_pneu)View.AddNew();
            model.data_movimentacao_pneu = DateTime.Today;
            model.codi_empresa = EmpresaRegistrada.codi_empresa;
            // Shows the next code as the highest existing codi_movimentacao_pneu plus one: with
            // codes 5 and 9 it shows 10, and with an empty set DefaultIfEmpty(0) makes it 1. Only
            // the label is set here, not the model's field.
            codigoControleLabel.Content = contextoAtual.frota_movimentacao_pneu.Select(p => p.codi_movimentacao_pneu).DefaultIfEmpty(0).Max() + 1;
            model.codi_veiculo_maquina = 0;
            veiculoMaquinaComboBox.SelectedIndex = 0;
            motoristaComboBox.SelectedIndex = 0;
            pneuComboBox.SelectedIndex = 0;
            posicaoPneuComboBox.SelectedIndex = 0;
            // New rows start as operation "C", which needs no vehicle or position, so those inputs
            // are disabled at the end of this method.
            model.oper_pneu = "C";
            kmVeiculoTextBox.Text = "0";
            custoOperacaoTextBox.Text = "0,00";
            observacaoMovimentacaoPneuTextBox.Text = "";
            liberaCampos(false);
        }

        /// <summary>
        /// Runs before a save; returning false stops it and moves focus to the field to correct.
        /// Only the branch for the row's oper_pneu value runs, and each branch updates every
        /// frota_pneu row with the same codi_pneu, setting stat_pneu and data_movimento to the
        /// movement date.
        /// </summary>
        public bool AntesDeGravar()
        {
            frota_movimentacao_pneu item = View.CurrentItem as frota_movimentacao_pneu;
            var numeroPneu = item.codi_pneu;
            // Deferred query: AsEnumerable pulls the whole frota_pneu set into memory and filters
            // it there, and whichever loop below runs enumerates it again.
            var ocorrenciasPneu = from r in contextoAtual.frota_pneu.AsEnumerable()
                                  where r.codi_pneu == numeroPneu
                                  select r;

            // Moves the tyre's last-movement date forward only, never back: it is set when empty
            // or older than this movement. This runs before any check below, so it applies even
            // when the method then returns false.
            if (item.frota_pneu != null && (!item.frota_pneu.data_movimento.HasValue || item.frota_pneu.data_movimento < item.data_movimentacao_pneu))
                item.frota_pneu.data_movimento = item.data_movimentacao_pneu;
            if (item.oper_pneu == "C")
            {
                var codigoMovimentacao = item.codi_movimentacao_pneu;
                // Rejects a second "C" row for the same tyre; the current row is excluded by its
                // own code, so editing an existing purchase still passes.
                if (contextoAtual.frota_movimentacao_pneu.Any(p => p.codi_pneu == numeroPneu && p.oper_pneu == "C" && p.codi_movimentacao_pneu != codigoMovimentacao))
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O Pneu Selecionado já foi Comprado. Selecione outro tipo de Operação ou Pneu.");
                    operacaoPneuComboBox.Focus();
                    return false;
                }
                // A null or zero cost is refused, so the "0,00" that InicializaNovo puts in the
                // cost box must be replaced before a "C" row can be saved.
                if (item.valo_custo_operacao == null || item.valo_custo_operacao == 0)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Deve ser informado o valor de Custo do Pneu.");
                    custoOperacaoTextBox.Focus();
                    return false;
                }

                // A tyre recorded by "C" gets status "D".
                foreach (var r in ocorrenciasPneu)
                {
                    r.stat_pneu = "D";
                    r.data_movimento = item.data_movimentacao_pneu;
                }
            }

            // "M" and "D" both need a vehicle and a position; the checks read the combo boxes'
            // selected values, not the model.
            if (item.oper_pneu == "M")
            {
                if (veiculoMaquinaComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, é necessário informar um Veiculo/Máquina.");
                    veiculoMaquinaComboBox.Focus();
                    return false;
                }
                if (posicaoPneuComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, é preciso informar a Posição do Pneu");
                    posicaoPneuComboBox.Focus();
                    return false;
                }

                // "M" sets the tyre to status "R".
                foreach (var r in ocorrenciasPneu)
                {
                    r.stat_pneu = "R";
                    r.data_movimento = item.data_movimentacao_pneu;
                }
            }

            if (item.oper_pneu == "D")
            {
                if (veiculoMaquinaComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Você deve Selecionar um Veículo.");
                    veiculoMaquinaComboBox.Focus();
                    return false;
                }

                if (posicaoPneuComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Você deve Selecionar a Posição do Pneu.");
                    posicaoPneuComboBox.Focus();
                    return false;
                }

                foreach (var r in ocorrenciasPneu)
                {
                    r.stat_pneu = "D";
                    r.data_movimento = item.data_movimentacao_pneu;
                }
            }
            // "O" has no extra check here; it sets status "R" and also stamps today's date and the
            // current user in the write-off fields.
            if (item.oper_pneu == "O")
            {
                foreach (var r in ocorrenciasPneu)
                {
                    r.stat_pneu = "R";
                    r.data_movimento = item.data_movimentacao_pneu;
                    r.data_baixa_pneu = DateTime.Today;
                    r.nome_usuario_baixa = UsuarioRegistrado.nome_usuario;
                }
            }
            if (item.oper_pneu == "S")
            {
                if (item.valo_custo_operacao == null || item.valo_custo_operacao == 0)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Você deve informar o valor de Custo do Pneu.");
                    custoOperacaoTextBox.Focus();
                    return false;
                }

                foreach (var r in ocorrenciasPneu)
                {
                    r.stat_pneu = "S";
                    r.data_movimento = item.data_movimentacao_pneu;
                }
            }

            // "B" sets status "B" with today's write-off date and user; from then on the drop-down
            // handler refuses every operation for this tyre.
            if (item.oper_pneu == "B")
            {
                foreach (var r in ocorrenciasPneu)
                {
                    r.stat_pneu = "B";
                    r.data_movimento = item.data_movimentacao_pneu;
                    r.data_baixa_pneu = DateTime.Today;
                    r.nome_usuario_baixa = UsuarioRegistrado.nome_usuario;
                }
            }

            return true;
        }

        /// <summary>
        /// DepoisDeGravar and AoCancelar do nothing and return true, letting the caller go on.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// With a current row, date, tyre and operation are locked, so the operation checked when
        /// the row was filled in cannot be changed afterwards.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            if (View.CurrentItem != null)
            {
                dataOcorrenciaTextBox.IsEnabled = false;
                pneuComboBox.IsEnabled = false;
                pneuPesquisaButton.IsEnabled = false;
                operacaoPneuComboBox.IsEnabled = false;
            }
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// Each search button opens a list as a modal popup; the list writes its pick back into the
        /// named combo box as the given item type, and ShowDialog blocks until the popup closes.
        /// </summary>
        private void veiculoMaquinaButton_Click(object sender, RoutedEventArgs e)
        {
            var ucLista = new ListaVeiculosMaquinasImobilizado(null)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = veiculoMaquinaComboBox,
                    TipoComboBoxItem = typeof (VeiculoMaquinaItem)
                }
            };
            var popup = new Popup(ucLista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void motoristaButton_Click(object sender, RoutedEventArgs e)
        {
            var ucLista = new ListaMotoristaOperador
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = motoristaComboBox,
                    TipoComboBoxItem = typeof (MotoristaPilotoOperadorItem)
                }
            };
            var popup = new Popup(ucLista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void posicaoPneuButton_Click(object sender, RoutedEventArgs e)
        {
            var ucLista = new ListaPosicaoPneu
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = posicaoPneuComboBox,
                    TipoComboBoxItem = typeof (PosicaoPneusItem)
                }
            };
            var popup = new Popup(ucLista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void pneuButton_Click(object sender, RoutedEventArgs e)
        {
            var ucLista = new Frota.Cadastro.ControlePneu.Pneus.ListaPneus
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = pneuComboBox,
                    TipoComboBoxItem = typeof (PneusItem)
                }
            };
            var popup = new Popup(ucLista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Checks the chosen operation against the tyre's current frota_pneu statuses and sets
        /// which inputs are editable. On a rejection the operation goes back to the first entry and
        /// a message is shown.
        /// </summary>
        private void OperacaoPneuComboBox_OnDropDownClosed(object sender, EventArgs e)
        {
            var itemAtual = View.CurrentItem as frota_movimentacao_pneu;
            if (itemAtual == null || itemAtual.oper_pneu == null)
                return;
            var operPneu = itemAtual.oper_pneu;

            // Left as a query, so each Any below runs as its own query against the set.
            IQueryable<frota_pneu> ultimaOcorrenciaPneu = contextoAtual.frota_pneu.Where(r => r.codi_pneu == itemAtual.codi_pneu);
            // Any row in status "B" blocks every operation for this tyre, and is checked before
            // the operation itself.
            if (ultimaOcorrenciaPneu.Any(p => p.stat_pneu == "B"))
            {
                operacaoPneuComboBox.SelectedIndex = 0;
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, Já foi lançada a Baixa no Pneu Selecioanado. Selecione outro tipo de Pneu.");
                pneuComboBox.Focus();
            }
            else if (operPneu == "C")
            {
                liberaCampos(false);
            }
            else if (operPneu == "M")
            {
                // "M" is allowed when the tyre has a row in status "D" or "S"; otherwise the tyre
                // drop-down is opened so another tyre can be picked.
                if (ultimaOcorrenciaPneu.Any(p => p.stat_pneu == "D" || p.stat_pneu == "S"))
                {
                    liberaCampos(true);
                    veiculoMaquinaComboBox.Focus();
                }
                else
                {
                    liberaCampos(false);
                    operacaoPneuComboBox.SelectedIndex = 0;
                    pneuComboBox.Focus();
                    pneuComboBox.IsDropDownOpen = true;
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O Pneu selecionado não está disponível para Montagem/Ressolagem.");
                }
            }
            else if (operPneu == "D")
            {
                // "D" is allowed only when the tyre has a row in status "R".
                if (ultimaOcorrenciaPneu.Any(p => p.stat_pneu == "R"))
                {
                    liberaCampos(true);
                    veiculoMaquinaComboBox.Focus();
                }
                else
                {
                    liberaCampos(false);
                    operacaoPneuComboBox.SelectedIndex = 0;
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O status deve estar Rodando.");
                    pneuComboBox.Focus();
                }
            }
            else if (operPneu == "O")
            {
                if (ultimaOcorrenciaPneu.Any(p => p.stat_pneu == "R"))
                {
                    // Copies vehicle and position from this tyre's latest "M" movement, the one
                    // with the highest code: of "M" rows 4 and 12, row 12 is used. With none, the
                    // row keeps its current values.
                    var movimentacaoPneu =
                        contextoAtual.frota_movimentacao_pneu.Where(p => p.codi_pneu == itemAtual.codi_pneu && p.oper_pneu == "M")
                            .OrderByDescending(p => p.codi_movimentacao_pneu)
                            .Select(p => p)
                            .FirstOrDefault();
                    if (movimentacaoPneu != null)
                    {
                        itemAtual.codi_veiculo_maquina = movimentacaoPneu.codi_veiculo_maquina;
                        itemAtual.codi_posicao_pneu = movimentacaoPneu.codi_posicao_pneu;
                    }
                    // Vehicle and position stay locked to the copied values; only the mileage is
                    // editable.
                    liberaCampos(false);
                    kmVeiculoTextBox.IsEnabled = true;
                    veiculoMaquinaComboBox.Focus();
                }
                else
                {
                    liberaCampos(false);
                    operacaoPneuComboBox.SelectedIndex = 0;
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O status deve estar Rodando.");
                }
            }
            else if (operPneu == "S")
            {
                liberaCampos(false);
                // "S" requires a row in status "D"; the fields stay locked either way.
                if (!ultimaOcorrenciaPneu.Any(p => p.stat_pneu == "D"))
                {
                    operacaoPneuComboBox.SelectedIndex = 0;
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O Pneu deve estar Disponível.");
                    pneuComboBox.Focus();
                    return;
                }
            }
            else if (operPneu == "B")
            {
                liberaCampos(false);
                // "B" requires a row in status "R", "S" or "D".
                if (!ultimaOcorrenciaPneu.Any(p => p.stat_pneu == "R" || p.stat_pneu == "S" || p.stat_pneu == "D"))
                {
                    operacaoPneuComboBox.SelectedIndex = 0;
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, só é permitido se o STATUS do PNEU estiver DISPONIVEL/RODANDO/RESSOLAGEM.");
                    pneuComboBox.Focus();
                    return;
                }
                // The latest "M" or "S" movement supplies the vehicle and position. With none
                // found, both are cleared, so a write-off can be saved with no vehicle.
                var movimentacaoPneu =
                    contextoAtual.frota_movimentacao_pneu.Where(p => p.codi_pneu == itemAtual.codi_pneu && (p.oper_pneu == "M" || p.oper_pneu == "S"))
                        .OrderByDescending(p => p.codi_movimentacao_pneu)
                        .Select(p => p)
                        .FirstOrDefault();
                if (movimentacaoPneu == null)
                {
                    itemAtual.codi_veiculo_maquina = null;
                    itemAtual.codi_posicao_pneu = null;
                }
                else
                {
                    itemAtual.codi_veiculo_maquina = movimentacaoPneu.codi_veiculo_maquina;
                    itemAtual.codi_posicao_pneu = movimentacaoPneu.codi_posicao_pneu;
                }
                // Only the mileage is opened for a write-off, since vehicle and position were
                // filled in just above.
                kmVeiculoTextBox.IsEnabled = true;
                kmVeiculoTextBox.Focus();
            }
        }
        /// <summary>
        /// Toggles the vehicle, mileage and position inputs together with their search buttons, so
        /// callers set all of them in one call.
        /// </summary>
        protected void liberaCampos(bool liberar)
        {
            veiculoMaquinaComboBox.IsEnabled = liberar;
            veiculoMaquinaPesquisaButton.IsEnabled = liberar;
            kmVeiculoTextBox.IsEnabled = liberar;
            posicaoPneuComboBox.IsEnabled = liberar;
            posicaoPneuPesquisaButton.IsEnabled = liberar;
        }

        /// <summary>
        /// Picking a tyre resets the operation to the first entry so it has to be chosen again,
        /// which reruns the status check for the new tyre.
        /// </summary>
        private void PneuComboBox_OnDropDownClosed(object sender, EventArgs e)
        {
            operacaoPneuComboBox.SelectedIndex = 0;
            operacaoPneuComboBox.Focus();
        }
    }
}
