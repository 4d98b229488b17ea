/*
 * A WPF dialog collects a date range and optional vehicle/machine, stock yard, extraction area,
 * supplier and origin choices for dalvatec_entrada_tora records. It keeps them in static fields
 * and turns them into the predicate Filtro. The combo boxes are filled from lookup lists, keeping
 * only keys that some entry row references, and each list is headed by a catch-all item.
 * Confirming validates and stores the dates, marks SelecionadoComSucesso, raises SelecaoSucesso
 * and hides the window, while cancelling just hides it. Because the state is static, it outlives
 * each instance, and delegates already returned by Filtro see later changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using CheckBox = Titanium.Controles.CheckBox;
using ComboBox = Titanium.Controles.ComboBox;
using MessageBox = System.Windows.MessageBox;
using TextBox = System.Windows.Controls.TextBox;

namespace Dalvatec.Movimento.EntradaToras
{
    public partial class SelecaoFiltroEntradaToras : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        #region AtributosClasse

        /// <summary>
        /// Static, so every instance of the dialog reads and writes the same criteria, and they
        /// stay set across hiding, reopening and new instances.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short MatoExtracaoAtual;
        public static short FornecedorAtual;
        public static short VeiculoMaquinaAtual;
        public static short PatioEstoqueAtual;
        public static string OrigemEntradaToraAtual;

        #endregion

        #region propriedades

        /// <summary>
        /// Each property setter raises this event with its own property name right after writing
        /// the matching static field.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Like every property below, this reads and writes the static field, not instance state,
        /// so two open dialogs would share it.
        /// </summary>
        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public short CodigoMatoExtracao
        {
            get { return MatoExtracaoAtual; }
            set
            {
                MatoExtracaoAtual = value;
                PropertyChanged(this,new PropertyChangedEventArgs("CodigoMatoExtracao"));
            }
        }        
        
        public short CodigoFornecedor
        {
            get { return FornecedorAtual; }
            set
            {
                FornecedorAtual = value;
                PropertyChanged(this,new PropertyChangedEventArgs("CodigoFornecedor"));
            }
        }        
        
        public short CodigoVeiculoMaquina
        {
            get { return VeiculoMaquinaAtual; }
            set
            {
                VeiculoMaquinaAtual = value;
                PropertyChanged(this,new PropertyChangedEventArgs("CodigoVeiculoMaquina"));
            }
        }        
        
        public short CodigoPatioEstoque
        {
            get { return PatioEstoqueAtual; }
            set
            {
                PatioEstoqueAtual = value;
                PropertyChanged(this,new PropertyChangedEventArgs("CodigoPatioEstoque"));
            }
        }        
        
        public string OrigemEntradaTora
        {
            get { return OrigemEntradaToraAtual; }
            set
            {
                OrigemEntradaToraAtual = value;
                PropertyChanged(this,new PropertyChangedEventArgs("OrigemEntradaTora"));
            }
        }

        #endregion
        
        /// <summary>
        /// Each call reads the static values when it is evaluated, not when the delegate is
        /// obtained, so later changes alter results of a delegate already handed out. Every item
        /// must be a dalvatec_entrada_tora, or the cast yields null and the access throws. A code of 0
        /// or origin "T" means no restriction. Both dates are inclusive.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                // Example: with CodigoFornecedor 0, rows of every supplier pass this clause, but
                // with 12 only rows whose codi_relacionamento is 12 pass. All clauses are joined
                // with &&, so a row must satisfy every one.
                return p => (p as dalvatec_entrada_tora).data_entrada_tora >= DataInicial
                            && (p as dalvatec_entrada_tora).data_entrada_tora <= DataFinal
                            && (CodigoVeiculoMaquina == 0 || CodigoVeiculoMaquina == (p as dalvatec_entrada_tora).codi_veiculo_maquina)
                            && (CodigoMatoExtracao == 0 || CodigoMatoExtracao == (p as dalvatec_entrada_tora).codi_mato_extracao)
                            && (CodigoFornecedor == 0 || CodigoFornecedor == (p as dalvatec_entrada_tora).codi_relacionamento)
                            && (CodigoPatioEstoque == 0 || CodigoPatioEstoque == (p as dalvatec_entrada_tora).codi_patio_estoque_tora)
                            && (OrigemEntradaTora == "T" || (p as dalvatec_entrada_tora).tipo_origem_tora == OrigemEntradaTora);
            }
        }


        public SelecaoFiltroEntradaToras()
        {
            // Clears any application-wide cursor override so the dialog shows the normal pointer.
            System.Windows.Input.Mouse.OverrideCursor = null;
            // Set before InitializeComponent, so bindings declared in markup resolve against this
            // instance's properties as soon as they are created.
            DataContext = this;
            InitializeComponent();            
            // Loads the combo boxes and focuses the initial date at construction; the handler
            // never reads its null sender or args.
            limpaFiltrosButton_Click(null, null);
        }


        #region IPesquisaComposta

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        #endregion

        /// <summary>
        /// Escape cancels and F9 confirms. Alt+F10 arrives as Key.System with SystemKey F10, which
        /// the separate check below tests to reload the filters.
        /// </summary>
        private void PopupPesquisaComposta_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if(e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
                // The key is marked handled before cancelling, so no other element also acts on
                // Escape.
                cancelarButton_Click(null, null);
            }
            else if (e.Key == System.Windows.Input.Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
            if (e.Key == System.Windows.Input.Key.System && e.SystemKey == System.Windows.Input.Key.F10)
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Hides instead of closing, so the same window can be shown again; the static criteria are
        /// not rolled back.
        /// </summary>
        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            this.Hide();
        }

        /// <summary>
        /// Runs only on a real close, not on Hide, and restores the owner's opacity to 1.
        /// </summary>
        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Owner != null) this.Owner.Opacity = 1;
        }
        
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // The text is parsed into locals and copied to the static fields, which bypasses the
            // setters and raises no PropertyChanged, only once both dates are valid.
            DateTime dataInicialDigitada, dataFinalDigitada;
            // TryParse uses the current culture's date formats, so the accepted text follows the
            // machine's regional settings.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }
            
            if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.", CorFundo.Vermelho);
                dataFinalTextBox.Focus();
                return;
            }            
            // Equal dates pass this check, so a single-day range is accepted.
            if (dataInicialDigitada > dataFinalDigitada)
            {
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelho);
                dataFinalTextBox.Focus();
                return;
            }
            DataInicialAtual = dataInicialDigitada;
            DataFinalAtual = dataFinalDigitada;

            SelecionadoComSucesso = true;
            // Raised before Hide with a null sender and null args, so handlers can read
            // SelecionadoComSucesso and Filtro while the dialog is still visible.
            SelecaoSucesso.Invoke(null, null);
            Hide();
        }
        
        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // The context is disposed at the end of this block. entrada stays an unexecuted query,
            // and each Any below becomes its own database round trip.
            using (var dbDalvatec = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                var entrada = dbDalvatec.dalvatec_entrada_tora;
                

                #region Veículo/Máquina
                
                // Candidate vehicles are limited to keys above 0, then the loop keeps only those
                // referenced by at least one entry. For example, 30 candidates mean 30 existence
                // queries.
                List<ItemCaixaCombinacao> listaTemp = (new VeiculoMaquinaItem(p=>p.codi_veiculo_maquina > 0)).ListaItens;
                List<ItemCaixaCombinacao> lista = new List<ItemCaixaCombinacao>();
                foreach (ItemCaixaCombinacao item in listaTemp)
                {
                    if (entrada.Any(p => p.codi_veiculo_maquina == item.chaveNumerica))
                        lista.Add(item);
                }
                lista.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

                veiculoMaquinaComboBox.ItemsSource = lista;
                veiculoMaquinaComboBox.SelectedIndex = 0;

                #endregion


                #region Pátio de Estoque
                
                // Same pattern as the vehicle list: positive keys only, kept only when some entry
                // references the yard.
                listaTemp = (new PatioEstoqueToraItem(p=>p.codi_patio_estoque_tora > 0)).ListaItens;
                lista = new List<ItemCaixaCombinacao>();
                foreach (ItemCaixaCombinacao item in listaTemp)
                {
                    if (entrada.Any(p => p.codi_patio_estoque_tora == item.chaveNumerica))
                        lista.Add(item);
                }
                lista.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

                patioEstoqueComboBox.ItemsSource = lista;
                patioEstoqueComboBox.SelectedIndex = 0;                

                #endregion


                #region Mato/Extração
                // Same pattern for extraction areas, checked against codi_mato_extracao of the
                // entries.
                listaTemp = (new MatoExtracaoItem(p=>p.codi_mato_extracao > 0)).ListaItens;
                lista = new List<ItemCaixaCombinacao>();
                foreach (ItemCaixaCombinacao item in listaTemp)
                {
                    if (entrada.Any(p => p.codi_mato_extracao == item.chaveNumerica))
                        lista.Add(item);
                }
                lista.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

                matoExtracaoComboBox.ItemsSource = lista;
                matoExtracaoComboBox.SelectedIndex = 0;                 
                
                #endregion


                #region Fornecedor
                
                // Suppliers are relationships whose tipo_relacionamento contains "F", kept only
                // when some entry's codi_relacionamento matches.
                listaTemp = (new RelacionamentosItem(p=>p.tipo_relacionamento.Contains("F"))).ListaItens;
                lista = new List<ItemCaixaCombinacao>();
                foreach (ItemCaixaCombinacao item in listaTemp)
                {
                    if (entrada.Any(p => p.codi_relacionamento == item.chaveNumerica))
                        lista.Add(item);
                }
                lista.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

                fornecedorComboBox.ItemsSource = lista;
                fornecedorComboBox.SelectedIndex = 0;
                
                #endregion
                
                // Origins are not checked against entries. The leading item gets "T" as its first
                // argument, the same value Filtro treats as no origin restriction.
                var origens = (new OrigemToraItem()).ListaItens;
                origens.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));

                origemEntradaToraComboBox.ItemsSource = origens;
                origemEntradaToraComboBox.SelectedIndex = 0;
            }

            // After a reload, the cursor goes back to the initial date, the first field to fill.
            dataInicialTextBox.Focus();
        }

        /// <summary>
        /// Runs on every activation, including when a hidden dialog is shown again, so typing
        /// always starts at the initial date.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }
}
