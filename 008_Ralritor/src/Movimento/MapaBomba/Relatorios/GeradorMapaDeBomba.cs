/*
 * Prints a fuel pump map on the access point's thermal ticket printer. For each MapaDeBombaItem it
 * prints readings, liters and value sold, then totals the sales and compares them with the fuel
 * sales recorded in the cash register, printing any shortfall or surplus. The constructor stores
 * the list and entity context in static fields, so they are shared by all instances and the latest
 * construction wins; ImprimeMapaDeBomba reads them. Printing proceeds only if a ticket printer
 * model and port are configured and the printer chosen for the job has a model name containing
 * ELGIN.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ServiceProcess;
using System.Data.SqlClient;
using Titanium;
using Ralritor.Movimento.MapaBomba;

using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium.Utilitarios.Impressoras;

namespace Ralritor.Movimento.MapaBomba.Relatorios
{
    public class GeradorMapaDeBomba
    {
        /// <summary>
        /// Static, so every instance reads the list passed to the most recent constructor call.
        /// </summary>
        static List<MapaDeBombaItem> ListaLanctosMapa;
        static RalritorEntidades Contexto;

        public GeradorMapaDeBomba(List<MapaDeBombaItem> listaLanctosMapa, RalritorEntidades contexto)
        {
            ListaLanctosMapa = listaLanctosMapa;
            Contexto = contexto;
        }

        public void ImprimeMapaDeBomba( bool caixaAberto, decimal vendaCombustivelCaixa)
        {

            string modImp = new ConversorModeloImpressora().Convert(Login.PontoDeAcesso.mode_impressora_ticket, null, null, null).ToString();
            // An empty converted model means no ticket printer is configured for this access
            // point, so the user is warned and nothing prints.
            if (modImp == "")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Para imprimir Mapa de Bombas na bobina é necessário \n" +
                                     "configurar este Ponto de Acesso com Impressora de Ticket Térmica.", CorFundo.BordaAncora);
                return;
            }

            string portaImp = new ConversorPortaImpressora().Convert(Login.PontoDeAcesso.port_impressora_ticket, null, null, null).ToString();
            if (string.IsNullOrEmpty(portaImp))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Falta informar a PORTA de Conexão com a Impressora de Ticket deste Ponto de Acesso/Pdv.", CorFundo.BordaAncora);
                return;
            }

            // modImp is replaced by the model returned for the MAPADEBOMBA job, and this value is
            // what the ELGIN check tests; an empty result ends the method without a message.
            modImp = GerenciadorImpressoras.AcionaImpressora("MAPADEBOMBA");

            if (string.IsNullOrEmpty(modImp))
                return;

            string diaLimiteCaixa = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.DIA_VENCIMENTO_MENSALIDADE);
            

            sistema_ponto_de_acesso pontoAcesso = (from p in Contexto.sistema_ponto_de_acesso
                                                   where p.codi_ponto_de_acesso == Login.PontoDeAcesso.codi_ponto_de_acesso
                                                   select p).FirstOrDefault();

            // The list needs at least one item, because First throws InvalidOperationException on
            // an empty sequence; the first item's cash entry name becomes the title.
            string mapaBombas = "Mapa de Bombas " + ListaLanctosMapa.First().nomeCaixaDiarioControle;

            //Impressora ELGIN
            if (modImp.Contains("ELGIN"))
            {
                GerenciadorImpressoras.ImprimeCabecalhoTicket(modImp);
                                
                
                //CORDENADAS
                //-------------------------------------------------------------------------------
                // Tamanho da página de largura 55 e não roda nada --->>     0, 0, 0
                //-------------------------------------------------------------------------------
                // ALINHAMENTO HORIZONTAL
                //-------------------------------------------------------------------------------
                // 1) LADO ESQUERDO  
                // 2) CENTRALIZADO   
                // 3) LADO DIREITO   
                //-------------------------------------------------------------------------------
                //TAMANHO DA LETRA
                //-------------------------------------------------------------------------------
                // 0) NORMAL
                // 1) 1/3 MENOR
                // 2) 1/3 MENOR -> 3) NEGRITO
                // 4) 2/3 MAIOR
                // 8) DUAS VEZES MAIOR GROSSA ***TOP MAX

                int indiceIni = mapaBombas.IndexOf("Abertura");
                int indiceFim = mapaBombas.IndexOf("Fechamento");

                // The title is split at "Abertura" and "Fechamento". For example, "Mapa de Bombas
                // Caixa Abertura A Fechamento B" prints "Mapa de Bombas Caixa ", then "Abertura A
                // ", then "Fechamento B", each on its own line. If neither word is found, the
                // whole title prints at once.
                string inicioMapa = mapaBombas.Substring(0, indiceIni > 0 ? indiceIni : indiceFim > 0 ? indiceFim : mapaBombas.Length);

                Elgin.ImpressaoSemAcentos(inicioMapa + "\n", 1, 8, 1);

                if (indiceIni > 0) Elgin.ImpressaoSemAcentos(mapaBombas.Substring(indiceIni, indiceFim > 0 ? indiceFim - indiceIni : mapaBombas.Length - indiceIni) + "\n", 1, 8, 0);
                if (indiceFim > 0) Elgin.ImpressaoSemAcentos(mapaBombas.Substring(indiceFim, mapaBombas.Length - indiceFim) + "\n", 1, 0, 0);

                Elgin.ImpressaoSemAcentos(TrataString.Trunca("Emissão:" + DateTime.Today.ToShortDateString() + " Usuário:" + Login.UsuarioRegistrado.nome_usuario, 48) + "\n", 1, 0, 0);
                
                Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);

                // Sums valorTotalSaida as stored on each item, not recomputed from readings and
                // price.
                decimal somaVendas = 0;
                
                foreach (MapaDeBombaItem itemMapa in ListaLanctosMapa)
                {
                    Elgin.ImpressaoSemAcentos("Bomba nº " + itemMapa.nomeBombaProduto + "\n", 0, 8, 0);
                    Elgin.ImpressaoSemAcentos("Preço (Litro): R$ " + itemMapa.precoUnitario + "\n", 1, 2, 0);
                    Elgin.ImpressaoSemAcentos("L e i t u r a                       V e n d a s \n", 1, 0, 0);
                    // Readings and liters use a pattern with no decimal places, so fractions are
                    // rounded for display; PadLeft(10) right-aligns each number in a ten-character
                    // column.
                    Elgin.ImpressaoSemAcentos("Anterior" + string.Format("{0:###,###,##0}", itemMapa.leituraAnterior).PadLeft(10, ' ') + "     Venda (Litros)" + string.Format("{0:###,###,##0}", itemMapa.qtdeSaidaLitros).PadLeft(10, ' ') + "\n", 0, 0, 0);                    
                    Elgin.ImpressaoTexto( "Atual   " + string.Format("{0:###,###,##0}", itemMapa.leituraAtual).PadLeft(10, ' ') + "     Venda     (R$)" + string.Format("{0:###,###,##0.00}", itemMapa.valorTotalSaida).PadLeft(10, ' ') + "\n", 0, 2, 0);
                    
                    somaVendas += itemMapa.valorTotalSaida;
                }

                Elgin.ImpressaoSemAcentos("VENDA BRUTA DE COMBUSTÍVEIS (R$)\n", 1, 8, 0);
                Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);

                Elgin.ImpressaoTexto("   Leitura das BOMBAS R$ " + string.Format("{0:###,###,##0.00}", somaVendas).PadLeft(10, ' ') + "\n", 0, 0, 0);
                Elgin.ImpressaoSemAcentos("(-)Lançadas NO CAIXA  R$ " + string.Format("{0:###,###,##0.00}", vendaCombustivelCaixa).PadLeft(10, ' ') + "\n", 0, 0, 0);
                Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);

                //Ultima Linha que exibe se seu eh falta ou sobra
                decimal diferenca = vendaCombustivelCaixa - somaVendas;

                if (diferenca < 0)
                    Elgin.ImpressaoSemAcentos("= DIFERENÇA R$ " + string.Format("{0:###,###,##0.00}", Math.Abs(diferenca)) + "  F A L T A N D O\n", 1, 8, 0);

                if (diferenca > 0)
                    Elgin.ImpressaoSemAcentos("= DIFERENÇA R$ " + string.Format("{0:###,###,##0.00}", Math.Abs(diferenca)) + "  S O B R A N D O\n", 1, 8, 0);


                // The footer comes before the paper cut so it stays on this ticket, and the
                // printer connection is closed last.
                GerenciadorImpressoras.ImprimeRodapeValrazo(modImp);

                Elgin.Corte(1);
                Elgin.FechaConexaoImpressora();
            }

            

        }




    }
}
