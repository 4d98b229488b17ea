/*
 * Runs once at login as a repair pass over the tora records in the Dalvatec database, opening one
 * context and working in a fixed order. First it deletes entry items with no linked tora and then
 * tora records with no species or zero geometric volume. It then reassigns status and entry link
 * on each remaining "B" tora that appears in neither exit nor sawing items. Any exception becomes
 * a detailed message box, and the method returns "Sucesso" in every case.
 */
using MySql.Data.MySqlClient;
using Titanium;
using Titanium.Utilitarios;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;

namespace Dalvatec
{
    public class MovimentoAutomatico : IMovimentoAutomatico
    {
        #region Implemantação da Interface
        /// <summary>
        /// Movimento que será executado uma vez no login do usuário
        /// </summary>
        public string ExecutaMovimento()
        {
            GerenciadorMemoria.LimpaLixo();
            // Never reassigned, so the caller receives "Sucesso" even when the catch block ran;
            // failures are reported only through the message box.
            string retorno = "Sucesso";

            try
            {
                using (DalvatecEntidades db = new DalvatecEntidades(Login.ConexaoStringDalvatec))
                {
                    // 480 seconds, since the per-log Any queries below run once for each row of
                    // dalvatec_cadastro_tora.
                    db.CommandTimeout = 480;

                    #region Remove entrada de toras que não estão ligadas a alguma cadastro de tora - Apenas consitencia
                    // The Any check skips SaveChanges when there are no orphan entry items.
                    if (db.dalvatec_entrada_tora_item.Where(p => p.dalvatec_cadastro_tora == null).Any())
                    {
                        db.dalvatec_entrada_tora_item.Where(p => p.dalvatec_cadastro_tora == null).ToList().ForEach(db.dalvatec_entrada_tora_item.DeleteObject);
                        db.SaveChanges();
                    }
                    #endregion

                    #region Remove Contagem de Toras que está sem Espécie e sem Metragem. - Apenas consitencia indevida no banco
                    // This cleanup runs before the full load, so deleted toras never reach the
                    // status loop below.
                    if (db.dalvatec_cadastro_tora.Any(p => p.codi_especie_madeira == null || p.metr_cubico_geometrico == 0))
                    {
                        db.dalvatec_cadastro_tora.Where(p => p.codi_especie_madeira == null || p.metr_cubico_geometrico == 0).ToList().ForEach(db.dalvatec_cadastro_tora.DeleteObject);
                        db.SaveChanges();
                    }
                    #endregion

                    int contInconsistencias = 0;
                    bool houveCorrecoes = false;

                    #region Coriando status das toras duplicadas da inclusão de nova tora como ESTOQUE
                    // Every tora row is materialized first, so the per-row Any and FirstOrDefault
                    // queries run against the database while no reader is held open by the loop.
                    List<dalvatec_cadastro_tora> list = db.dalvatec_cadastro_tora.ToList();
                    // Dots are turned into commas before parsing, matching a comma-decimal
                    // culture; if parsing fails, constGeom stays 0.
                    decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CONSTANTE_PARA_CUBICAGEM_GEOMETRICA_SEM_USAR_O_PI).Replace(".", ","), out decimal constGeom);

                    foreach (var itemTora in list)
                    {
                        // Only toras with status "B" that have no row in either exit items or
                        // sawing items are corrected.
                        if (itemTora.stat_tora == "B" &&
                            !db.dalvatec_outra_saida_tora_item.Any(p => p.codi_tora == itemTora.codi_tora) &&
                            !db.dalvatec_serragem_tora_item.Any(p => p.codi_tora == itemTora.codi_tora))
                        {
                            //Vai trocar o Status para Estoque e corrigir o vinculo da entrada
                            var entrada = db.dalvatec_entrada_tora_item.FirstOrDefault(p => p.codi_tora == itemTora.codi_tora);
                            // With no entry item, the tora's entry code is set to 0, which also
                            // steers the status below away from "P".
                            var codiEntradaOld = entrada == null ? 0 : entrada.codi_entrada_tora;
                            itemTora.codi_entrada_tora = codiEntradaOld;

                            // Programado(Tinha vinculo), Manual(Nao tinha vinculo, mas tem transporte), Não informado (Nao tinha vinculo e nem transporte)
                            itemTora.stat_tora = codiEntradaOld > 0 ? "P" : GerenciadorObjetos.EstaNuloOuZero(itemTora.codi_transporte_tora) ? "M" : "N";
                            houveCorrecoes = true;
                            contInconsistencias++;

                            // Saving inside the loop commits each correction on its own, so an
                            // exception partway through keeps the corrections already saved.
                            db.SaveChanges();
                        }
                    }
                    #endregion

                    // No message appears when nothing was corrected; otherwise the count shown
                    // equals the number of toras saved in the loop.
                    if (houveCorrecoes)
                    {
                        MessageBox.Show($"{contInconsistencias.ToString()} inconsistências do Cadastro de Toras foram CORRIGIDAS.");
                    }
                }
            }
            catch (Exception e)
            {
                //Livre gestão para alteração na mensagem
                string Message = "";
                if (e.Message != null) Message += "\nEXCEÇÃO: " + e.Message;
                if (e.StackTrace != null) Message += "\nLocal da Ocorrência Interna:\n" + e.StackTrace;
                if (e.InnerException != null)
                {
                    Message += "\nMensagem Interna: " + e.InnerException.Message;
                    // Both the "unknown column" and the update-error texts add the same hint to
                    // update structures at login.
                    if (e.InnerException.Message.ToUpper().Contains("UNKNOWN COLUMN") || e.InnerException.Message.ToUpper().Contains("AO ATUALIZAR AS ENTRADAS"))
                        Message += "\n\nPossível solução: ATUALIZAR ESTRUTURAS na Tela de LOGIN.";
                    if (e.InnerException.Message == "The underlying provider failed on Open.")
                        Message += "\n\nPERDA DE CONEXÃO com o Banco de Dados.";
                    if (e.InnerException.Message.ToUpper().Contains("UNKNOWN DATABASE") || e.InnerException.Message.Contains("Unable to connect"))
                    {
                        // This is an assignment rather than an append, so the connection failure
                        // text replaces the exception, stack trace and inner message built above.
                        Message = "Não foi possível estabelecer a Conexão com o Banco de Dados:" +
                                  "\n    " + Settings.Default.nomeBanco.ToUpper() +
                                  " no Servidor " + Settings.Default.enderecoBanco.ToUpper();
                        Message += "\nNesse caso, verifique: ";
                        Message += $"\n- Se ATUALIZOU o {Settings.Default.Sistema} Titanium RECENTEMENTE, deve reiniciá-lo;";
                        Message += "\n- Verique se o nome do SERVIDOR e do BANCO DE DADOS estão CORRETOS;";
                        Message += "\n- Certifique-se de que as CONEXÕES DE REDE estão OK.";
                    }
                }
                MessageBox.Show(Message, "Acompanhamento de interrupções do Sistema...");
            }
            return retorno;
        }
        #endregion
    }
}
