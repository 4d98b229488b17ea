/*
 * Registers three deletion checks in GerenciadorExclusao.RegrasExclusao when an instance is
 * constructed. Each check is a function from the item about to be deleted to a text. Each handles
 * one record type: geral_relacionamento, cash_cheque_proprio_emitente or geral_funcionario. It
 * queries cash_cheque_proprio through a new CashEntidades on Login.ConexaoStringCash for cheques
 * holding that item's key, and returns one line per match. It returns an empty string when the
 * type differs or no cheque references the item.
 */
using System.Linq;
using Titanium;
using Titanium.Utilitarios;

namespace Cash.Movimento.ChequesEmitidos
{
    public class RegraExclusaoChequeEmitido : RegraExclusaoCreator
    {
        public RegraExclusaoChequeEmitido()
        {
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                // The item is tested with is and then cast with as, so any other type skips the
                // query and falls through to the empty return.
                if (itemAVerificar is geral_relacionamento)
                {
                    short codigoCadastroExcluir = (itemAVerificar as geral_relacionamento).codi_relacionamento;
                    string mensagem = string.Empty;

                    // Each matching cheque adds one line ending in a newline. Example: cheques 15
                    // and 16 give two lines, so the text stays empty only when no cheque matches.
                    foreach (cash_cheque_proprio chequeProprio in new CashEntidades(Login.ConexaoStringCash).cash_cheque_proprio.Where(p => p.codi_relacionamento == codigoCadastroExcluir))
                    {
                        mensagem += "Relacionamento é o Favorecido do CHEQUE EMITIDO nº " + chequeProprio.nume_cheque_proprio + "\n";
                    }

                    return mensagem;
                }
                return "";
            });
            
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is cash_cheque_proprio_emitente)
                {
                    short codigoCadastroExcluir = (itemAVerificar as cash_cheque_proprio_emitente).codi_cheque_proprio_emitente;
                    string mensagem = string.Empty;

                    // Same pattern as the first rule, but the key is compared with the cheque's
                    // codi_cheque_proprio_emitente column.
                    foreach (cash_cheque_proprio chequeProprio in new CashEntidades(Login.ConexaoStringCash).cash_cheque_proprio.Where(p => p.codi_cheque_proprio_emitente == codigoCadastroExcluir))
                    {
                         mensagem += "Emitente usado no CHEQUE EMITIDO nº " + chequeProprio.nume_cheque_proprio + "\n";
                    }

                    return mensagem;
                }
                return "";
            });


            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (itemAVerificar is geral_funcionario)
                {
                    short codigoCadastroExcluir = (itemAVerificar as geral_funcionario).codi_funcionario;
                    string mensagem = string.Empty;

                    // Same pattern again, comparing the employee key with the cheque's
                    // codi_funcionario column.
                    foreach (cash_cheque_proprio chequeProprio in new CashEntidades(Login.ConexaoStringCash).cash_cheque_proprio.Where(p => p.codi_funcionario == codigoCadastroExcluir))
                    {
                         mensagem += "Funcionário é o Favorecido do CHEQUE EMITIDO nº " + chequeProprio.nume_cheque_proprio + "\n";
                    }

                    return mensagem;
                }
                return "";
            });
        }
    }
    }
