/*
 * Rebuilds the fiscal_ncm table from two semicolon-separated text files kept beside the
 * executable, then repoints products whose NCM row disappears. AtualizaNcm does everything in one
 * pass. It reads the IBPT file (codes, descriptions, tax percentages) and the RFB file (codes and
 * descriptions), and keeps only the codes found in the RFB list. It then inserts or refreshes
 * rows, deletes rows no longer listed after moving their products to a similar NCM, and fills
 * missing percentages from a code sharing a prefix. Progress goes out through TarefaAtual and its
 * event, a text report builds up in ResultadoAtualizacao, and a caught exception is kept in
 * ErroOcorrido.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.Ncm
{
    public class GerenciadorNcm
    {
        /// <summary>
        /// Static, so it is shared by every instance; AtualizaNcm sets it at the start and clears
        /// it before each of its return statements, so other code can tell that a run is in
        /// progress.
        /// </summary>
        public static bool AtualizacaoNcmEmAndamento = false;
        /// <summary>
        /// Assigned only where an exception is caught: the auto-increment reset and the two wrapped
        /// SaveChanges calls. The returned message itself carries no exception detail.
        /// </summary>
        public Exception ErroOcorrido;
        /// <summary>
        /// Replaced (not appended) when the insert step finishes, then extended with the removed
        /// count, an Ant/Por pair for each repointed product, and the corrected and to-correct
        /// product totals.
        /// </summary>
        public string ResultadoAtualizacao;
        public event EventHandler TarefaAtualModificada;
        private string tarefaAtual;
        /// <summary>
        /// Setting this raises TarefaAtualModificada with the manager as sender, so every status
        /// change inside the loops reaches subscribers synchronously on the calling thread.
        /// </summary>
        public string TarefaAtual
        {
            get
            {
                return tarefaAtual;
            }
            set
            {
                tarefaAtual = value;
                if (TarefaAtualModificada != null)
                    TarefaAtualModificada(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Atualiza conforme as tabelas do IBPT e da RFB gravadas junto ao executável
        /// </summary>
        public string AtualizaNcm()
        {
            // Returns "Sucesso" on completion or a Portuguese error message; the flag must be
            // cleared on every exit, which is why each early return repeats that assignment.
            AtualizacaoNcmEmAndamento = true;
            TarefaAtual = "Carregando a Tabela Oficial do NCM (IBPT x RFB)...";
            List<fiscal_ncm> tabelaIbpt = new List<fiscal_ncm>();

            // The file name embeds Login.VersaoTabelaNcmAtiva, the same value saved as the table
            // version at the end; if the file is missing, the method returns before touching the
            // database.
            var endereco = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Tabela_NCM_IBPT_MT_" + Login.VersaoTabelaNcmAtiva + ".txt");
            
            if (File.Exists(endereco))
            {
                using (StreamReader sr = new StreamReader(endereco, System.Text.Encoding.Default))
                {
                    string line = sr.ReadLine();
                    while (line != null)
                    {
                        var linha = line.Split(';');
                        // Lines whose first field holds no digits, such as a header, are skipped;
                        // each kept line is read at fields 0 to 4, so it needs five
                        // semicolon-separated fields.
                        if (TrataString.RemoveNaoNumeros(linha[0]).Length > 0)
                        {
                            // Dots are removed and the code is left-padded to 8 digits, e.g.
                            // "0101.21.00" becomes "01012100" and "101" becomes "00000101";
                            // percentages stay as the raw text of fields 2 to 4.
                            tabelaIbpt.Add(new fiscal_ncm
                            {
                                nume_codigo_ncm = linha[0].Replace(".", "").PadLeft(8, '0'),
                                desc_ncm = TrataString.Trunca(linha[1], 200).ToUpper(),
                                perc_imposto_nacional = linha[2],
                                perc_imposto_importacao = linha[3],
                                perc_imposto_estadual = linha[4],
                            });
                        }

                        line = sr.ReadLine();
                    }

                    sr.Close();
                }
            }
            else
            {
                AtualizacaoNcmEmAndamento = false;
                return "Erro ao atualizar Tabela de NCM. Tabela_NCM_IBPT_MT_" + Login.VersaoTabelaNcmAtiva + ".txt NÃO localizada.";
            }

            //Tabela RFB
            endereco = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Tabela_NCM_RFB_03012024.txt");
            if (File.Exists(endereco))
            {
                List<fiscal_ncm> tabelaRfb = new List<fiscal_ncm>();
                using (StreamReader sr = new StreamReader(endereco, System.Text.Encoding.Default))
                {
                    string line = sr.ReadLine();
                    while (line != null)
                    {
                        var linha = line.Split(';');
                        if (TrataString.RemoveNaoNumeros(linha[0]).Length > 0)
                        {
                            tabelaRfb.Add(new fiscal_ncm
                            {
                                nume_codigo_ncm = linha[0].Replace(".", ""),
                                desc_ncm = TrataString.Trunca(linha[1], 200).ToUpper(),
                            });
                        }
                        line = sr.ReadLine();
                    }

                    sr.Close();
                }

                //NCM's que estão na RFB, oriundas de novas portarias NÃO entram no IBPT
                foreach (var item in tabelaRfb)
                {
                    var numeroNcm = item.nume_codigo_ncm;
                    // All scans the whole other list for each item, so each merge pass costs
                    // roughly the product of the two list sizes.
                    if (tabelaIbpt.All(p => p.nume_codigo_ncm != numeroNcm))
                    {
                        tabelaIbpt.Add(new fiscal_ncm
                        {
                            nume_codigo_ncm = numeroNcm,
                            desc_ncm = item.desc_ncm,
                        });
                    }
                }

                //Excluir do IBPT, NCM's que estão divergentes do RFB e não existem e foram excluidos na RFB
                foreach (var item in tabelaIbpt)
                {
                    var numeroNcm = item.nume_codigo_ncm;
                    if (tabelaRfb.All(p => p.nume_codigo_ncm != numeroNcm))
                    {
                        item.nume_codigo_ncm = "";
                    }
                }
                tabelaIbpt.RemoveAll(p => p.nume_codigo_ncm == "");
            }
            else
            {
                AtualizacaoNcmEmAndamento = false;
                return "Erro ao atualizar Tabela de NCM. Tabela_NCM_RFB_03012024.txt NÃO localizada.";
            }
            
            //Insere, atualiza e remove NCM's
            List<fiscal_ncm> ncmRemovidos = new List<fiscal_ncm>();
            using (RalritorEntidades context = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // Timeout in seconds for each store command, here 13 minutes, since the loops
                // below issue many queries and large saves.
                context.CommandTimeout = 780;
                #region Inicializacao variaveis

                int adicionados = 0;
                int removidos = 0;
                int corrigidos = 0;
                int aCorrigir = 0;

                #endregion

                // Tabela de NCM vazia: reinicia o auto incremento do ID em 1
                TarefaAtual = "Verificando novos NCMs...";
                // When the table is empty, a separate MySqlConnection built from the settings and
                // login credentials resets AUTO_INCREMENT so new codi_ncm values start again at 1.
                if (context.fiscal_ncm.Count() == 0)
                {
                    try
                    {
                        MySqlConnection conn = new MySqlConnection("server=" + Titanium.Settings.Default.enderecoBanco + ";database=" + Titanium.Settings.Default.nomeBanco + "; uid=" + Login.UserBanco + "; password=" + Login.PasswordBanco + "; port=" + Login.PortaMySqlServer);
                        conn.Open();
                        MySqlCommand command = new MySqlCommand("ALTER TABLE fiscal_ncm AUTO_INCREMENT = 1;", conn) { CommandType = CommandType.Text };
                        MySqlTransaction transaction = conn.BeginTransaction();
                        command.ExecuteNonQuery();
                        transaction.Commit();
                        conn.Close();
                    }
                    catch (Exception ex)
                    {
                        ErroOcorrido = ex;
                        AtualizacaoNcmEmAndamento = false;
                        return "Não foi possível atualizar a Tabela de NCM ! \n\n";
                    }
                }
                //Adiciona os novos NCM's
                foreach (var itemNcm in tabelaIbpt)
                {
                    // Codes longer than 8 characters are never inserted or refreshed; shorter
                    // codes are processed as they are.
                    if (itemNcm.nume_codigo_ncm.Length > 8)
                        continue;
                    // One database query per list entry, matching on the code text.
                    var ncm = context.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm == itemNcm.nume_codigo_ncm);
                    if (ncm == null)
                    {
                        TarefaAtual = "Incluindo NCM " + itemNcm.nume_codigo_ncm;
                        // The list entry itself becomes tracked by the context, so after
                        // SaveChanges it carries its generated codi_ncm.
                        context.fiscal_ncm.AddObject(itemNcm);
                        adicionados = adicionados + 1;
                    }
                    else
                    {
                        // Only the percentages of an existing row are refreshed, never its
                        // description; for an entry that came only from the RFB file, this writes
                        // nulls.
                        ncm.perc_imposto_estadual = itemNcm.perc_imposto_estadual;
                        ncm.perc_imposto_nacional = itemNcm.perc_imposto_nacional;
                        ncm.perc_imposto_importacao = itemNcm.perc_imposto_importacao;
                    }
                }
                ResultadoAtualizacao = "Adicionados:" + adicionados + "\n";
                try
                {
                    // Saved before the removal pass so that the replacement queries below, which
                    // run against the database, can pick newly inserted rows.
                    context.SaveChanges();
                }
                catch (Exception ex)
                {
                    ExcecaoValrazo.mostrarMensagem("Erro ao Atualizar a Tabela de NCM", null, ex, false);
                    ErroOcorrido = ex;
                    AtualizacaoNcmEmAndamento = false;
                    return "Não foi possível atualizar a Tabela de NCM ! \n\n";
                }
                //Inclusão dos NCM's e NCM validados no banco de dados
                TarefaAtual = "Gravando os NOVOS no Banco de Dados... ";


                //Remove NCM's que:
                // - NÃO existem em nenhuma lista
                TarefaAtual = "Verificando NCMs desatualizados...";
                // Every stored row whose code is missing from the merged list is queued for
                // deletion; the list entries are compared as text, so padding differences count as
                // different codes.
                foreach (var itemNcm in context.fiscal_ncm)
                {
                    if (tabelaIbpt.All(p => p.nume_codigo_ncm != itemNcm.nume_codigo_ncm))
                    {
                        TarefaAtual = "Verificando NCM desatualizado "+itemNcm.nume_codigo_ncm;
                        ncmRemovidos.Add(itemNcm);
                        removidos = removidos + 1;
                    }
                }

                ResultadoAtualizacao = ResultadoAtualizacao+"Removidos:" + removidos + "\n";

                //Troca ou zera os NCM's dos produtos que tiverem os NCM's excluidos
                if (removidos > 0)
                {
                    TarefaAtual = "Atualizando os NCMs dos Produtos... ";
                    // Ids of all rows being removed, used so that no product is moved onto another
                    // NCM that is also going away.
                    var codigosRemovidos = ncmRemovidos.Select(p => p.codi_ncm).ToList();
                    foreach (var itemNcm in ncmRemovidos)
                    {
                        // Products still pointing at the removed NCM; their codi_ncm equals that
                        // NCM's id, so the filters below on produto.codi_ncm exclude the removed
                        // row itself.
                        var produtos = context.ralritor_produto.Where(p => p.codi_ncm == itemNcm.codi_ncm).ToList();
                        foreach (var produto in produtos)
                        {
                            var ncmAtual = produto.fiscal_ncm;
                            // First choice: the first surviving row with the same code, or whose
                            // description contains the old trimmed description, e.g. old "BOVINOS"
                            // matches "BOVINOS REPRODUTORES".
                            var ncmSimilaridade = context.fiscal_ncm.Where(p => p.codi_ncm != produto.codi_ncm &&
                                                                             !codigosRemovidos.Contains(p.codi_ncm) &&
                                                                             (p.nume_codigo_ncm == ncmAtual.nume_codigo_ncm ||
                                                                              p.desc_ncm.Contains(ncmAtual.desc_ncm.Trim()))).FirstOrDefault();
                            if (ncmSimilaridade == null)
                            {
                                // Second choice: every surviving row is scored against the old
                                // description with TrataString.ComparaSemelhanca, rows scoring
                                // above 0.5 are kept, and the highest score wins;
                                // OrderByDescending is stable, so a tie goes to the first row
                                // enumerated.
                                var ncmTroca = new Dictionary<fiscal_ncm, double>();
                                foreach (var item in context.fiscal_ncm.Where(p => p.codi_ncm != produto.codi_ncm && !codigosRemovidos.Contains(p.codi_ncm)))
                                {
                                    var similitude = TrataString.ComparaSemelhanca(ncmAtual.desc_ncm, item.desc_ncm);
                                    if (similitude > .5)
                                    {
                                        // The similarity score is kept beside each candidate
                                        // only so the candidates can be ranked below.
                                        ncmTroca.Add(item, similitude);
                                    }
                                }

                                if (ncmTroca.Any())
                                    ncmSimilaridade = ncmTroca.OrderByDescending(p => p.Value).First().Key;
                                else
                                {
                                    // Last choice: the same ranking, but comparing the code
                                    // strings instead of the descriptions.
                                    ncmTroca = new Dictionary<fiscal_ncm, double>();
                                    foreach (var item in context.fiscal_ncm.Where(p => p.codi_ncm != produto.codi_ncm && !codigosRemovidos.Contains(p.codi_ncm)))
                                    {
                                        var similitude = TrataString.ComparaSemelhanca(ncmAtual.nume_codigo_ncm, item.nume_codigo_ncm);
                                        if (similitude > .5)
                                        {
                                            ncmTroca.Add(item, similitude);
                                        }
                                    }
                                    if (ncmTroca.Any())
                                        ncmSimilaridade = ncmTroca.OrderByDescending(p => p.Value).First().Key;
                                }
                            }



                            // With no candidate, the product is set to codi_ncm 0 and counted in
                            // aCorrigir, the total reported as products still to correct.
                            if (ncmSimilaridade == null)
                            {
                                produto.codi_ncm = 0;
                                aCorrigir = aCorrigir + 1;
                            }
                            else
                            {
                                // The Ant line is built from produto.fiscal_ncm before codi_ncm is
                                // reassigned, so it reports the NCM being removed.
                                ResultadoAtualizacao = ResultadoAtualizacao + "Ant:" + produto.fiscal_ncm.nume_codigo_ncm +
                                                       "-" + produto.fiscal_ncm.desc_ncm + "\n";
                                ResultadoAtualizacao = ResultadoAtualizacao + "Por:" + ncmSimilaridade.nume_codigo_ncm + "-" +
                                                       ncmSimilaridade.desc_ncm + "\n";
                                produto.codi_ncm = ncmSimilaridade.codi_ncm;
                                corrigidos = corrigidos + 1;
                            }
                        }
                    }
                    ResultadoAtualizacao = ResultadoAtualizacao + "Produtos Corrigidos:" + corrigidos + "\n";
                    ResultadoAtualizacao = ResultadoAtualizacao + "Produtos A CORRIGIR:" + aCorrigir;
                }
                // Deletions are queued only after products are repointed, so the single
                // SaveChanges below commits the product changes together with the row deletions.
                foreach (var itemNcm in ncmRemovidos)
                {
                    TarefaAtual = "Removendo os DESATUALIZADOS do Banco de Dados " + itemNcm.nume_codigo_ncm;
                    context.fiscal_ncm.DeleteObject(itemNcm);
                }
                try
                {
                    context.SaveChanges();
                }
                catch (Exception ex)
                {
                    ExcecaoValrazo.mostrarMensagem("Erro ao remover NCM desatualizado  da Tabela de NCM", null, ex, false);
                    ErroOcorrido = ex;
                    AtualizacaoNcmEmAndamento = false;
                    return "Não foi possível atualizar a Tabela de NCM ! \n\n";
                }
                //Ajusta Porcentagem NCM Nulas
                var ncmNulo = context.fiscal_ncm.Where(p => p.nume_codigo_ncm.Length == 8 && (p.perc_imposto_nacional == null || p.perc_imposto_estadual == null)).ToList();
                foreach (var itemNcmNull in ncmNulo)
                {
                    var ncmAtual = itemNcmNull;
                    // Prefix search from 7 characters down to 1: for "01012100" it tries
                    // "0101210", "010121", "01012", "0101", "010", "01" and "0", and copies all
                    // three percentages from the first row under that prefix that has all three
                    // set. If no prefix matches, the row keeps its nulls.
                    string numeroNcm = ncmAtual.nume_codigo_ncm.Substring(0, 7);
                    for (int i = numeroNcm.Length; i > 0; i--)
                    {
                        var busca = numeroNcm.Substring(0, i);
                        var ncmSimilaridade = context.fiscal_ncm.FirstOrDefault(p=> p.nume_codigo_ncm.StartsWith(busca) && p.perc_imposto_importacao != null && p.perc_imposto_nacional != null && p.perc_imposto_estadual != null);
                        if (ncmSimilaridade != null)
                        {
                            ncmAtual.perc_imposto_nacional = ncmSimilaridade.perc_imposto_nacional;
                            ncmAtual.perc_imposto_importacao = ncmSimilaridade.perc_imposto_importacao;
                            ncmAtual.perc_imposto_estadual = ncmSimilaridade.perc_imposto_estadual;
                            break;
                        }
                    }
                }
                // Saved only when at least one row was selected for filling.
                if (ncmNulo.Any() )
                    context.SaveChanges();
            }
            
            //Grava versão 
            GerenciadorParametros.DefineParametro(Login.ClienteValrazo, Parametros.VersaoTabelaNCM, Login.VersaoTabelaNcmAtiva);
            AtualizacaoNcmEmAndamento = false;
            return "Sucesso";
        }
    }

}
