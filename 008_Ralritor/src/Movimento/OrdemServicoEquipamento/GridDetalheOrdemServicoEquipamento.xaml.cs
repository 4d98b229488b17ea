/*
 * Handles the equipment service order fields as the IDetalheGrid that a DetalheBase host drives.
 * InicializaNovo fills in defaults on a record added through View. AntesDeGravar rejects or
 * confirms the entered dates and total, then derives the delivery status before the host saves.
 * The other handlers search for a client in a popup, print the current order, and unlock the
 * delivery fields on an existing order. Every method reads the order through View.CurrentItem.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MouseKeyboardLibrary;
using Ralritor.Movimento.OrdemServicoEquipamento.Relatorios;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Movimento.OrdemServicoEquipamento
{
    public partial class GridDetalheOrdemServicoEquipamento : IDetalheGrid
    {
        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_OrdemServicoEquipamentoTL;
        /// <summary>
        /// Per instance and copied from DetalheOrdemServicoEquipamento.View in the constructor, so
        /// the outer detail must set its View before creating this grid.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// This context is queried directly when a client is picked, to copy that client's name and
        /// phones.
        /// </summary>
        private RalritorEntidades Contexto;

        public List<string> ErrosValidacao { get; set; }
        public UIElement PrimeiroCampo => clienteComboBox;
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;

        public GridDetalheOrdemServicoEquipamento(RalritorEntidades contexto)
        {
            Contexto = contexto;
            // The DataContext is the whole entity set; the record being edited is tracked through
            // View.
            DataContext = Contexto.ralritor_o_s_equipamento;
            ErrosValidacao = new List<string>();
            InitializeComponent();
            View = DetalheOrdemServicoEquipamento.View;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The list is rebuilt on every Loaded event and holds only active relationships whose
            // tipo_relacionamento contains "C".
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo).ListaItens;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew leaves View in its adding-new state, which clienteComboBox_SelectionChanged
            // requires before it fills the consumer fields.
            ralritor_o_s_equipamento item = (ralritor_o_s_equipamento)View.AddNew();
            item.codi_empresa = EmpresaRegistrada.codi_empresa;
            item.valo_total = 0;
            item.nome_atendente = UsuarioRegistrado.nome_usuario;
            item.nome_atendente = item.nome_atendente.Trunca(15);
            // The default client code is below 5, so the selection handler does not overwrite the
            // consumer name or phone for it.
            item.codi_relacionamento_cliente = 1;
            item.situ_ordem_servico = item.situ_entrega = "A";
            // Today's date for both opening and expected delivery passes the future-date and
            // previsão checks in AntesDeGravar unchanged.
            item.data_ordem_servico = item.data_previsao_entrega = DateTime.Today;
            // The seconds are dropped, so the stored opening time has whole minutes only.
            item.hora_ordem_servico = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
            // An empty delivery attendant lets dataEntregaTextBox_SourceUpdated stamp the user and
            // time once a delivery date is entered.
            item.nome_atendente_entrega = "";
            item.desc_acessorios = "";
            item.desc_conserto = "";
            item.desc_defeito = "";
            item.obse_adicionais = "";
            // Focus moves to the client combo whenever its visibility changes from here on, not at
            // this moment.
            PrimeiroCampo.IsVisibleChanged += (sender, args) =>
            {
                PrimeiroCampo.Focus();
            };
            // The simulated Return press goes to whichever control has keyboard focus when it is
            // delivered.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }

        /// <summary>
        /// The checks run in a fixed order. The first one that fails focuses its field and returns
        /// false, so the host does not save. A save that passes every check leaves situ_entrega
        /// recomputed.
        /// </summary>
        public bool AntesDeGravar()
        {
            ralritor_o_s_equipamento item = View.CurrentItem as ralritor_o_s_equipamento;
            // For example, an opening date of yesterday asks for confirmation while the field is
            // editable and no delivery date exists. Choosing the second button cancels the save;
            // any other choice continues.
            if (item.data_ordem_servico < DateTime.Today &&
                    !dataAberturaTextBox.IsReadOnly &&
                    item.data_entrega.EstaNullOuMinValue())
            {
                CorFundo corFundo = CorFundo.Alerta;
                BotoesVisiveis botoesVisiveis = BotoesVisiveis.BotoesSimENao;
                switch (MensagemAlerta.Pergunta("ATENÇÃO: A data de Abertura da O.S. é diferente da data atual. Confirma esse lançamento?", corFundo, botoesVisiveis, 0))
                {
                    case BotaoSelecao.Botao2:
                        dataAberturaTextBox.Focus();
                        return false;
                }
            }

            // A null valo_total makes this comparison false, so a blank total skips both the
            // negative and the zero check.
            if (item.valo_total < 0 && item.valo_total != null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O valor do documento não pode ser negativo. Por favor, verifique.",
                   CorFundo.Negativo, 0);
                valorTotalTextBox.Focus();
                return false;
            }

            if ((item.valo_total == 0) && item.valo_total != null)
            {
                CorFundo corFundo = CorFundo.Aviso;
                BotoesVisiveis botoesVisiveis = BotoesVisiveis.BotoesSimENao;
                switch (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", Você confirma o Valor da O.S. igual a R$ 0,00", corFundo, botoesVisiveis, 0))
                {
                    case BotaoSelecao.Botao2:
                        valorTotalTextBox.Focus();
                        return false;
                }
            }

            // This runs after the backdating question, so a future opening date is refused without
            // any prompt.
            if (item.data_ordem_servico > DateTime.Today)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data futura Recusada !",
                   CorFundo.Negativo, 0);
                dataAberturaTextBox.Focus();
                return false;
            }

            if (item.data_previsao_entrega < item.data_ordem_servico)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data da PREVISÃO DE ENTREGA anterior à Abertura da O.S. !",
                   CorFundo.Negativo, 0);
                previsaoEntregaTextBox.Focus();
                return false;
            }

            // Delivery dates are checked only unless EstaNullOuMinValue holds for data_entrega,
            // and they must lie between the opening date and today.
            if (!item.data_entrega.EstaNullOuMinValue())
            {
                if (item.data_entrega > DateTime.Today)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data de ENTREGA FUTURA Recusada !",
                       CorFundo.Negativo, 0);
                    dataEntregaTextBox.Focus();
                    return false;
                }

                if (item.data_entrega < item.data_ordem_servico)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data de ENTREGA ANTERIOR à Abertura da O.S. !",
                   CorFundo.Negativo, 0);
                    dataEntregaTextBox.Focus();
                    return false;
                }
            }
            // For example, with a delivery date set and situ_ordem_servico "E", the record is
            // saved with situ_entrega "E" and situ_ordem_servico "S". Clearing the date sets
            // situ_entrega back to "A" and leaves situ_ordem_servico as it is.
            item.situ_entrega = (item.data_entrega.EstaNullOuMinValue() ? "A" : "E");
            if (item.situ_entrega == "E" && item.situ_ordem_servico == "E") item.situ_ordem_servico = "S";
            return true;
        }

        /// <summary>
        /// These remaining callbacks add no checks; each returns true or does nothing, so the host
        /// proceeds.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        private void ClientePesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The popup list is filtered to 'C' relationships. It writes the chosen item back into
            // clienteComboBox as a RelacionamentosItem, the same type as the combo's ItemsSource.
            // ShowDialog blocks until the popup closes.
            ListaRelacionamentos listaBase = new ListaRelacionamentos('C');
            listaBase.ListaBaseTela.AbertaComoPopup = true;
            listaBase.ListaBaseTela.ComboBoxRetornoPesquisa = clienteComboBox;
            listaBase.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);
            Popup popup = new Popup(listaBase, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void EspelhoOSButton_Click(object sender, RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            RelatorioBase relatorioBase = new RelatorioBase("Espelho de O.S.", "", (new Relatorios.EspelhoOrdemServicoEquipamento()), false);
            relatorioBase.FonteDeDadosLocal = true;

            // The list holds two records built from the same current order, so the mirror report
            // receives that order twice.
            List<OrdemServicoEquipamentoItem> lista = new List<Relatorios.OrdemServicoEquipamentoItem>()
                        {
                            new OrdemServicoEquipamentoItem((View.CurrentItem as ralritor_o_s_equipamento)),
                            new OrdemServicoEquipamentoItem((View.CurrentItem as ralritor_o_s_equipamento))
                        };
            relatorioBase.ClasseRelatorio.SetDataSource(lista);
            // The footer takes the company's ticket footer parameter, which the 80mm ticket also
            // uses.
            relatorioBase.DefineParametro("msgRodape", GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));
            var t = new Report(relatorioBase, true, false);

            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        #region SituacaoButtonOnClick

        /// <summary>
        /// This unlocks the delivery and status fields on a saved order. If View is not already
        /// editing, the enclosing DetalheBase is first switched into edit mode by showing save,
        /// hiding alter and setting EstaEditando. The button disables itself so the switch happens
        /// once.
        /// </summary>
        private void SituacaoButtonOnClick(object sender, RoutedEventArgs e)
        {
            situacaoButton.IsEnabled = false;
            if (!View.IsEditingItem)
            {
                // TryFindParent walks up the visual tree to the DetalheBase that hosts this grid.
                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;
                TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Collapsed;
                TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = true;
            }

            situacaoOrdemServicoComboBox.defineEditavel(true);
            dataEntregaTextBox.defineEditavel(true);
            horaEntregaTextBox.defineEditavel(true);
            atendenteEntregaTextBox.defineEditavel(true);
            valorTotalTextBox.defineEditavel(true);

            situacaoOrdemServicoComboBox.Focus();
        }
        #endregion SituacaoButtonOnClick

        private void clienteComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler acts only while a new order is being added, so selecting a client on an
            // existing order leaves the typed name and phone intact.
            if (View != null && View.IsAddingNew && clienteComboBox != null && clienteComboBox.SelectedValue != null)
            {
                // int.Parse throws if the selected value is not an integer.
                int codigoCliente = int.Parse(clienteComboBox.SelectedValue.ToString());

                var clienteSel = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == codigoCliente);

                if (codigoCliente >= 5)
                {
                    if (clienteSel != null)
                    {
                        nomeConsumidorTextBox.Text = clienteSel.nome_razao_social.Trunca(45);
                        // For example, primary "3333" with mobile "9999" gives "3333/9999",
                        // primary alone gives "3333/", and mobile alone gives "9999".
                        foneContatoTextBox.Text = clienteSel.fone_primario == null ? "" : clienteSel.fone_primario + "/";
                        foneContatoTextBox.Text += clienteSel.fone_celular == null ? "" : clienteSel.fone_celular;
                    }
                }
            }
        }

        private void dataEntregaTextBox_SourceUpdated(object sender, RoutedEventArgs e)
        {
            // Three cases follow. A new delivery date with no attendant stamps the time and user.
            // A cleared date resets both to zero and empty. A date with an attendant already set
            // keeps both.
            ralritor_o_s_equipamento item = View.CurrentItem as ralritor_o_s_equipamento;

            if (!item.data_entrega.EstaNullOuMinValue() && string.IsNullOrEmpty(item.nome_atendente_entrega))
            {
                // For example, 14:37:52 is 877.87 minutes, which floors to 877 and stores
                // 14:37:00.
                item.hora_entrega = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
                item.nome_atendente_entrega = UsuarioRegistrado.nome_usuario;
                item.nome_atendente_entrega = item.nome_atendente_entrega.Trunca(15);
            }
            else if (item.data_entrega.EstaNullOuMinValue())
            {
                item.hora_entrega = (TimeSpan.Parse("00:00:00"));
                item.nome_atendente_entrega = "";
            }

            horaEntregaTextBox.Text = item.hora_entrega.ToString();
            atendenteEntregaTextBox.Text = item.nome_atendente_entrega;
            // The hour and attendant fields stay editable only while a delivery date is present.
            horaEntregaTextBox.defineEditavel(!item.data_entrega.EstaNullOuMinValue());
            atendenteEntregaTextBox.defineEditavel(!item.data_entrega.EstaNullOuMinValue());
        }

        private void TicketButton_OnClick(object sender, RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            RelatorioBase relatorioBase = new RelatorioBase("Ticket de O.S.", "", (new Relatorios.EspelhoOrdemServicoEquipamento80mm()), false);
            relatorioBase.FonteDeDadosLocal = true;

            // The 80mm ticket gets a single record of the current order, unlike the two-record
            // mirror.
            List<OrdemServicoEquipamentoItem> lista = new List<Relatorios.OrdemServicoEquipamentoItem>()
                        {
                            new OrdemServicoEquipamentoItem((View.CurrentItem as ralritor_o_s_equipamento))
                        };
            relatorioBase.ClasseRelatorio.SetDataSource(lista);
            relatorioBase.DefineParametro("msgRodape", GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));
            var t = new Report(relatorioBase, true, false);

            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }
    }
}
