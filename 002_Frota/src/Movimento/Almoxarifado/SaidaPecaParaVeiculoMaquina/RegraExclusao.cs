using System.Linq;
using Titanium.Utilitarios;

namespace Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina
{
    /// <summary>
    /// Registers deletion checks for drivers, vehicles/machines, spare parts and warehouses as
    /// lambdas added to GerenciadorExclusao.RegrasExclusao; each new instance adds all four again.
    /// </summary>
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            //MOTORISTA
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                // Items of any other type yield an empty string, the same result as a driver with
                // no withdrawals.
                if (!(itemAVerificar is Titanium.geral_motorista_operador))
                    return "";

                var itemDoCadastro = itemAVerificar as Titanium.geral_motorista_operador;

                // A match with no data_manutencao is listed without its date.
                string menssagem = "";
                // A fresh context per check; the query reaches the database only when the foreach
                // enumerates it.
                var entities = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);

                //Consulta os cadastros que usam esse item do cadastro
                foreach (frota_manutencao item in entities.frota_manutencao.Where(p => p.codi_motorista == itemDoCadastro.codi_motorista_operador))

                    menssagem +=

                    //A mensagem de cada item da lista
                    "Motorista usado na Saída do Almoxarifado p/ Veículos/Máquinário nº "

                        //Pega as informações no item que estamos usando como referência
                        + item.codi_manutencao + (item.data_manutencao.HasValue ? " de " + item.data_manutencao.Value.ToShortDateString() : "") + ".\n";

                //Chegando aqui o método retornara as mensagens criadas
                return menssagem;
            });


            //VEÍCULO/MÁQUINA
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                // Matches every frota_manutencao row for the vehicle, internal or external, unlike
                // the part and warehouse rules, which keep only tipo_interno_externo "I".
                if (!(itemAVerificar is Titanium.geral_veiculo_maquina))
                    return "";

                var itemDoCadastro = itemAVerificar as Titanium.geral_veiculo_maquina;

                // One line per withdrawal, e.g. two matches give two sentences separated by "\n".
                string menssagem = "";
                var entities = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);

                //Consulta os cadastros que usam esse item do cadastro
                foreach (var item in entities.frota_manutencao.Where(p => p.codi_veiculo_maquina == itemDoCadastro.codi_veiculo_maquina))

                    menssagem +=

                    //A mensagem de cada item da lista
                    "Veículo/máquina usado na Saída Almoxarifado p/ Veículo/Maquinário nº " +

                        //Pega as informações no item que estamos usando como referência
                        item.codi_manutencao + (item.data_manutencao.HasValue ? " de " + item.data_manutencao.Value.ToShortDateString() : "") + ".\n";

                //Chegando aqui o método retornara as mensagens criadas
                return menssagem;
            });


            //PEÇA/REPOSIÇÃO
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is frota_peca_reposicao))
                    return "";

                var pecaReposicao = itemAVerificar as frota_peca_reposicao;

                string menssagem = "";
                // The filter goes through the parent frota_manutencao, so only parts on internal
                // ("I") withdrawals count.
                var entities = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);

                //Consulta os cadastros que usam esse item do cadastro
                foreach (var item in entities.frota_manutencao_item
                    .Where(p => 
                        p.codi_peca_reposicao == pecaReposicao.codi_peca_reposicao
                    &&  p.frota_manutencao.tipo_interno_externo == "I"
                    ))

                    menssagem +=

                    //A mensagem de cada item da lista
                    "Peça usada na Saída Almoxarifado p/ Veículo/Máquina nº " +

                        //Pega as informações no item que estamos usando como referência
                        item.codi_manutencao;

                //Chegando aqui o método retornara as mensagens criadas
                return menssagem;
            });


            //ALMOXARIFADO
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                if (!(itemAVerificar is frota_almoxarifado))
                    return "";

                var cadastroVerificar = itemAVerificar as frota_almoxarifado;

                string menssagem = "";
                // Only internal ("I") withdrawals of this warehouse are considered.
                var entities = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);

                //Consulta os cadastros que usam esse item do cadastro
                foreach (var item in entities.frota_manutencao
                    .Where(p =>
                           p.codi_almoxarifado == cadastroVerificar.codi_almoxarifado
                        && p.tipo_interno_externo == "I"
                        ))

                    //A mensagem de cada item da lista
                    menssagem = "Almoxarifado usado na Saída de Peças para para Veículos/Máquinas nº " +

                        //Pega as informações no item que estamos usando como referência
                        item.codi_manutencao;

                //Chegando aqui o método retornara as mensagens criadas
                return menssagem;
            });
        }
    }
}
