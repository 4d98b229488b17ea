/*
 * Registers two checks with GerenciadorExclusao.RegrasExclusao each time a RegraExclusao is
 * constructed. Each check takes an item and returns a message when rows in
 * cash_folha_decimo_terceiro reference it. It returns an empty string when the item is of another
 * type or when no row references it.
 */
using System.Linq;
using System;
using System.Data.Objects;
using System.Windows.Interop;
using System.Windows;
using Titanium;
using Titanium.Utilitarios;
using Cash.FolhaPagamento;
using System.Drawing.Design;

namespace Cash.FolhaPagamento.DecimoTerceiro
{
    public class RegraExclusao : RegraExclusaoCreator
    {

        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                // Items of any other type are not this rule's concern, so an empty string reports
                // that no link was found.
                if (!(itemAVerificar is geral_funcionario))
                {
                    return "";
                }

                var funcionario = itemAVerificar as geral_funcionario;
                String itemRelacionado = "";

                var objContext = new CashEntidades(Login.ConexaoStringCash);
                // The message is set when at least one row carries the employee's code and stays
                // empty otherwise. The query reads through a context opened on
                // Login.ConexaoStringCash.
                foreach (cash_folha_decimo_terceiro decimoTerceiro in objContext.cash_folha_decimo_terceiro.Where(p => p.codi_funcionario == funcionario.codi_funcionario))
                {
                    itemRelacionado = "Funcionário vinculado ao Lançto do 13º Salário";
                }
                return itemRelacionado;
            });




            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is cash_evento_folha_pagamento))
                {
                    return "";
                }

                var eventoFolhaPagameno = itemAVerificar as cash_evento_folha_pagamento;
                String itemRelacionado = "";

                var objContext = new CashEntidades(Login.ConexaoStringCash);
                // This follows the same pattern, keyed on codi_evento: any matching row produces
                // the first-installment message.
                foreach (cash_folha_decimo_terceiro decimoTerceiro in objContext.cash_folha_decimo_terceiro.Where(p => p.codi_evento == eventoFolhaPagameno.codi_evento))
                {
                    itemRelacionado = "Evento vinculado ao Lançto da 1ª Parcela do 13º Salário";
                }
                return itemRelacionado;
            });

        }

    }
}
