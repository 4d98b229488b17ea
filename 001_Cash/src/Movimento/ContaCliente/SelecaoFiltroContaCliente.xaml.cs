/*
 * Presents a WPF dialog that lets the user choose a date range and a customer for filtering
 * cash_conta_cliente entries, and exposes that choice as the predicate Filtro. Each time the
 * window is activated, it deletes entries that have no customer code and loads the entries that
 * are not reversals. It then sets the period to span those entries and fills the customer combo
 * with the customers that have entries. If an entry's customer code has no geral_relacionamento
 * row, it creates a placeholder customer and moves it to that code. Confirming validates the
 * dates, sets SelecionadoComSucesso, raises SelecaoSucesso and hides the window so the caller can
 * read Filtro.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MySql.Data.MySqlClient;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContaCliente
{
    public partial class SelecaoFiltroContaCliente : INotifyPropertyChanged, IPesquisaComposta
    {

        /// <summary>
        /// Entity context supplied by the caller; the Activated handler reads through it and also
        /// deletes and inserts rows through it.
        /// </summary>
        public CashEntidades Contexto;

        #region Propriedades

        /// <summary>
        /// The period and customer code are static, so every instance of this dialog shares them
        /// and a later dialog starts from the last values set.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short CodigoRelacionamentoAtual;

        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataInicial)));
            }
        }

        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataFinal)));
            }
        }

        public short CodigoRelacionamento
        {
            get { return CodigoRelacionamentoAtual; }
            set
            {
                CodigoRelacionamentoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(CodigoRelacionamento)));
            }
        }

        /// <summary>
        /// Starting with an empty handler lets the setters raise the event without a null check,
        /// even before WPF binds to it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = (sender, args) => { };

        ///Filtro
        public Func<object, bool> Filtro => p => ((p as cash_conta_cliente).data_movimento >= DataInicial
                                                    && (p as cash_conta_cliente).data_movimento <= DataFinal &&
                                                                           ((CodigoRelacionamento == 0 || (p as cash_conta_cliente).codi_relacionamento == CodigoRelacionamento)));

        private bool selecionadoComSucesso;
        /// <summary>
        /// Only confirmarButton_Click sets this to true, and cancelarButton_Click sets it back to
        /// false.
        /// </summary>
        public bool SelecionadoComSucesso { get => selecionadoComSucesso; private set => selecionadoComSucesso = value; }

        #endregion

        public SelecaoFiltroContaCliente(CashEntidades contexto)
        {
            // Clears any wait cursor left by the caller before the window is built.
            Mouse.OverrideCursor = null;
            InitializeComponent();
            Contexto = contexto;
            // Starts with an empty list, so the combo has items to bind to before the first
            // activation runs.
            relacionamentoComboBox.ItemsSource = new List<ItemCaixaCombinacao>();
            DataContext = this;
            Activated += (sender, args) =>
            {      
                // Loads, untracked, only the entries whose codi_conta_estornado and
                // codi_conta_estorno are both 0, ordered by customer name.
                List<cash_conta_cliente> cashContaClientes = Contexto.cash_conta_cliente.Where(p => p.codi_conta_estornado == 0 && p.codi_conta_estorno == 0).OrderBy(q => q.geral_relacionamento.nome_razao_social).AsNoTracking().ToList();
                if (cashContaClientes.Any(p => p.codi_relacionamento.EstaNuloOuZero()))
                {
                    // Deletes the tracked copies of entries with a null or zero customer. The
                    // untracked list above still holds them, which is why the loop below skips
                    // null and zero codes.
                    Contexto.cash_conta_cliente.Where(p => p.codi_relacionamento == null || p.codi_relacionamento == 0).ToList().ForEach(Contexto.cash_conta_cliente.DeleteObject);
                    Contexto.SaveChanges();
                }
                
                ///Ajuste para reutilização da instância.
                DataInicial = new DateTime(DateTime.Today.Year,DateTime.Today.Month,1); 
                // Keeps the end date from an earlier use of the dialog; it falls back to today
                // only when no end date has ever been set.
                DataFinal = DataFinal == DateTime.MinValue ? DateTime.Today : DataFinal;

                if (cashContaClientes.Any())
                {
                    ///Ajusta o período corretamente/
                    DataInicial = cashContaClientes.Min(p => p.data_movimento).Value;
                    // The end date can only move later. If the kept end date is 10 Mar and the
                    // latest entry is 5 Mar, it stays 10 Mar; if the latest entry is 20 Mar, it
                    // becomes 20 Mar.
                    DateTime novaDataFinal = cashContaClientes.Max(p => p.data_movimento).Value;
                    if (novaDataFinal > DataFinal) DataFinal = novaDataFinal;

                    List<ItemCaixaCombinacao> itens = new List<ItemCaixaCombinacao>();
                    // One combo item per distinct customer code found in the loaded entries.
                    List<short?> relacionamentos = cashContaClientes.Select(p => p.codi_relacionamento).Distinct().ToList();

                    if (relacionamentos.Count > 0)
                    {
                        foreach (var item in relacionamentos)
                        {
                            if (!item.EstaNuloOuZero())
                            {                                
                                ///Conserta cadastros com erro, onde um movimento com o código 1 apareceu no IMPORTAR
                                geral_relacionamento relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == item.Value);

                                // The entry refers to a customer code with no geral_relacionamento
                                // row, so a placeholder customer is built for it.
                                if (relacionamento == null)
                                {
                                    relacionamento = new geral_relacionamento
                                    {
                                        nome_razao_social = "? CORRIGIR CADASTRO INCONSISTENTE",
                                        nome_fantasia = "? CORRIGIR CADASTRO INCONSISTENTE",
                                        esta_civil = "N",
                                        codi_empresa = EmpresaRegistrada.codi_empresa,
                                        ///Reusa o codigo do movimento errado para criar um cliente
                                        nume_codigo_reduzido = item.Value,
                                        stat_ativo = true
                                    };

                                    // Borrows the consumer name and company from a ralritor_venda
                                    // row that has the same customer code, when one exists. The
                                    // name is passed through Trunca with 60.
                                    var v = Contexto.ralritor_venda.FirstOrDefault(p => p.codi_relacionamento_cliente == item.Value);
                                    if (v != null)
                                    {
                                        ///Improvisa nome para identificação
                                        relacionamento.nome_razao_social = ("? CORRIGIR CADASTRO:" + v.nome_consumidor).Trunca(60);
                                        relacionamento.nome_fantasia = ("? CORRIGIR CADASTRO:" + v.nome_consumidor).Trunca(60);
                                        relacionamento.codi_empresa = v.codi_empresa;
                                    }
                                    
                                    relacionamento.tipo_relacionamento = "C";
                                    relacionamento.tipo_fisica_juridica = "F";
                                    Contexto.geral_relacionamento.AddObject(relacionamento);
                                    // The placeholder is saved first so the database assigns its
                                    // key, which the next line reads back.
                                    Contexto.SaveChanges();

                                    short codiRelacionamento = relacionamento.codi_relacionamento;

                                    try
                                    {
                                        ///Anexa o código do cliente nas movimentações do banco que contem o código errado.
                                        var myConnection = new MySqlConnection("server=" + Settings.Default.enderecoBanco + ";database=" +
                                                                               Settings.Default.nomeBanco + "; uid=" +
                                                                               Login.UserBanco + "; password=" +
                                                                               Login.PasswordBanco + "; port=" +
                                                                               Login.PortaMySqlServer);
                                        myConnection.Open();
                                        // Runs outside the entity context. It sets the new row's
                                        // codi_relacionamento to the entry's code, item.Value, so
                                        // the entries now point at an existing customer.
                                        MySqlCommand comando = new MySqlCommand("UPDATE geral_relacionamento SET codi_relacionamento = @codigoNovo WHERE codi_relacionamento = @codigoAtual;", myConnection)
                                        {
                                            CommandType = CommandType.Text
                                        };
                                        comando.Parameters.AddWithValue("@codigoNovo", item.Value);
                                        comando.Parameters.AddWithValue("@codigoAtual", codiRelacionamento);
                                        var transaction = myConnection.BeginTransaction();
                                        comando.ExecuteNonQuery();
                                        transaction.Commit();
                                        myConnection.Close();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // Any exception in the block above is caught and ignored, and
                                    // this refresh still runs. StoreWins reloads the tracked
                                    // customers so the context sees the key change made through
                                    // the separate connection.
                                    Contexto.Refresh(RefreshMode.StoreWins, Contexto.geral_relacionamento);
                                }
                                
                                // The item's text is the placeholder name when one was just
                                // created, otherwise the stored customer name.
                                itens.Add(new ItemCaixaCombinacao()
                                {
                                    chaveNumerica = item.Value,
                                    texto = relacionamento.nome_razao_social
                                });
                            }
                        }
                    }
                    // The first item, key 0, means every customer. Selecting it makes Filtro let
                    // every customer's entries in the period through.
                    itens.Insert(0, new ItemCaixaCombinacao(null,0,"TODOS"));
                    relacionamentoComboBox.ItemsSource = itens;
                    relacionamentoComboBox.SelectedIndex = 0;
                    CodigoRelacionamento = (short)relacionamentoComboBox.SelectedValue;
                }

                relacionamentoComboBox.SelectedIndex = 0;
                // With no entries, the combo keeps the empty list from the constructor, so there
                // is no selected value and the code falls back to 0, meaning all customers.
                CodigoRelacionamento = (relacionamentoComboBox.SelectedValue as short?) ?? 0;
                // The text boxes are filled directly from the properties; on confirm they are
                // parsed back into the properties.
                dataInicialTextBox.Text = DataInicial.ToShortDateString();
                dataFinalTextBox.Text = DataFinal.ToShortDateString();
                relacionamentoComboBox.Focus();
            };
            PropertyChanged += (sender, args) =>
            {

            };
        }

        /// <summary>
        /// Raised with null sender and args just before the window hides after a valid
        /// confirmation.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {           
            // A negative index means no item is selected in the combo.
            if (relacionamentoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Cliente não foi selecionado corretamente.", CorFundo.Alerta);
                relacionamentoComboBox.Focus();
            }
            else
            {
                DateTime temp;

                // The start date is read only while its box is visible; otherwise DataInicial
                // keeps the value set at activation.
                if (dataInicialTextBox.Visibility == Visibility.Visible)
                {
                    if (DateTime.TryParse(dataInicialTextBox.Text, out temp))
                        DataInicial = temp;
                    else
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data Inválida:" +
                         dataInicialTextBox.Text + ".", CorFundo.Erro);
                        dataInicialTextBox.Focus();
                        return;
                    }
                } 
                // The end date is always parsed. An unparsable value shows an error, moves focus
                // to that box and leaves the window open.
                if (DateTime.TryParse(dataFinalTextBox.Text, out temp))
                    DataFinal = temp;
                else
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data Inválida:" +
                     dataFinalTextBox.Text + ".", CorFundo.Erro);
                    dataFinalTextBox.Focus();
                    return;
                }

                // A range like 10 Mar to 5 Mar is refused with an alert, and SelecionadoComSucesso
                // stays unchanged.
                if (DataFinal < DataInicial)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final " +
                                            "NÃO PODE SER ANTERIOR a Data Inicial.", CorFundo.Alerta);
                    dataInicialTextBox.Focus();
                }
                else
                {
                    SelecionadoComSucesso = true;
                    SelecaoSucesso(null, null);
                    // Hide rather than Close keeps the instance, with its context and handlers,
                    // available to be shown again.
                    Hide();
                }
            }
        }

        /// <summary>
        /// Handled in the preview phase, so Escape and F9 act before the focused child control sees
        /// the key.
        /// </summary>
        private void SelecaoFiltroRelacionamento_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Escape acts like the cancel button.
                cancelarButton_Click(null, null);
            }
            else
                if (e.Key == Key.F9)
                {
                    // F9 runs the same validation as the confirm button.
                    confirmarButton_Click(null, null);
                    e.Handled = true;
                }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hiding without raising SelecaoSucesso tells the caller, through
            // SelecionadoComSucesso being false, that nothing was chosen.
            Hide();
        }

        private void SelecaoFiltroRelacionamento_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores the owner's opacity to full when the dialog closes.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void todosClientesButton_Click(object sender, RoutedEventArgs e)
        {
            relacionamentoComboBox.ItemsSource =
               new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "TODOS").ListaItens;
            // Resets the selection to the first item of the new list.
            relacionamentoComboBox.SelectedIndex = 0;
            relacionamentoComboBox.Focus();
        }
    }
}
