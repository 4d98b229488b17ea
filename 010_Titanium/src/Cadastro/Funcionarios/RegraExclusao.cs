/*
 * Registers deletion checks that stop a job title, a department/sector or an operational account
 * from being removed while an employee still references it. The constructor appends each check, a
 * static method, to GerenciadorExclusao.RegrasExclusao. A check returns "" for any other item
 * type; otherwise it queries geral_funcionario through a new TitaniumEntidades and returns a
 * message naming an employee that uses the item.
 */
using System.Linq;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.Funcionarios
{
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(VerificaCargo);
            GerenciadorExclusao.RegrasExclusao.Add(VerificaDepartamentoSetor);
            GerenciadorExclusao.RegrasExclusao.Add(VerificaContaOperacional);
        }

        private static string VerificaCargo(object itemAVerificar)
        {
            if (!(itemAVerificar is geral_cargo)) return "";
            geral_cargo Cargo = itemAVerificar as geral_cargo;
            string mensagem = "";
            // The loop overwrites the message on each match, so only the last employee enumerated
            // is named; with no match it stays empty, which lets the deletion proceed.
            foreach (geral_funcionario geralFuncionario in new TitaniumEntidades(Login.ConexaoStringTitanium).geral_funcionario.Where(p => p.codi_cargo == Cargo.codi_cargo))
                mensagem = "Cargo usado no Cadastro do Funcionário nº " + geralFuncionario.codi_funcionario;
            return mensagem;
        }

        private static string VerificaDepartamentoSetor(object itemAVerificar)
        {
            if (!(itemAVerificar is geral_departamento_setor)) return "";
            geral_departamento_setor departamentoSetor = itemAVerificar as geral_departamento_setor;
            string mensagem = "";
            foreach (geral_funcionario geralFuncionario in new TitaniumEntidades(Login.ConexaoStringTitanium).geral_funcionario.Where(p => p.codi_departamento_setor == (int?)departamentoSetor.codi_departamento_setor))
                mensagem = "Departamento/Setor usado no Cadastro do Funcionário nº " + geralFuncionario.codi_funcionario;
            return mensagem;
        }

        private static string VerificaContaOperacional(object itemAVerificar)
        {
            if (!(itemAVerificar is cash_conta_operacional)) return "";
            cash_conta_operacional contaOperacional = itemAVerificar as cash_conta_operacional;
            string mensagem = "";
            foreach (geral_funcionario geralFuncionario in new TitaniumEntidades(Login.ConexaoStringTitanium).geral_funcionario.Where(p => p.codi_conta_operacional == (int?)contaOperacional.codi_conta_operacional))
                mensagem = "Conta Operacional usado no Cadastro do Funcionário nº " + geralFuncionario.codi_funcionario;
            return mensagem;
        }
    }
}
