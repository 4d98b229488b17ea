/*
 * Lists ICMS tax-benefit records in a ListaBase grid sorted by NCM, with search by description and
 * NCM, and opens DetalheBeneficioIcms for detail. After confirmation, the "Aplicar Benefícios"
 * header button starts a background job. For each benefit, the job gives its tax combination to
 * every product whose NCM code equals the benefit's NCM, then saves everything through the shared
 * context. The control stays disabled while the job runs. On completion it is re-enabled, the
 * status text is cleared, and the count of changed products or the error is shown.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.BeneficioIcms {
    public sealed class ListaBeneficioIcms : UserControl, ILista {
        private const string Titulo = "Benefícios Fiscais do ICMS";

        public RalritorEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Ralritor_Cadastro_SituacoesTributariasTL;

        public ListaBase ListaBaseTela { get; private set; }

        public ListaBeneficioIcms(RalritorEntidades contexto) {
            // Without a context passed in, the screen opens its own from the connection string.
            Contexto = contexto ?? new RalritorEntidades(ConexaoStringRalritor);

            // The NCM description and combination name columns are derived from the stored codes
            // by converters. The last argument is the column's relative width.
            var colunas = new List<DataGridColumn> {
                new ColunaTexto("Benefício", new Binding("desc_beneficio_icms"), 1.5),
                new ColunaTexto("Nº NCM", new Binding("nume_ncm"), 0.3),
                new ColunaTexto("Descrição NCM", new Binding("nume_ncm") { Converter = new Ralritor.Utilitarios.ConversorDescricaoNcm() }, 0.9),
                new ColunaTexto("Combinação Tributária", new Binding("codi_combinacao_tributaria") { Converter = new Ralritor.Utilitarios.ConversorCombinacaoTributariaNome() }, 1.5)
            };
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) { OcultaBotaoRelatorio = true, TipoTelaDetalhe = typeof(DetalheBeneficioIcms) };
            ListaBaseTela.AdicionaParametroPesquisa("Benefício", "desc_beneficio_icms");
            ListaBaseTela.AdicionaParametroPesquisa("NCM", "nume_ncm");
            ListaBaseTela.AdicionaNovoBotaoCabecalho("Aplicar Benefícios", "Ctrl A", AplicarBeneficiosButton_Click);
            AddChild(ListaBaseTela);
        }

        /// <summary>
        /// Each read runs the query again. With a Filtro, the Func-based Where filters the ordered
        /// rows in memory and lazily. Without one, the rows are loaded into a list.
        /// </summary>
        public IEnumerable<object> Colecao => Filtro != null
                ? Contexto.fiscal_beneficio_icms.OrderBy(p => p.nume_ncm).Where(Filtro)
                : Contexto.fiscal_beneficio_icms.OrderBy(p => p.nume_ncm).ToList();

        public System.Func<object, bool> Filtro { get; set; }

        /// <summary>
        /// An empty search text matches every record.
        /// </summary>
        public bool AplicaPesquisa(object o) {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            var itemCod = o as fiscal_beneficio_icms;
            var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa).ToUpper();
            // The text searched is the uppercased, accent-free description, then "_" and the NCM,
            // e.g. "ISENCAO_12345678". The search text is stripped of accents and uppercased
            // the same way. A null description
            // throws here.
            var coditexto = TrataString.RemoveAcentos(itemCod.desc_beneficio_icms.ToUpper()) + "_" + itemCod.nume_ncm;

            // Substring match, so "1234" finds any NCM containing it, and "ISENCAO_12" spans the
            // end of the description and the start of the NCM.
            return coditexto.Contains(pesquisa);
        }

        private void AplicarBeneficiosButton_Click(object sender, RoutedEventArgs e) {
            // Any answer other than Nao goes ahead. Nao returns focus to the search box.
            if (MensagemAlerta.Pergunta($"{UsuarioRegistrado.nome_usuario}, deseja mesmo aplicar os Benefícios aos Produtos ?") != BotaoSelecao.Nao) {
                // Filled on the worker thread and read only in RunWorkerCompleted, after the work
                // has ended.
                var listaProdutosAfetados = new List<ralritor_produto>();

                var backWork = new System.ComponentModel.BackgroundWorker();
                backWork.WorkerReportsProgress = true;
                backWork.DoWork += delegate (object o, System.ComponentModel.DoWorkEventArgs args) {
                    // The benefits are read untracked because only the products are changed. The
                    // products below are tracked so that SaveChanges writes them.
                    var listaBenef = Contexto.fiscal_beneficio_icms.AsNoTracking().ToList();

                    var cont = 1;
                    foreach (var itemBeneficio in listaBenef) {
                        // Runs on the worker thread, so the main window status is set through the
                        // dispatcher.
                        Dispatcher.Invoke(new Action(() => TreeHelper.TryFindParent<Titanium.Principal>(this).StatusAtual = "Aplicando o Benefício " + itemBeneficio.nume_beneficio_icms + " -- " + cont + "/" + listaBenef.Count));
                        // Products are matched through their NCM navigation's code, not through a
                        // stored NCM field.
                        var listaAplicar = Contexto.ralritor_produto.Where(p => p.fiscal_ncm.nume_codigo_ncm == itemBeneficio.nume_ncm).ToList();
                        foreach (var itemProduto in listaAplicar) {
                            // Products that already have the benefit's combination are skipped, so
                            // the final count covers only real changes.
                            if (itemProduto.codi_combinacao_tributaria == itemBeneficio.codi_combinacao_tributaria)
                                continue;

                            itemProduto.codi_combinacao_tributaria = itemBeneficio.codi_combinacao_tributaria;
                            listaProdutosAfetados.Add(itemProduto);
                        }
                        cont++;
                    }

                    // One SaveChanges at the end writes every product changed by all benefits.
                    Contexto.SaveChanges();
                };

                // An exception in DoWork arrives here in args.Error and is shown to the user.
                backWork.RunWorkerCompleted += delegate (object o, System.ComponentModel.RunWorkerCompletedEventArgs args) {
                    // The control is re-enabled and the status cleared before the error check, so
                    // the screen is usable again whether or not the job failed.
                    IsEnabled = true;
                    TreeHelper.TryFindParent<Titanium.Principal>(this).StatusAtual = "";
                    if (args.Error != null) {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", erro ao aplicar os Benefícios: " + args.Error.Message, CorFundo.Vermelho);
                        return;
                    }
                    if (listaProdutosAfetados.Count > 0) {
                        MensagemAlerta.Exibe("Foram atualizadas as Combinações Tributárias de " + listaProdutosAfetados.Count + " Produtos.");
                    } else {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", sem produtos para atualizar.", CorFundo.Vermelho);
                    }
                };
                // Focus is cleared and the control is disabled before the job starts, so nothing
                // can be edited while the worker is using the context.
                System.Windows.Input.Keyboard.ClearFocus();
                IsEnabled = false;
                backWork.RunWorkerAsync();
            } else {
                ListaBaseTela.TextoPesquisaTextBox.Focus();
            }
        }
    }
}
