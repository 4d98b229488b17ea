/*
 * A WPF window that splits a point-of-sale sale into installment rows, each row a ParcelaItem
 * control shown in parcelasStackPanel. The constructor works out revenue proportions per cost
 * center and account. It then either generates rows from the payment form's installment count,
 * entry flag and day intervals, or loads the sale's existing installments. Each row's
 * ParcelaGravada handler refreshes the totals and, when a balance remains, appends a row for the
 * rest. Finalizing runs in this order: it saves pending rows whose selected payment means is not
 * 20, then sends the pending rows with value 20 through one TEF request, stamps them with its
 * authorization and NSU, saves them, and numbers the linked receivables. pagamentoFinalizado tells
 * the caller whether the window closed after a completed finalize.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Cash.Utilitarios;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;

using Titanium.Utilitarios;


namespace Ralritor.Movimento.VendaPdv
{
    /// <summary>
    /// Interaction logic for SelecaoParcelas.xaml
    /// </summary>
    public partial class SelecaoParcelas : Window
    {
        /// <summary>
        /// These static codes are shared by every instance and passed to each GravarParcela call.
        /// Both are reset to zero at the start of each finalize. Within this window only the brand
        /// code is ever set afterwards, from an approved TEF reply.
        /// </summary>
        public static short CodigoBandeiraCartao = 0;
        public static short CodigoInstituicaoFinanceira = 0;


        /// <summary>
        /// Set true only just before Close at the end of a successful finalize. Cancel sets it
        /// false, and closing by any other route leaves it false.
        /// </summary>
        public bool pagamentoFinalizado = false;

        /// <summary>
        /// Win32 call used after the TEF request to bring this process's main window back to the
        /// front.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern Boolean SetForegroundWindow(IntPtr hWnd);
        public cash_forma_pagamento FormaPagamento;
        public ralritor_venda_base VendaAtual;
        public RalritorEntidades Contexto;
        /// <summary>
        /// Maps a cost center and operational account pair to that pair's share of the sale's gross
        /// value. For example, a gross value of 200 with 50 in one pair's items stores 0.25.
        /// </summary>
        public Dictionary<ChaveCompostaRateio, decimal> ProporcaoRateio;
        

        /// <summary>
        /// The caller must pass a sale that already has its payment form loaded, because the
        /// installment count, entry flag, intervals and modality all come from
        /// vendaAtual.cash_forma_pagamento.
        /// </summary>
        public SelecaoParcelas(ralritor_venda_base vendaAtual, RalritorEntidades contexto)
        {
            Contexto = contexto;
            InitializeComponent();
            VendaAtual = vendaAtual;
            FormaPagamento = vendaAtual.cash_forma_pagamento;
            // A static flag, so hiding the TEF means applies to every ParcelaItem when this access
            // point's TEF provider is 0.
            MeioDePagamentoItem.OcultaMeioDePagamentoTef = PontoDeAcesso.prov_tef == 0;

            nomeEmpresaLabel.Content = EmpresaRegistrada.nome_fantasia;
            foneEmpresaLabel.Content = TrataString.FormataTelefone(EmpresaRegistrada.fone_primario);
            // Any failure while loading the logo is swallowed, so a bad path or an unreadable
            // image only leaves the image empty.
            if (!string.IsNullOrEmpty(Login.PastaArquivoImagemLogotipo))
            {
                try
                {
                    var logoTipoEmpresa = new BitmapImage();
                    logoTipoEmpresa.BeginInit();
                    logoTipoEmpresa.CacheOption = BitmapCacheOption.Default;
                    logoTipoEmpresa.UriSource = new Uri(Login.PastaArquivoImagemLogotipo);
                    logoTipoEmpresa.EndInit();
                    if (!ReferenceEquals(empresaImage, null)) empresaImage.Source = logoTipoEmpresa;
                }
                catch
                {
                    // ignored
                }
            }

			ProporcaoRateio = new Dictionary<ChaveCompostaRateio, decimal>();
			
			// codi_empresa holds one value, so at most one of the six branches below runs. Each
			// branch groups items by the account and cost center fields whose suffix matches the
			// company number. Items without a product or department are left out.
			if (EmpresaRegistrada.codi_empresa == 1) {
				var vendasAgrupadas = vendaAtual.ralritor_venda_base_item
					.Where(p => p.ralritor_produto != null && p.ralritor_produto.ralritor_departamento_produto != null).GroupBy(p => new
					{
						p.ralritor_produto.ralritor_departamento_produto.codi_conta_operacional_venda_emp1,
						p.ralritor_produto.ralritor_departamento_produto.codi_centro_custo_venda_emp1
					}).ToList();

				foreach (var vendaAgrupada in vendasAgrupadas) {
					// A group is kept only when the gross value is positive, which avoids dividing
					// by zero, and when both codes are nonzero. Dropped groups mean the stored
					// shares can add up to less than 1.
					if ((VendaAtual.valo_bruto.Value > 0) &&
					    (!GerenciadorObjetos.EstaNuloOuZero(vendaAgrupada.Key.codi_centro_custo_venda_emp1)) &&
					    (!GerenciadorObjetos.EstaNuloOuZero(vendaAgrupada.Key.codi_conta_operacional_venda_emp1))) {
						// The share is the group's summed item totals divided by the gross value.
						// For example, items of 30 and 20 in a sale with a gross value of 200 give
						// 0.25.
						ProporcaoRateio.Add(new ChaveCompostaRateio {
							CodigoCentroDeCustos = vendaAgrupada.Key.codi_centro_custo_venda_emp1.Value,
							CodigoContaOperacional = vendaAgrupada.Key.codi_conta_operacional_venda_emp1.Value
						}, vendaAgrupada.Sum(p=> p.valo_total.Value)/VendaAtual.valo_bruto.Value);
					}
				}
			}
			
			if (EmpresaRegistrada.codi_empresa == 2) {
				var vendasAgrupadas = vendaAtual.ralritor_venda_base_item
					.Where(p => p.ralritor_produto != null && p.ralritor_produto.ralritor_departamento_produto != null).GroupBy(p => new
					{
						p.ralritor_produto.ralritor_departamento_produto.codi_conta_operacional_venda_emp2,
						p.ralritor_produto.ralritor_departamento_produto.codi_centro_custo_venda_emp2
					}).ToList();

				foreach (var vendaAgrupada in vendasAgrupadas) {
					if ((VendaAtual.valo_bruto.Value > 0) && (!GerenciadorObjetos.EstaNuloOuZero(vendaAgrupada.Key.codi_centro_custo_venda_emp2)) && (!GerenciadorObjetos.EstaNuloOuZero(vendaAgrupada.Key.codi_conta_operacional_venda_emp2))) {
						ProporcaoRateio.Add(new ChaveCompostaRateio {
							CodigoCentroDeCustos = vendaAgrupada.Key.codi_centro_custo_venda_emp2.Value,
							CodigoContaOperacional = vendaAgrupada.Key.codi_conta_operacional_venda_emp2.Value
						}, vendaAgrupada.Sum(p=> p.valo_total.Value) / VendaAtual.valo_bruto.Value);
					}
				}
			}
			
			if (EmpresaRegistrada.codi_empresa == 3) {
				var vendasAgrupadas = vendaAtual.ralritor_venda_base_item
					.Where(p => p.ralritor_produto != null && p.ralritor_produto.ralritor_departamento_produto != null).GroupBy(p => new
					{
						p.ralritor_produto.ralritor_departamento_produto.codi_conta_operacional_venda_emp3,
						p.ralritor_produto.ralritor_departamento_produto.codi_centro_custo_venda_emp3
					}).ToList();

				foreach (var vendaAgrupada in vendasAgrupadas) {
					if ((VendaAtual.valo_bruto.Value > 0) && (!GerenciadorObjetos.EstaNuloOuZero(vendaAgrupada.Key.codi_centro_custo_venda_emp3)) && (!GerenciadorObjetos.EstaNuloOuZero(vendaAgrupada.Key.codi_conta_operacional_venda_emp3))) {
						ProporcaoRateio.Add(new ChaveCompostaRateio {
							CodigoCentroDeCustos = vendaAgrupada.Key.codi_centro_custo_venda_emp3.Value,
							CodigoContaOperacional = vendaAgrupada.Key.codi_conta_operacional_venda_emp3.Value
						}, vendaAgrupada.Sum(p=> p.valo_total.Value) / VendaAtual.valo_bruto.Value);
					}
				}
			}

			if (EmpresaRegistrada.codi_empresa == 4)
			{
				var vendasAgrupadas = vendaAtual.ralritor_venda_base_item
					.Where(p => p.ralritor_produto != null && p.ralritor_produto.ralritor_departamento_produto != null).GroupBy(p => new
					{
						p.ralritor_produto.ralritor_departamento_produto.codi_conta_operacional_venda_emp4,
						p.ralritor_produto.ralritor_departamento_produto.codi_centro_custo_venda_emp4
					}).ToList();

				foreach (var vendaAgrupada in vendasAgrupadas)
				{
					if ((VendaAtual.valo_bruto.Value > 0) &&
					    (!GerenciadorObjetos.EstaNuloOuZero(vendaAgrupada.Key.codi_centro_custo_venda_emp4)) &&
					    (!GerenciadorObjetos.EstaNuloOuZero(vendaAgrupada.Key.codi_conta_operacional_venda_emp4)))
					{
						ProporcaoRateio.Add(new ChaveCompostaRateio()
						{
							CodigoCentroDeCustos = vendaAgrupada.Key.codi_centro_custo_venda_emp4.Value,
							CodigoContaOperacional = vendaAgrupada.Key.codi_conta_operacional_venda_emp4.Value

						},
							vendaAgrupada.Sum(p => p.valo_total.Value) / VendaAtual.valo_bruto.Value);
					}
				}
			}

			if (EmpresaRegistrada.codi_empresa == 5)
			{
				var vendasAgrupadas = vendaAtual.ralritor_venda_base_item
					.Where(p => p.ralritor_produto != null && p.ralritor_produto.ralritor_departamento_produto != null).GroupBy(p => new
					{
						p.ralritor_produto.ralritor_departamento_produto.codi_conta_operacional_venda_emp5,
						p.ralritor_produto.ralritor_departamento_produto.codi_centro_custo_venda_emp5
					}).ToList();

				foreach (var vendaAgrupada in vendasAgrupadas)
				{
					if ((VendaAtual.valo_bruto.Value > 0) &&
					    (!GerenciadorObjetos.EstaNuloOuZero(vendaAgrupada.Key.codi_centro_custo_venda_emp5)) &&
					    (!GerenciadorObjetos.EstaNuloOuZero(vendaAgrupada.Key.codi_conta_operacional_venda_emp5)))
					{
						ProporcaoRateio.Add(new ChaveCompostaRateio()
						{
							CodigoCentroDeCustos = vendaAgrupada.Key.codi_centro_custo_venda_emp5.Value,
							CodigoContaOperacional = vendaAgrupada.Key.codi_conta_operacional_venda_emp5.Value

						},
							vendaAgrupada.Sum(p => p.valo_total.Value) / VendaAtual.valo_bruto.Value);
					}
				}
			}

			if (EmpresaRegistrada.codi_empresa == 6)
			{
				var vendasAgrupadas = vendaAtual.ralritor_venda_base_item
					.Where(p => p.ralritor_produto != null && p.ralritor_produto.ralritor_departamento_produto != null).GroupBy(p => new
					{
						p.ralritor_produto.ralritor_departamento_produto.codi_conta_operacional_venda_emp6,
						p.ralritor_produto.ralritor_departamento_produto.codi_centro_custo_venda_emp6
					}).ToList();

				foreach (var vendaAgrupada in vendasAgrupadas)
				{
					if ((VendaAtual.valo_bruto.Value > 0) &&
					    (!GerenciadorObjetos.EstaNuloOuZero(vendaAgrupada.Key.codi_centro_custo_venda_emp6)) &&
					    (!GerenciadorObjetos.EstaNuloOuZero(vendaAgrupada.Key.codi_conta_operacional_venda_emp6)))
					{
						ProporcaoRateio.Add(new ChaveCompostaRateio()
						{
							CodigoCentroDeCustos = vendaAgrupada.Key.codi_centro_custo_venda_emp6.Value,
							CodigoContaOperacional = vendaAgrupada.Key.codi_conta_operacional_venda_emp6.Value

						},
							vendaAgrupada.Sum(p => p.valo_total.Value) / VendaAtual.valo_bruto.Value);
					}
				}
			}


			

			// With no installments on the sale, rows are generated from the payment form.
			// Otherwise the existing installments are loaded as rows.
			if (!vendaAtual.ralritor_venda_base_parcela.Any())
            {
                // A null or zero installment count on the payment form falls back to a single
                // installment.
                var numParcelas = ((FormaPagamento.nume_parcelas ?? 0) != 0) ? FormaPagamento.nume_parcelas.Value : (short)1;
                // The entry row is inserted at index 0 before the generated rows are appended, so
                // it always comes first.
                if (TrataBooleano.EhVerdadeiro(FormaPagamento.exig_entrada))
                    CriaParcelaEntrada();
                // Due dates accumulate from the sale date. Each row's date is built on the
                // previous row's date.
                var intervalo = FormaPagamento.dias_intervalo_primeira ?? 0;
                var dataparcela = vendaAtual.data_venda.Value;
                for (var i = 1; i <= numParcelas; i++)
                {
                    // When an entry is required, numbering shifts up by one and the net value is
                    // split among count+1 parts. The share is rounded to 2 places away from zero.
                    // For example, a net value of 100 over 3 installments gives 33.33 each.
                    var parcela = new ralritor_venda_base_parcela
                    {
                        nume_parcela = (short) ((TrataBooleano.EhVerdadeiro(FormaPagamento.exig_entrada))? (i + 1): i),
                        nume_modalidade = FormaPagamento.codi_modalidade_venda,
                        valo_parcela = Math.Round((VendaAtual.valo_liquido??0) /((TrataBooleano.EhVerdadeiro(FormaPagamento.exig_entrada))? numParcelas + 1: numParcelas), 2, MidpointRounding.AwayFromZero)
                    };

                    // Due dates are computed only for the modality codes listed here. For any
                    // other modality, this code does not set data_vencimento.
                    if ((parcela.nume_modalidade == 2) || (parcela.nume_modalidade == 19) ||
                        (parcela.nume_modalidade == 3) || (parcela.nume_modalidade == 20) ||
                        (parcela.nume_modalidade == 5) || (parcela.nume_modalidade == 6))
                    {
                        // Interval cascade: the first row uses the first interval. The second uses
                        // the first-to-second interval, falling back to the first. Later rows use
                        // the second-to-third interval, then the first-to-second, then the first.
                        if ((i == 2))
                        {
                            intervalo = FormaPagamento.dias_intervalo_prim_segunda ?? 0;
                            if (intervalo == 0) intervalo = FormaPagamento.dias_intervalo_primeira ?? 0;
                        }
                        if ((i >= 3)) 
                        {
                            intervalo = FormaPagamento.dias_intervalo_seg_terceira ?? 0;
                            if (intervalo == 0) intervalo = FormaPagamento.dias_intervalo_prim_segunda ?? 0;
                            if (intervalo == 0)  intervalo = FormaPagamento.dias_intervalo_primeira ?? 0;
                        }
                        // An interval of exactly 30 for modality 3 or 20 advances by calendar
                        // month instead of by days. The day is taken each time from the sale date
                        // and clamped to the month's length. So a sale on day 31 falls on the last
                        // day of a 30-day month, then on day 31 again in a following 31-day month.
                        if ((intervalo == 30) && ((parcela.nume_modalidade == 3) || (parcela.nume_modalidade == 20)))
                        {
                            var dia = VendaAtual.data_venda.Value.Day;

                            // The last day of the current due month plus one day gives the first
                            // day of the next month.
                            var proxMes = new DateTime(dataparcela.Year, dataparcela.Month, DateTime.DaysInMonth(dataparcela.Year, dataparcela.Month)).AddDays(1);
                            var diasProxMes = DateTime.DaysInMonth(proxMes.Year, proxMes.Month);
                            if (dia > diasProxMes) dia = diasProxMes;
                            dataparcela = new DateTime(proxMes.Year, proxMes.Month, dia);
                        }
                        else
                        {
                            // In every other case the interval in days is added to the previous
                            // due date.
                            dataparcela = dataparcela.AddDays(intervalo);
                        }
                        parcela.data_vencimento = dataparcela;
                    }
                    parcela.codi_cliente = vendaAtual.codi_relacionamento_cliente;
                    var itemParcela = new ParcelaItem(VendaAtual, parcela, FormaPagamento, Contexto);
                    parcelasStackPanel.Children.Add(itemParcela);
                    // After a row is saved, the totals refresh. If it is the last row, a new row
                    // is added for any balance, or, when fully paid, the cash drawer opens if the
                    // parameter is "S" and focus moves to Finalize. For any other row, focus moves
                    // to the next row's value.
                    itemParcela.ParcelaGravada += (o, args) =>
                    {
                        finalizarButton.Focus();

                        AtualizaTotalizadores();
                        if (parcelasStackPanel.Children.IndexOf(itemParcela) == (parcelasStackPanel.Children.Count - 1))
                        {
                            // The balance is the net value minus the sum of the sale's installment
                            // values; the sum skips null values. For example, net 100 with 60
                            // saved adds a row of 40.
                            var valorNovaParcela = (VendaAtual.valo_liquido??0) - (VendaAtual.ralritor_venda_base_parcela.Sum(p => p.valo_parcela)??0);
                            if (valorNovaParcela > 0)
                            {
                                IncluirParcela(FormaPagamento.codi_modalidade_venda??1, valorNovaParcela);
                            }
                            else
                            {
                                if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_UTILIZA_GAVETA_DINHEIRO_ELETRONICA_SN) == "S")
                                    GerenciadorImpressoras.AcionaGaveta();
                                finalizarButton.Focus();
                            }
                        }
                        else
                        {
                            (parcelasStackPanel.Children[0] as ParcelaItem).valorParcelaTextBox.Foreground = Brushes.Blue;
                            (parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) + 1] as ParcelaItem).valorParcelaTextBox.Focus();
                        }
                    };
                }

                // The rounding gap between the net value and all rows, including an entry row, is
                // added to the first row's displayed value. For example, 3 × 33.33 = 99.99 leaves
                // 0.01, so the first row shows 33.34.
                var totalParcelas = TreeHelper.FindChildren<ParcelaItem>(parcelasStackPanel).Sum(p => p.Parcela.valo_parcela);
                var diferencaArredondamento = VendaAtual.valo_liquido - totalParcelas;
                TreeHelper.FindChildren<ParcelaItem>(parcelasStackPanel).First().valorParcelaTextBox.Text =
                    string.Format("{0:###,###,##0.00}", TreeHelper.FindChildren<ParcelaItem>(parcelasStackPanel).First().Parcela.valo_parcela + diferencaArredondamento);
            }
            else
            {
                // Loaded rows get a simpler handler: whatever the row's position, saving it
                // appends a row whenever a balance remains.
                foreach (var parcela in vendaAtual.ralritor_venda_base_parcela)
                {
                    var itemParcela = new ParcelaItem(VendaAtual, parcela, FormaPagamento, Contexto);
                    parcelasStackPanel.Children.Add(itemParcela);
                    itemParcela.ParcelaGravada += (o, args) =>
                    {
                        finalizarButton.Focus();
                        AtualizaTotalizadores();
                        var valorNovaParcela = (VendaAtual.valo_liquido??0) - (VendaAtual.ralritor_venda_base_parcela.Sum(p => p.valo_parcela)??0);
                        if (valorNovaParcela > 0)
                        {
                            IncluirParcela(FormaPagamento.codi_modalidade_venda??1, valorNovaParcela);
                        }
                    };
                }
              

                
                // When the loaded installments do not cover the net value, a row is added for the
                // rest.
                var valorAgora = (VendaAtual.valo_liquido??0) - (VendaAtual.ralritor_venda_base_parcela.Sum(p=> p.valo_parcela)??0);
                if (valorAgora > 0)
                {
                    IncluirParcela(FormaPagamento.codi_modalidade_venda??1, valorAgora);
                }


            }
            // At least one row exists here: generation always creates at least one, and loading
            // runs only when the sale has installments. The first row is highlighted in blue.
            AtualizaTotalizadores();
            (parcelasStackPanel.Children[0] as ParcelaItem).valorParcelaTextBox.Foreground = Brushes.Blue;
            // A read-only means combo, such as the entry row's, gets focus on the value box.
            // Otherwise the combo gets focus and a system-level Return key press is simulated.
            if ((parcelasStackPanel.Children[0] as ParcelaItem).meioDePagamentoComboBox.IsReadOnly)
                (parcelasStackPanel.Children[0] as ParcelaItem).valorParcelaTextBox.Focus();
            else
            {
                (parcelasStackPanel.Children[0] as ParcelaItem).meioDePagamentoComboBox.Focus();

                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            }

        }

        /// <summary>
        /// Builds the entry row: number 1, modality 1, no due date. Its value is the gross value
        /// divided by the raw installment count plus 1, where a null count counts as 0. For
        /// example, a gross value of 120 with 3 installments gives 30. Unlike the other rows, it
        /// uses the gross value rather than the net.
        /// </summary>
        void CriaParcelaEntrada()
        {
            var parcela = new ralritor_venda_base_parcela
            {
                nume_parcela = 1, nume_modalidade = 1, valo_parcela = Math.Round(((VendaAtual.valo_bruto??0) / ((FormaPagamento.nume_parcelas??0) + 1)), 2, MidpointRounding.AwayFromZero),
                data_vencimento = null, codi_cliente = VendaAtual.codi_relacionamento_cliente
            };
            var itemParcelaEntrada = new ParcelaItem(VendaAtual, parcela, FormaPagamento, Contexto);
            // The entry row's payment means cannot be changed.
            itemParcelaEntrada.meioDePagamentoComboBox.IsReadOnly = true;
            itemParcelaEntrada.ParcelaGravada += (o, args) =>
            {
                AtualizaTotalizadores();
                // When the entry row is the only row, it behaves like a last row: it adds a row
                // for the balance, or opens the drawer and focuses Finalize.
                if (parcelasStackPanel.Children.Count == 1)
                {
                    var valorNovaParcela = (VendaAtual.valo_liquido??0) - (VendaAtual.ralritor_venda_base_parcela.Sum(p => p.valo_parcela)??0);
                    if (valorNovaParcela > 0)
                    {
                        IncluirParcela(FormaPagamento.codi_modalidade_venda??1, valorNovaParcela);
                    }
                    else
                    {
                        if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_UTILIZA_GAVETA_DINHEIRO_ELETRONICA_SN) == "S")
                            GerenciadorImpressoras.AcionaGaveta();
                        finalizarButton.Focus();
                    }
                }
                else 
                {
                    
                    var valorTotalParcelas = 0M;
                    var valorAjuste = 0M;
                    var valorNovaParcelas = 0M;
                    // The number of rows after the entry row, used as the divisor for
                    // redistributing the balance.
                    var numeroParcelas = (short)(parcelasStackPanel.Children.Count -
                                                 parcelasStackPanel.Children.IndexOf(itemParcelaEntrada) - 1);
                    // Rows up to the entry row add their values to the paid total. Each editable
                    // row after it gets an equal share of the rest, and the last row gets the
                    // exact remainder to absorb rounding. For example, net 100 with an entry of 50
                    // and three rows gives 16.67, 16.67 and 100−50−33.34 = 16.66.
                    for (var i = 0; i < parcelasStackPanel.Children.Count; i++)
                    {
                        if (i <= parcelasStackPanel.Children.IndexOf(itemParcelaEntrada))
                        {
                            valorTotalParcelas += (parcelasStackPanel.Children[i] as ParcelaItem).Parcela.valo_parcela ?? 0;
                        }
                        else
                        {
                            // Math.Round without a mode uses banker's rounding here, unlike the
                            // away-from-zero rounding used when generating rows.
                            valorNovaParcelas = Math.Round(((VendaAtual.valo_liquido??0) - valorTotalParcelas) / numeroParcelas, 2);

                            // Rows whose value box is read-only keep their amount and are not
                            // added to the running adjustment.
                            if ((parcelasStackPanel.Children[i] as ParcelaItem).valorParcelaTextBox.IsReadOnly)
                                continue;

                            if (i == parcelasStackPanel.Children.Count - 1)
                            {
                                valorNovaParcelas = (VendaAtual.valo_liquido??0) - valorTotalParcelas - valorAjuste;
                                (parcelasStackPanel.Children[i] as ParcelaItem).Parcela.valo_parcela = valorNovaParcelas;
                                (parcelasStackPanel.Children[i] as ParcelaItem).valorParcelaTextBox.Text = (string.Format("{0:n2}",valorNovaParcelas));
                            }
                            else
                            {
                                (parcelasStackPanel.Children[i] as ParcelaItem).Parcela.valo_parcela =
                                    valorNovaParcelas;
                                (parcelasStackPanel.Children[i] as ParcelaItem).valorParcelaTextBox.Text = (string.Format("{0:n2}", valorNovaParcelas));

                                valorAjuste += valorNovaParcelas;
                            }
                        }
                    }
                    
                    (parcelasStackPanel.Children[1] as ParcelaItem).valorParcelaTextBox.Focus();
                }
            };
            // Insert at index 0 puts the entry row first. The handler looks up its index when it
            // runs, so rows added later are still counted.
            parcelasStackPanel.Children.Insert(0, itemParcelaEntrada);
        }

        

        /// <summary>
        /// valorDigitado lets a caller add a typed value that has not been saved yet. Received is
        /// the installment sum plus that value, and pending is net minus received. A negative
        /// pending amount shows as change: net 100 with 120 received shows 0 pending and 20 change.
        /// It also refreshes the totals of any GridDetalheVendaPdv inside the owner window.
        /// </summary>
        public void AtualizaTotalizadores(decimal valorDigitado=0)
        {
            var vpag = VendaAtual.ralritor_venda_base_parcela.Sum(p => p.valo_parcela) + valorDigitado;
            valorRecebidoLabel.Content = vpag;
                valorTotalLabel.Content = VendaAtual.valo_liquido;
                var vpagar = (VendaAtual.valo_liquido - vpag);
                valorPagarLabel.Content = (vpagar > 0)? vpagar: 0;
                valorTrocoLabel.Content = (vpagar < 0)? (vpagar * -1): 0;

                if (!ReferenceEquals(Owner, null))
                {
                    if (TreeHelper.FindChildren<GridDetalheVendaPdv>(Owner).Any())
                        TreeHelper.FindChildren<GridDetalheVendaPdv>(Owner).First().AtualizaTotaisVenda();
                }
        }

        /// <summary>
        /// Adding a row is blocked while any row still shows its Save button. The user is warned by
        /// name and focus moves to that button. The new row's value is the balance, or 0 when
        /// nothing remains.
        /// </summary>
        private void incluirButton_OnClick(object sender, RoutedEventArgs e)
        {
            var valorNovaParcela = (VendaAtual.valo_liquido??0) - (VendaAtual.ralritor_venda_base_parcela.Sum(p => p.valo_parcela)??0);
            foreach (ParcelaItem itemfor in parcelasStackPanel.Children)
            {
                if (itemfor.gravarButton.Visibility == Visibility.Visible)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                            ", é necessário gravar todas as parcelas antes de incluir uma nova.");
                    itemfor.gravarButton.Focus();
                    return;
                }
            }

            IncluirParcela(VendaAtual.cash_forma_pagamento.codi_modalidade_venda ?? 1,(valorNovaParcela > 0)? valorNovaParcela: 0);
        }

       

        /// <summary>
        /// The new row's number is the count of installments on the sale plus one, not the count of
        /// rows on screen. A modality of 0 becomes 1.
        /// </summary>
        void IncluirParcela(short modalidade=1, decimal valor=0)
        {
            var parcelaNova = new ralritor_venda_base_parcela
            {
                nume_parcela = (short) (VendaAtual.ralritor_venda_base_parcela.Count() + 1),
                nume_modalidade = (short) ((modalidade != 0)? modalidade: 1),
                valo_parcela = valor,
                data_vencimento = null,
                codi_cliente = VendaAtual.codi_relacionamento_cliente
            };
            var itemParcela = new ParcelaItem(VendaAtual, parcelaNova, FormaPagamento, Contexto);
            // After this row is saved: if it is last, a row is added for the balance, or when
            // fully paid the drawer opens and focus moves to Finalize. Otherwise focus moves to
            // the next row's Save button.
            itemParcela.ParcelaGravada += (o, args) =>
                {
                    finalizarButton.Focus();
                    AtualizaTotalizadores();
                    if (parcelasStackPanel.Children.IndexOf(itemParcela) == (parcelasStackPanel.Children.Count - 1))
                    {
                        var valorNovaParcela = (VendaAtual.valo_liquido??0) - (VendaAtual.ralritor_venda_base_parcela.Sum(p=> p.valo_parcela)??0);
                        if (valorNovaParcela > 0) IncluirParcela(VendaAtual.cash_forma_pagamento.codi_modalidade_venda??1, (valorNovaParcela > 0) ? valorNovaParcela : 0);
                        else
                        {
                            if (GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                                Parametros.E_UTILIZA_GAVETA_DINHEIRO_ELETRONICA_SN) == "S"
                            ) GerenciadorImpressoras.AcionaGaveta();
                            finalizarButton.Focus();
                        }
                    }
                    else
                    {
                        (parcelasStackPanel.Children[parcelasStackPanel.Children.IndexOf(itemParcela) +1 ] as ParcelaItem).gravarButton.Focus();
                    }
                };
            parcelasStackPanel.Children.Add(itemParcela);
            if (itemParcela.meioDePagamentoComboBox.IsReadOnly)
                itemParcela.valorParcelaTextBox.Focus();
            else
                itemParcela.meioDePagamentoComboBox.Focus();
            // The Return key press is simulated only when the means combo is editable and its
            // dropdown is closed.
            if (!itemParcela.meioDePagamentoComboBox.IsReadOnly && !itemParcela.meioDePagamentoComboBox.IsDropDownOpen)
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }

        /// <summary>
        /// Shortcuts: Escape cancels, F9 finalizes and Insert adds a row. Return closes the window
        /// only while the close button has focus. Keys whose names contain "Ctrl" (the Control keys
        /// themselves) are ignored.
        /// </summary>
        private void SelecaoParcelas_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled) return;
            if (e.Key.ToString().Contains("Ctrl")) return;
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Return)
            {
                if (fecharButton.IsFocused)
                {
                    e.Handled = true;
                    Close();
                }
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                finalizarButton_Click(null, null);
            }
            else if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirButton_OnClick(null, null);
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            pagamentoFinalizado = false;
            Close();
        }


        /// <summary>
        /// Each phase stops at the first row that fails to save and moves focus to that row's means
        /// combo.
        /// </summary>
        private void finalizarButton_Click(object sender, RoutedEventArgs e)
        {
            var flagParceluasGravadas = true;
            // Both static codes are cleared, so the first save phase passes zeros.
            CodigoInstituicaoFinanceira = CodigoBandeiraCartao = 0;

            // First phase: save the pending rows whose selected means is not 20.
            var parcelas = parcelasStackPanel.Children.Cast<ParcelaItem>()
                .Where(parcelaItem => (parcelaItem.gravarButton.Visibility == Visibility.Visible) && ((short?)parcelaItem.meioDePagamentoComboBox.SelectedValue != 20)).ToList();

            foreach (var itemparc in parcelas)
            {
                var itemParcela = itemparc;

                if (!itemParcela.GravarParcela(CodigoBandeiraCartao, CodigoInstituicaoFinanceira))
                {
                    flagParceluasGravadas = false;
                    itemParcela.meioDePagamentoComboBox.Focus();
                    break;
                }
            }

            if (!flagParceluasGravadas) return;

            // Second phase: the pending rows whose selected means value is 20.
            parcelas = parcelasStackPanel.Children.Cast<ParcelaItem>()
                .Where(parcelaItem => parcelaItem.gravarButton.Visibility == Visibility.Visible && (short?)parcelaItem.meioDePagamentoComboBox.SelectedValue == 20).ToList();

            var numeroAutorizacaoTef = "";
            var nsuTef = "";

            // The TEF request runs only when the access point's provider is 1. With any other
            // provider, these rows are saved with empty authorization and NSU.
            if ((PontoDeAcesso.prov_tef == 1) && (parcelas.Count > 0))
            {
                var valorTotalCartaoCredito = 0M;

                parcelas.ForEach(p =>
                {
                    var valor = 0M;
                    // Dots are removed as group separators before parsing with the current
                    // culture. A value that fails to parse adds 0 to the total.
                    decimal.TryParse(
                        p.valorParcelaTextBox.Text.Replace(".", ""), out valor);
                    valorTotalCartaoCredito += valor;
                });
                var numeroCupomFiscal = VendaAtual.codi_venda.ToString();
                var qtdeParcelas = parcelas.Count;

                var mainWindowPtr = Process.GetCurrentProcess().MainWindowHandle;

                // A single request covers the summed value of all these rows. It uses the sale
                // code as the receipt number and is marked as installments when there is more than
                // one row.
                var flagTefAprovado =
                    GerenciadorTef.GravaReqVendaElgin(numeroCupomFiscal, valorTotalCartaoCredito,
                        (qtdeParcelas > 1) ? TipoVendaTef.Parcelado : TipoVendaTef.AVista,
                        qtdeParcelas);

                SetForegroundWindow(mainWindowPtr);

                if (flagTefAprovado)
                {
                    GerenciadorTef.ConfirmaTransacaoTefElgin();


                    // Every brand is checked, so the last brand whose name contains the returned
                    // brand text sets the brand code.
                    Contexto.cash_bandeira_cartao.ToList().ForEach(p =>
                    {
                        if (p.nome_bandeira_cartao.Contains(GerenciadorTef.BandeiraCartao)) CodigoBandeiraCartao = p.codi_bandeira_cartao;
                    });

                    numeroAutorizacaoTef = GerenciadorTef.NumeroAutorizacao;
                    nsuTef = GerenciadorTef.NsuRetorno;
                    // Approval also requires an authorization number. Without one, the rows are
                    // not saved and focus returns to the first of them.
                    flagTefAprovado = !string.IsNullOrEmpty(numeroAutorizacaoTef);
                }

                if (!flagTefAprovado)
                {
                    parcelas.First().meioDePagamentoComboBox.Focus();
                    flagParceluasGravadas = false;
                }
            }

            if (!flagParceluasGravadas) return;

            MensagemStatus.ExibeStatus("Finalizando a Venda....", CorFundo.Amarelo);
            // Third phase: each row gets the TEF authorization and NSU before it is saved with the
            // brand code found above.
            foreach (var iteParc in parcelas)
            {
                var itemParcela = iteParc;
                itemParcela.Parcela.nume_autorizacao_meio_eletronico = numeroAutorizacaoTef;
                itemParcela.Parcela.nume_nsu_meio_eletronico = nsuTef;

                if (!itemParcela.GravarParcela(CodigoBandeiraCartao, CodigoInstituicaoFinanceira))
                {
                    flagParceluasGravadas = false;
                    itemParcela.meioDePagamentoComboBox.Focus();
                    break;
                }
            }

            if (!flagParceluasGravadas) return;

            // Installments with a receivable get sequential current numbers, in collection order,
            // and the same total. For example, three installments with two receivables give 1 of 2
            // and 2 of 2.
            var seqNumeroParcela = (short) 1;
            var qtdeContasFinanceiras = VendaAtual.ralritor_venda_base_parcela.Where(p => p.cash_conta_receber != null).Count();
            foreach (var itemParcela in VendaAtual.ralritor_venda_base_parcela.ToList())
            {
                if (!GerenciadorObjetos.EstaNuloOuZero(itemParcela.codi_conta_receber))
                {
                    itemParcela.cash_conta_receber.nume_parcela_total = (short)qtdeContasFinanceiras;
                    itemParcela.cash_conta_receber.nume_parcela_atual = seqNumeroParcela;
                    seqNumeroParcela++;
                }

                // An installment tied to a sale return sets that return's status to "L".
                if (!GerenciadorObjetos.EstaNuloOuZero(itemParcela.codi_devolucao_venda))
                    itemParcela.ralritor_devolucao_venda.situ_devolucao = "L";
            }

            pagamentoFinalizado = true;
            Close();
        }

        /// <summary>
        /// The owner is dimmed to 0.3 opacity while this window is active, and opacity is restored
        /// to 1 when it closes.
        /// </summary>
        private void SelecaoParcelas_OnActivated(object sender, System.EventArgs e)
        {
            if (!ReferenceEquals(Owner, null)) Owner.Opacity = 0.3;
        }

        private void SelecaoParcelas_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!ReferenceEquals(Owner, null)) Owner.Opacity = 1;
        }
    }
}
