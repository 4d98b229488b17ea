/*
 * Backs the detail form for a weighing ticket: it binds to the current frota_pesagem of the shared
 * static View and fills in new tickets. It checks a ticket before saving and works out net weight
 * and grain discounts from the typed values. It can also read weights from a serial-port scale.
 * CalculaPesoLiquido is the hub: typed edits, scale reads and both weight buttons all end in it,
 * and it writes the discount kilos back onto the entity. The EstaFinalizandoTicket flag is set
 * when a half-done ticket is reopened, and is cleared on save or cancel.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.IO.Ports;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Cadastro.Transportadores;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Titanium.Movimento.Pesagem.Relatorios;

namespace Frota.Movimento.Pesagem
{
    public partial class GridDetalhePesagem : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Holds the port of the most recent scale read; each read attempt closes and disposes the
        /// previous one before opening a new one.
        /// </summary>
        private SerialPort PortaSerial;
        private FrotaEntidades Contexto;
        /// <summary>
        /// Shared by every instance and read in the constructor, so it must be assigned before any
        /// GridDetalhePesagem is built.
        /// </summary>
        public static BindingListCollectionView View;
        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Frota_Movimento_PesagemTL;
            }
        }

        List<String> _errosValidacao;
        public List<String> ErrosValidacao
        {
            get
            {
                return _errosValidacao;
            }
            set
            {
                _errosValidacao = value;
            }
        }

        public UIElement PrimeiroCampo
        {
            get
            {
                return operacaoTextBox;
            }
        }

        public BindingListCollectionView ViewAtual
        {
            get
            {
                return View;
            }
        }

        public Panel ContainerCampos
        {
            get
            {
                return camposGrid;
            }
        }

        public GridDetalhePesagem(FrotaEntidades contexto)
        {
            InitializeComponent();
            Contexto = contexto;

            // A null current item is allowed here; the weight totals below are then skipped.
            frota_pesagem itemAtual = View.CurrentItem as frota_pesagem;
            this.DataContext = itemAtual;

            this.ErrosValidacao = new List<string>();
            // Replacing ItemsSource can clear the selection, so the bound value is saved first and
            // put back afterwards.
            var valorEspecie = especieComboBox.SelectedValue;
            especieComboBox.ItemsSource = new Titanium.Utilitarios.EspecieItem(p => p.codi_especie > 0, "Nenhuma").ListaItens;
            especieComboBox.SelectedValue = valorEspecie;

            // Called directly so the truck plate is filled from the transporter already on the
            // ticket.
            this.transportadorComboBox_SourceUpdated(null, null);
            
            // Scale buttons appear only for the RODOWT3000I model with a configured port.
            lerPesoBrutoButton.Visibility = lerPesoTaraButton.Visibility = PontoDeAcesso.mode_balanca_checkout == "RODOWT3000I" && !String.IsNullOrEmpty(PontoDeAcesso.port_balanca_checkout) ? Visibility.Visible : Visibility.Hidden;
            // When the scale is online and the user holds this permission, manual entry of both
            // weights is switched off.
            if (lerPesoBrutoButton.Visibility == Visibility.Visible && GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Frota_Movimento_Pesagem_EditarTicketComBalancaOnline_SN))
            {
                pesoBrutoTextBox.IsEnabled = pesoTaraTextBox.IsEnabled = false;
            }

            if (itemAtual is null) return;

            // Computed from the stored entity values rather than the text boxes, e.g. gross 30000
            // and tare 12000 show 18,000.
            this.pesoLiquidoTextBox.Text = (itemAtual.peso_bruto_carga - itemAtual.peso_tara_veiculo).ToString("n0");
            // The dry net subtracts the three stored discounts from the same net figure.
            this.pesoLiquidoSecoTextBox.Text = (itemAtual.peso_bruto_carga - itemAtual.peso_tara_veiculo - itemAtual.peso_desconto_avariado - itemAtual.peso_desconto_impureza - itemAtual.peso_desconto_umidade).ToString("n0");
        }
        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends the row to the shared View, and making it current lets the other
            // handlers find it through View.CurrentItem.
            frota_pesagem itemAtual = (frota_pesagem)View.AddNew();
            this.DataContext = itemAtual;
            View.MoveCurrentTo(itemAtual);

            itemAtual.data_hora_entrada = DateTime.Now;
            itemAtual.nome_usuario = TrataString.Trunca(UsuarioRegistrado.nome_usuario, 20);
            itemAtual.codi_empresa = EmpresaRegistrada.codi_empresa;

            // Codes run per company: the highest existing codi_pesagem plus one, or 1 for a
            // company with no tickets yet.
            int ultimoCodigoPesagem = 0;
            if (Contexto.frota_pesagem.Any(q => q.codi_empresa == EmpresaRegistrada.codi_empresa))
            {
                // The latest ticket of the company also provides defaults for operation, product,
                // origin, destination and notes.
                frota_pesagem pesagemAnterior = Contexto.frota_pesagem.Where(q => q.codi_empresa == EmpresaRegistrada.codi_empresa).OrderByDescending(p => p.codi_pesagem).FirstOrDefault();
                ultimoCodigoPesagem = pesagemAnterior.codi_pesagem;
                itemAtual.desc_operacao = pesagemAnterior.desc_operacao;
                itemAtual.desc_produto = pesagemAnterior.desc_produto;
                itemAtual.orig_carga = pesagemAnterior.orig_carga;
                itemAtual.dest_carga = pesagemAnterior.dest_carga;
                itemAtual.obse_pesagem = pesagemAnterior.obse_pesagem;
            }
            itemAtual.codi_pesagem = ultimoCodigoPesagem + 1;

            // Focus is deferred until the first field becomes visible.
            PrimeiroCampo.IsVisibleChanged += (object sender, DependencyPropertyChangedEventArgs args) => PrimeiroCampo.Focus();
        }
        /// <summary>
        /// Returning false stops the save. A missing transporter is always rejected. Tare above
        /// gross is rejected only when both weights are present.
        /// </summary>
        public bool AntesDeGravar()
        {
            frota_pesagem itemAtual = View.CurrentItem as frota_pesagem;
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_transportador))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", favor informar o Transportador");
                transportadorComboBox.Focus();
                return false;
            }
            if (itemAtual.peso_bruto_carga > 0 && itemAtual.peso_tara_veiculo > 0 && itemAtual.peso_tara_veiculo > itemAtual.peso_bruto_carga)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Peso Líquido ESTÁ NEGATIVO.", CorFundo.Vermelha);
                pesoBrutoTextBox.Focus();
                return false;
            }

            // The exit time is stamped once, on the first save where both weights are present, and
            // an existing time is kept.
            if (GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_hora_saida) && itemAtual.peso_bruto_carga > 0 && itemAtual.peso_tara_veiculo > 0)
                itemAtual.data_hora_saida = DateTime.Now;

            return true;
        }

        public bool EstaFinalizandoTicket = false;
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // The flag is reset on save or cancel, so observacaoTextBox stops sending focus to the
            // save button.
            EstaFinalizandoTicket = false;
            return true;
        }

        public bool AoCancelar()
        {
            EstaFinalizandoTicket = false;
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        private void transportadorPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaTransportadores userControl = new ListaTransportadores(null)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = transportadorComboBox,
                    TipoComboBoxItem = typeof(Titanium.Utilitarios.TransportadoresItem),
                }
            };

            Popup popup = new Popup(userControl, Window.GetWindow(this));
            popup.ShowDialog();
            // StoreWins reloads transporters from the database so ones added or edited in the
            // popup show up, and discards any local changes to them.
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.geral_transportador);
        }

        private void imprimirPesagemButton_Click(object sender, RoutedEventArgs e)
        {
            int codigoPesagem = (View.CurrentItem as frota_pesagem).codi_pesagem;
            GeradorTicketPesagem.GerarEspelhoTicketPesagem(codigoPesagem);
        }

        /// <summary>
        /// Copies the chosen transporter's formatted plate into the plate box; with no transporter
        /// set nothing changes.
        /// </summary>
        private void transportadorComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            frota_pesagem itemAtual = View.CurrentItem as frota_pesagem;
            if (itemAtual != null)
            {
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_transportador))
                {
                    // A transporter no longer in the table leaves the plate as it is.
                    geral_transportador transportador = Contexto.geral_transportador.FirstOrDefault(p => p.codi_transportador == itemAtual.codi_transportador);
                    if (transportador != null) this.placaCaminhaoTextBox.Text = TrataString.FormataPlacaVeiculo(transportador.plac_veiculo);
                }
            }
        }

        private void pesosDigitadosTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            CalculaPesoLiquido();
        }

        private void CalculaPesoLiquido()
        {
            // Events can fire while the XAML is still loading, before every named box exists, so
            // the method waits until all of them do.
            if (this.pesoBrutoTextBox == null || this.pesoDescontoTotalTextBox == null || this.pesoLiquidoSecoTextBox == null || this.pesoLiquidoTextBox == null || pesoTaraTextBox == null || descontoAvariadosTextBox == null || descontoImpurezaTextBox == null || descontoUmidadeTextBox == null) return;

            frota_pesagem itemAtual = View.CurrentItem as frota_pesagem;
            int bruto = 0;
            // Dots are stripped so a value shown as "12.340" parses as 12340; text that does not
            // parse counts as 0.
            int.TryParse(this.pesoBrutoTextBox.Text.Replace(".", ""), out bruto);
            int tara = 0;
            int.TryParse(this.pesoTaraTextBox.Text.Replace(".", ""), out tara);

            // Net is taken from the typed boxes, not the entity, so it follows edits before they
            // are saved.
            this.pesoLiquidoTextBox.Text = (bruto - tara).ToString("n0");

            int codigoEspecieAtual = (View.CurrentItem as frota_pesagem).codi_especie ?? 0;
            decimal percDescAvariado = 0;
            decimal descAvariado = 0;
            decimal percentualAvariado = 0;
            // Swapping dots for commas lets either mark be typed as the decimal separator under a
            // culture whose separator is the comma. A blank or zero percentage leaves the discount
            // at 0.
            if (decimal.TryParse(percentualAvariadosTextBox.Text.Replace('.', ','), out percentualAvariado) && percentualAvariado > 0)
            {
                // Picks the row for the current species with the largest threshold not above the
                // typed percentage. For example, with rows at 1, 2 and 3 and 2.5 typed, the row at
                // 2 applies; with perc_desconto 1.5 and net 10000 the discount is 150.
                farms_tabela_avariado avariado = Contexto.farms_tabela_avariado.Where(p => p.codi_especie == codigoEspecieAtual && p.perc_avariado <= percentualAvariado).OrderByDescending(p => p.perc_avariado).FirstOrDefault();
                if (avariado != null)
                {
                    percDescAvariado = (decimal)(avariado.perc_desconto / 100);
                    descAvariado = Math.Round(percDescAvariado * (bruto - tara), 0);
                }
            }
            // The discount is always written back, so clearing the percentage resets it to 0.
            itemAtual.peso_desconto_avariado = (int)descAvariado;

            decimal percDescImpureza = 0;
            decimal descImpureza = 0;
            decimal percentualImpureza = 0;
            if (decimal.TryParse(percentualImpurezaTextBox.Text.Replace('.', ','), out percentualImpureza) && percentualImpureza > 0)
            {
                // Same threshold lookup as for damaged grain, using the impurity table.
                farms_tabela_impureza impureza = Contexto.farms_tabela_impureza.Where(p => p.codi_especie == codigoEspecieAtual && p.perc_impureza <= percentualImpureza).OrderByDescending(p => p.perc_impureza).FirstOrDefault();
                if (impureza != null)
                {
                    percDescImpureza = (decimal)(impureza.perc_desconto / 100);
                    descImpureza = Math.Round(percDescImpureza * (bruto - tara), 0);
                }
            }
            itemAtual.peso_desconto_impureza = (int)descImpureza;


            decimal percDescUmidade = 0;
            decimal descUmidade = 0;
            decimal percentualUmidade = 0;
            if (decimal.TryParse(percentualUmidadeTextBox.Text.Replace('.', ','), out percentualUmidade) && percentualUmidade > 0)
            {
                // Same threshold lookup, using the moisture table.
                farms_tabela_umidade umidade = Contexto.farms_tabela_umidade.Where(p => p.codi_especie == codigoEspecieAtual && p.perc_umidade <= percentualUmidade).OrderByDescending(p => p.perc_umidade).FirstOrDefault();
                if (umidade != null)
                {
                    percDescUmidade = (decimal)(umidade.perc_desconto / 100);
                    // Moisture is charged on net minus the impurity discount only. For example,
                    // net 10000, impurity 200 and perc_desconto 2 give 0.02 × 9800 = 196.
                    descUmidade = Math.Round(percDescUmidade * ((bruto - tara) - descImpureza), 0);
                }
            }
            itemAtual.peso_desconto_umidade = (int)descUmidade;

            // Sums values already rounded to whole kilos.
            decimal descontoTotal = Math.Round(descAvariado + descImpureza + descUmidade, 0);
            pesoDescontoTotalTextBox.Text = descontoTotal.ToString("n0");
            this.pesoLiquidoSecoTextBox.Text = ((bruto - tara) - descontoTotal).ToString("n0");
        }

        private void especieComboBox_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // The discount panel is enabled only when a species past the first list entry is
            // chosen; a read-only combo or no selection leaves it as it is.
            if (this.especieComboBox.SelectedValue != null && !especieComboBox.IsReadOnly)
                this.tabelaDescontoStackPanel.IsEnabled = (this.especieComboBox.SelectedIndex > 0);
        }

        private void FinalizaTicketButton_Click(object sender, RoutedEventArgs e)
        {
            frota_pesagem itemAtual = View.CurrentItem as frota_pesagem;
            // A ticket with both weights is already complete, so nothing happens.
            if (itemAtual.peso_bruto_carga > 0 && itemAtual.peso_tara_veiculo > 0) return;

            EstaFinalizandoTicket = true;

            // Switches the parent detail screen into edit mode, not insert mode, so the ticket can
            // be saved without pressing the edit button.
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Collapsed;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = true;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo = false;

            // Opens only the missing weight. If both weights are zero, edit mode is set but no box
            // is opened.
            if (itemAtual.peso_bruto_carga > 0 && itemAtual.peso_tara_veiculo == 0)
            {
                pesoTaraTextBox.defineEditavel(true);
                pesoTaraTextBox.Focus();
            }
            else if (itemAtual.peso_bruto_carga == 0 && itemAtual.peso_tara_veiculo > 0)
            {
                pesoBrutoTextBox.defineEditavel(true);
                pesoBrutoTextBox.Focus();
            }
        }

        private void observacaoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // While finalizing, leaving the weight box for the notes field moves straight to the
            // save button.
            if (EstaFinalizandoTicket)
                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();
        }

        /// <summary>
        /// Tries up to five times to open the port at 9600 baud, 8 data bits, no parity and one
        /// stop bit. Each try waits one second and reads whatever bytes have arrived. It returns an
        /// empty string if no try finds the marker.
        /// </summary>
        private String ExecutaLeituraBalanca()
        {
            String pesoRetorno = "";
            String NomePorta = PontoDeAcesso.port_balanca_checkout;
            short tentativaPesagem = 1;
            int bauds = 9600;
            int databits = 8;
            while (tentativaPesagem <= 5)
            {
                if (this.PortaSerial != null && this.PortaSerial.IsOpen)
                    this.PortaSerial.Close();
                if (this.PortaSerial != null)
                    this.PortaSerial.Dispose();
                try
                {
                    this.PortaSerial = new SerialPort(NomePorta, bauds, Parity.None, databits, StopBits.One);
                    this.PortaSerial.Open();
                    System.Threading.Thread.Sleep(1000);

                    string ByteString = "";
                    while (PortaSerial.BytesToRead > 0)
                    {
                        // Each byte is formatted as two hex digits and parsed back, giving the
                        // character with that byte's code.
                        string Letra = string.Format("{0:X2} ", PortaSerial.ReadByte());
                        ByteString += System.Convert.ToChar(System.Convert.ToUInt32(Letra.Substring(0, 2), 16)).ToString();
                    }
                    // The last marker is used when the buffer holds several readings. Eight
                    // characters are taken from seven past the marker start, one character beyond
                    // the marker itself.
                    if (ByteString.Contains("ST,GS,"))
                    {
                        int inicio = ByteString.LastIndexOf("ST,GS,");
                        pesoRetorno = ByteString.Substring(inicio + 7, 8);

                        this.PortaSerial.Close();
                        this.PortaSerial.Dispose();
                        break;
                    }
                }
                catch (Exception ex)
                {
                    // Errors, including a buffer too short for the substring, are ignored until
                    // the fifth try, which shows the message.
                    if (tentativaPesagem == 5)
                    {
                        MensagemAlerta.Exibe("Falha ao Conectar a Balança na porta " + NomePorta + "\nErro:" + ex.Message, CorFundo.Amarela);
                    }
                }
                finally { tentativaPesagem++; }

                // Reached only when no weight was found, so the port is released before the next
                // try.
                if (this.PortaSerial != null)
                {
                    this.PortaSerial.Close();
                    this.PortaSerial.Dispose();
                }
            }
            return pesoRetorno;
        }

        private void LerPesoBrutoButton_Click(object sender, RoutedEventArgs e)
        {
            frota_pesagem itemAtual = View.CurrentItem as frota_pesagem;
            String pesoLido = ExecutaLeituraBalanca();
            int valor = 0;
            // An empty or unparsable reading gives 0, which leaves the stored gross weight
            // unchanged.
            Int32.TryParse(pesoLido, out valor);
            if (valor > 0) itemAtual.peso_bruto_carga = valor;
            CalculaPesoLiquido();
        }
        private void LerPesoTaraButton_Click(object sender, RoutedEventArgs e)
        {
            frota_pesagem itemAtual = View.CurrentItem as frota_pesagem;
            String pesoLido = ExecutaLeituraBalanca();
            int valor = 0;
            Int32.TryParse(pesoLido, out valor);
            // As with gross weight, only a positive reading replaces the stored tare.
            if (valor > 0) itemAtual.peso_tara_veiculo = valor;
            CalculaPesoLiquido();
        }

        private void pesoBrutoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F2 in a weight box reads the scale, and Handled stops the key from reaching the box.
            if (e.Key == Key.F2)
            {
                e.Handled = true;
                LerPesoBrutoButton_Click(null, null);
            }
        }
        private void pesoTaraTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F2)
            {
                e.Handled = true;
                LerPesoTaraButton_Click(null, null);
            }
        }

    }
}
