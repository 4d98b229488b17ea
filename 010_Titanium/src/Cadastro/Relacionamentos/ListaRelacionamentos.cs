/*
 * Shows relationship records in a searchable grid and handles deletion, a client access dialog and
 * printing an envelope for the selected record. The constructor stores the type filter in both the
 * static field and the instance field. It then builds the columns from system and company
 * parameters and hands the context and the current Colecao to a ListaBase. AplicaPesquisa matches
 * the search text against one string joined from the record's fields, and LoadingRow colors each
 * row by restriction and activity. A detail screen opened from this list relies on the static
 * filter set here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium.Cadastro.Relacionamentos.Relatorios;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.Relacionamentos
{
    /// <summary>
    /// List screen for relationships, filtered by type: 'C' clients, 'F' suppliers, 'T' and 'I'
    /// everything; other values filter by that letter.
    /// </summary>
    public class ListaRelacionamentos : UserControl, Controles.ILista
    {
        /// <summary>
        /// Static, so the most recently opened list decides the filter for DetalheRelacionamentos
        /// and the reports.
        /// </summary>
        public static char FiltroRelacionamentoTipo = 'T';
        /// <summary>
        /// The filter this list was opened with, which its own query keeps using.
        /// </summary>
        private readonly char FiltroLista;
        public Enum PermissaoTela { get { return Permissoes.Titanium_Cadastro_RelacionamentosTL; } }
        private const string Titulo = "Relacionamentos";
        public TitaniumEntidades Contexto;


        public Controles.ListaBase ListaBaseTela { get; private set; }
        /// <summary>
        /// Each read runs a fresh query. When Filtro is set, Where(Filtro) takes a Func rather than
        /// an expression, so the ordered rows are fetched and filtered in memory as they are
        /// enumerated. Without Filtro the result is materialized into a list.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                // Converted to a string before the query because Contains on the type column takes
                // a string.
                var tipoRelacionamentofiltro = FiltroLista.ToString();
                // With 'T' or 'I' every record is listed, inactive included; any other filter lists
                // only active records whose type contains the letter, so a type such as "CF" appears
                // under both 'C' and 'F'.
                var listaRelacionamentos = Contexto.geral_relacionamento.Where(p => FiltroLista == 'T' || FiltroLista == 'I' || (p.tipo_relacionamento.Contains(tipoRelacionamentofiltro) && p.stat_ativo == true)).OrderBy(p => p.nome_razao_social);
                return Filtro != null ? listaRelacionamentos.Where(Filtro) : listaRelacionamentos.ToList();
            }
        }
        public Func<object, bool> Filtro { get; set; }

        public ListaRelacionamentos(char filtroRelacionamentoTipo)
        {
            // The start of the load is recorded before any query or column is built.
            Principal.HoraInicioCarga = DateTime.Now;
            
            // Set before the columns and titles below, which read the static field. Setting it
            // later would make them use the previous list's filter.
            FiltroRelacionamentoTipo = FiltroLista = filtroRelacionamentoTipo;

            // This context belongs to the list: ListaBase receives it, and the deletion handler
            // saves through it.
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            // Widths are passed as fractions. The third header reads "Fazenda" only when three
            // things hold: the system name, without hyphens and in upper case, is "FARMS" (so
            // "Farms" or "FAR-MS" qualify), seedling activity is on, and the filter is 'C'. The
            // CPF/CNPJ column binds "." so its converter receives the whole record.
            var colunasLista = new List<DataGridColumn>
                                   {
                                        new ColunaTexto("Código", new Binding("nume_codigo_reduzido"), 0.05,AlinhamentoColuna.ESQUERDA),
                                        new ColunaTexto("Nome/Razão Social", new Binding("nome_razao_social"), 0.28,AlinhamentoColuna.ESQUERDA),
                                        new ColunaTexto(Login.NomeSistema.Replace("-","").ToUpper() == "FARMS" && Login.AtividadeSementeira && FiltroRelacionamentoTipo == 'C' ? "Fazenda" : "Nome Fantasia", new Binding("nome_fantasia"), 0.2,AlinhamentoColuna.ESQUERDA),
                                        new ColunaTexto("Nº Celular", new Binding("fone_celular")
                                                                          {
                                                                            Converter = new ConversorNumTelefone()
                                                                          }, 0.13,AlinhamentoColuna.ESQUERDA),
                                        new ColunaTexto("Nº Telefone", new Binding("fone_primario")
                                                                          {
                                                                              Converter = new ConversorNumTelefone()
                                                                          }, 0.13,AlinhamentoColuna.ESQUERDA),
                                        new ColunaTexto("CPF ou CNPJ",new Binding(".")
                                                                          {
                                                                              Converter = new ConversorCpfOuCnpjRelacionamento()
                                                                          }, 0.13,AlinhamentoColuna.CENTRO),
                                        new ColunaTexto("Insc.Estadual", new Binding("nume_ie"), 0.1,AlinhamentoColuna.ESQUERDA),
                                        new ColunaTexto("Bairro", new Binding("ende_bairro"), 0.07,AlinhamentoColuna.ESQUERDA),
                                        new ColunaTexto("Município", new Binding("sistema_municipio.nome_municipio"), 0.14,AlinhamentoColuna.ESQUERDA),
                                     };
            // Limit columns are shown for every filter except 'F', and each one only when its
            // company parameter is exactly "S".
            if (FiltroRelacionamentoTipo != 'F' && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_LIMITE_PARA_VENDAS_A_PRAZO_SN) == "S")
                colunasLista.Add(new ColunaTexto("Lim.A Prazo", new Binding("limi_disponivel") { StringFormat = "{0:n2}" }, 0.1, AlinhamentoColuna.DIREITA));
            if (FiltroRelacionamentoTipo != 'F' && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_LIMITE_CARTAO_PRE_PAGO_SN) == "S")
                colunasLista.Add(new ColunaTexto("Lim.Pré-Pago", new Binding("limi_pre_pago") { StringFormat = "{0:n2}" }, 0.1, AlinhamentoColuna.DIREITA));
            // Colecao is read once here. Filtro is still null at this point, so ListaBase receives
            // a materialized list.
            ListaBaseTela = new Controles.ListaBase(Titulo, Contexto, Colecao, colunasLista)
                                {
                                    TipoJanelaRelatorio = typeof(RelatorioWindow),
                                    TipoTelaDetalhe = typeof(DetalheRelacionamentos)
                                };
            // The client access button appears only on a database whose name contains
            // "VALRAZO_SISTEMAS" and for users holding that permission.
            if (Settings.Default.nomeBanco.ToUpper().Contains("VALRAZO_SISTEMAS")  && 
                GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_MonitorarAcessoDeClienteValrazoSN,TipoPermissao.Sim))
                ListaBaseTela.AdicionaNovoBotaoOperacao("Acesso Cli", "Ctrl A", AcessoCliButton_Click, Controles.ListaBase.AlinhamentoBotao.DIREITA);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Envelope", "Ctrl E", envelopeButton_Click, Controles.ListaBase.AlinhamentoBotao.DIREITA);
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            // Search parameters are added in this order: Nome, Código, CNPJ, CPF, then Banco de
            // Dados when allowed. AplicaPesquisa checks index 4, which is the position of that
            // fifth parameter.
            ListaBaseTela.AdicionaParametroPesquisa("Nome", "nome_razao_social");
            ListaBaseTela.AdicionaParametroPesquisa("Código", "nume_codigo_reduzido");
            ListaBaseTela.AdicionaParametroPesquisa("CNPJ", "nume_cnpj");
            ListaBaseTela.AdicionaParametroPesquisa("CPF", "nume_cpf");
            if (Login.BancoAdmValrazo) {
                // Bound to the same field as Nome. When this option is selected, AplicaPesquisa
                // adds the license database names to the searched text.
                ListaBaseTela.AdicionaParametroPesquisa("Banco de Dados", "nome_razao_social");
            }

            // Restricted records get red text and inactive ones a light gray background. Both
            // outcomes set a value, so a reused row container does not keep the colors of a
            // previous record. Items that are not geral_relacionamento are left as they are.
            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                if (args == null) return;
                var relacionamento = args.Row.DataContext as geral_relacionamento;
                if (relacionamento != null)
                {
                    if (relacionamento.stat_restricao)
                        args.Row.Foreground = Brushes.Red;
                    else
                        args.Row.Foreground = Brushes.Black;

                    if (relacionamento.stat_ativo)
                        args.Row.Background = Brushes.White;
                    else
                        args.Row.Background = Brushes.LightGray;

                }

            };
                    
            AddChild(ListaBaseTela);
            // 'T' and any other letter keep the title given to ListaBase.
            switch (FiltroRelacionamentoTipo)
            {
                case 'C':
                    ListaBaseTela.Titulo = "Clientes";
                    break;
                case 'F':
                    ListaBaseTela.Titulo = "Fornecedores";
                    break;
                case 'I':
                    ListaBaseTela.Titulo = "Clientes e Fornecedores (Ativos e  Inativos)";
                    break;
            }


        }


        private void AcessoCliButton_Click(object sender, RoutedEventArgs e)
        {
            // Modal, and owned by the window that holds this list.
            SelecaoAcessoCliente selecaoAcessoCliente = new SelecaoAcessoCliente(Contexto) { Owner = Window.GetWindow(this) };
            selecaoAcessoCliente.ShowDialog();
        }
        
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var registroSelecionado = (geral_relacionamento)ListaBaseTela.ItemSelecionado;
            // Label used in the messages: "F" gives Fornecedor, "C" gives Cliente, and any other
            // type, such as "CF", gives Cliente & Fornecedor.
            string tipo_relac = (registroSelecionado.tipo_relacionamento == "F") ? "Fornecedor" : ((registroSelecionado.tipo_relacionamento == "C") ? "Cliente" : "Cliente & Fornecedor");
            // A non-empty answer from SolicitarExclusao is the reason the deletion is refused; it
            // is shown and nothing is deleted. Only an empty string lets the deletion go on to the
            // user's confirmation.
            string ret = GerenciadorExclusao.SolicitarExclusao(registroSelecionado);
            if (ret != "")
            {
                MensagemAlerta.Exibe(ret, CorFundo.VERMELHO);
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao(tipo_relac + " " + registroSelecionado.nome_razao_social + " / " + registroSelecionado.nome_fantasia)) return;
            ((TitaniumEntidades)ListaBaseTela.Contexto).geral_relacionamento.DeleteObject((geral_relacionamento)ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe("Ok. " + tipo_relac + " " + registroSelecionado.nome_razao_social + " / " + registroSelecionado.nome_fantasia + " excluído com sucesso.", CorFundo.ROXO);
        }

        public bool AplicaPesquisa(object o)
        {
            // An empty search text accepts every record.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;

            string filtro = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, TipoString.SPACE).ToUpper();
            
            var registro = o as geral_relacionamento;

            // All searchable fields are joined with "_" into one string, and the search text only
            // has to occur somewhere in it. So "15" matches a record with code 15, but also any
            // CNPJ, CPF or phone that contains those digits.
            string caminho = registro.nume_codigo_reduzido + "_" + TrataString.RemoveAcentos(registro.nome_razao_social + "_" + registro.nome_fantasia, TipoString.SPACE) + "_" + registro.nume_cnpj + "_" + registro.nume_cpf;
            // Optional fields are appended only when present. Phones and the state registration
            // pass through RemoveNaoNumeros first.
            if(!string.IsNullOrEmpty(registro.nume_ie)) caminho = caminho + "_" + TrataString.RemoveNaoNumeros(registro.nume_ie);
            if (!string.IsNullOrEmpty(registro.fone_primario)) caminho = caminho + "_" + TrataString.RemoveNaoNumeros(registro.fone_primario);
            if (!string.IsNullOrEmpty(registro.fone_secundario)) caminho = caminho + "_" + TrataString.RemoveNaoNumeros(registro.fone_secundario);
            if (!string.IsNullOrEmpty(registro.fone_celular)) caminho = caminho + "_" + TrataString.RemoveNaoNumeros(registro.fone_celular);
            if (registro.sistema_municipio != null) caminho = caminho + "_" + TrataString.RemoveAcentos(registro.sistema_municipio.nome_municipio, TipoString.SPACE).ToUpper();

            if (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex == 4)
            {
                // Runs one query per tested record against Login.ContextoTitanium and appends each
                // license's current database name, so typing a database name finds the client that
                // owns it.
                foreach (var banco in Login.ContextoTitanium.sistema_licenca_software.Where(p=> p.codi_relacionamento == registro.codi_relacionamento).ToList())
                {
                    caminho = caminho + "_" + banco.nome_banco_atual ;
                }
            }
            
            return caminho.Contains(filtro);
        }

        private void envelopeButton_Click(object sender, EventArgs e)
        {
            // With nothing selected, the user is warned and no report is built.
            geral_relacionamento relacionamento = (geral_relacionamento)ListaBaseTela.GridPesquisa.SelectedItem;

            if (relacionamento == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você não selecionou um Relacionamento.", CorFundo.AMARELO);
                return;
            }

            var relatorio = new RelatorioBase("EnvelopeOficio", "", new Relatorios.EnvelopeOficio(), false)
            {
                FonteDeDadosLocal = true
            };

            // The report gets a single row. The address reads "logradouro,numero - bairro", the
            // municipality reads "name/state" (or is empty when none is linked), and the CEP is
            // formatted by FormataCep.
            var listaTemp = new List<relatorioRelacionamento> { new relatorioRelacionamento
                                                                            {
                                                                                nomeRazaoSocial = relacionamento.nome_razao_social,
                                                                                endeLogradouro = relacionamento.ende_logradouro + "," + relacionamento.ende_nume + " - " + relacionamento.ende_bairro,
                                                                                nomeMunicipio = relacionamento.sistema_municipio != null ? relacionamento.sistema_municipio.nome_municipio + "/" + relacionamento.sistema_municipio.esta_municipio : "",
                                                                                endeCep = TrataString.FormataCep(relacionamento.ende_cep)
                                                                            }
                                                                       };
            // The one-row list becomes the data source of the report's first table before the
            // report is opened.
            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(listaTemp);
            new Controles.Report(relatorio, true);
        }
    }
}
