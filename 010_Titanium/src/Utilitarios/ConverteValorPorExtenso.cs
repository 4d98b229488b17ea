using System;
using System.Collections.Generic;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Writes an amount in reais in words, as receipts, promissory notes and contracts print it:
    /// 1.234,56 gives "mil, duzentos e trinta e quatro reais e cinquenta e seis centavos".
    /// </summary>
    public static class ConverteValorPorExtenso
    {
        private static readonly string[] Unidades = { "", "um", "dois", "três", "quatro", "cinco", "seis", "sete", "oito", "nove", "dez",
            "onze", "doze", "treze", "quatorze", "quinze", "dezesseis", "dezessete", "dezoito", "dezenove" };
        private static readonly string[] Dezenas = { "", "", "vinte", "trinta", "quarenta", "cinquenta", "sessenta", "setenta", "oitenta", "noventa" };
        private static readonly string[] Centenas = { "", "cento", "duzentos", "trezentos", "quatrocentos", "quinhentos", "seiscentos", "setecentos", "oitocentos", "novecentos" };
        private static readonly string[] GrupoSingular = { "", "mil", "milhão", "bilhão", "trilhão" };
        private static readonly string[] GrupoPlural = { "", "mil", "milhões", "bilhões", "trilhões" };

        public static string MoedaPorExtenso(decimal valor)
        {
            valor = Math.Round(Math.Abs(valor), 2);
            var inteiro = (long)Math.Truncate(valor);
            var centavos = (int)((valor - inteiro) * 100);

            var texto = "";
            if (inteiro > 0)
            {
                texto = InteiroPorExtenso(inteiro);
                // "um milhão de reais", "dois milhões de reais": a whole million takes "de".
                var termina = inteiro >= 1000000 && inteiro % 1000000 == 0;
                texto += (termina ? " de" : "") + (inteiro == 1 ? " real" : " reais");
            }
            if (centavos > 0)
                texto += (texto.Length > 0 ? " e " : "") + InteiroPorExtenso(centavos) + (centavos == 1 ? " centavo" : " centavos");
            return texto.Length == 0 ? "zero real" : texto;
        }

        private static string InteiroPorExtenso(long numero)
        {
            var grupos = new List<int>();
            while (numero > 0)
            {
                grupos.Add((int)(numero % 1000));
                numero /= 1000;
            }

            var partes = new List<string>();
            for (var i = grupos.Count - 1; i >= 0; i--)
            {
                if (grupos[i] == 0) continue;
                var parte = i == 1 && grupos[i] == 1 ? "" : CentenaPorExtenso(grupos[i]);
                if (i > 0) parte = (parte + " " + (grupos[i] == 1 ? GrupoSingular[i] : GrupoPlural[i])).Trim();
                partes.Add(parte);
            }

            // The last group is joined with "e" when it is below a hundred or a round hundred
            // ("mil e quinhentos", "mil e vinte"); the others with commas.
            var texto = "";
            for (var j = 0; j < partes.Count; j++)
            {
                if (j == 0) texto = partes[j];
                else if (j == partes.Count - 1 && (grupos[0] < 100 || grupos[0] % 100 == 0) && grupos[0] != 0) texto += " e " + partes[j];
                else texto += ", " + partes[j];
            }
            return texto;
        }

        private static string CentenaPorExtenso(int numero)
        {
            if (numero == 100) return "cem";
            var c = numero / 100;
            var resto = numero % 100;
            var texto = Centenas[c];
            if (resto == 0) return texto;
            var dezenaTexto = resto < 20 ? Unidades[resto] : Dezenas[resto / 10] + (resto % 10 > 0 ? " e " + Unidades[resto % 10] : "");
            return texto.Length == 0 ? dezenaTexto : texto + " e " + dezenaTexto;
        }
    }
}
