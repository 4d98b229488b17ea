using System;

namespace Dalvatec.Utilitarios
{
    public class Calculos
    {
        #region Calculos com valores Precisos

        public static decimal cubicarToraAritmetico(decimal alturaTora, decimal larguraTora, decimal comprimentoTora)
        {
            //Conforme e DEV-2025/1673, foi definido para descontar sempre 0,1 Cm em altura e largura
            //Em 08/10/25 foi confirmada essa pratica
            decimal metroCubico = Math.Round(((larguraTora - 0.1M) * (alturaTora - 0.1M) * comprimentoTora), 4);

            return metroCubico;
        }

        public static decimal cubicarToraGeometrico(decimal alturaTora, decimal larguraTora, decimal raioTora, decimal comprimentoTora, decimal constanteMultiplicacao,
            decimal alturaBase = 0, decimal larguraBase = 0)
        {
            decimal metroCubico = 0;

            // Se a base for informado, calcula a média como pi (O DIAMETRO SE ASSEMELHA - Surgindo a Necessidade-Decisão 13/02/2025 107) 
            if (alturaBase > 0 && larguraBase > 0)
            {
                decimal mediaUniao = (larguraTora + alturaTora + larguraBase + alturaBase) / 4;

                metroCubico = Math.Round(comprimentoTora * mediaUniao * mediaUniao * 0.7854M, 4);
            }
            else if (constanteMultiplicacao == 0)
            {
                metroCubico = Math.Round(comprimentoTora * raioTora * raioTora * 3.1416M, 4);
            }
            else if (alturaBase == 0 || larguraBase == 0)
            {
                metroCubico = Math.Round((comprimentoTora * larguraTora * alturaTora * constanteMultiplicacao), 4);
            }

            return metroCubico;
        }
        #endregion
    }
}
