/*
 * Formats elapsed time as text: a DateTime extension renders a start-to-end span as hours, minutes
 * and seconds, and a second method renders the days up to today as years, 30-day months and days.
 */
namespace Titanium.Utilitarios
{
    using System;

    public static class GerenciadorTempo
    {
        /// <summary>
        /// Metodo que retorna o tempo decorrido entre dois tempos DateTime
        /// </summary>
        /// <data>08/04/19</data>
        /// <returns>string formatada de horas</returns>
        public static string TempoDecorridoHhMmSs(this DateTime horaInicio, DateTime horaFim)
        {
            // Truncation and modulo split the span, so 3725 seconds gives 5 seconds, 62 minutes, 2
            // leftover minutes and 1 hour, shown as 01h:02m:05s.
            var totalSegundos = (horaFim - horaInicio).TotalSeconds;
            var segundos = totalSegundos % 60;
            var minutos = Math.Truncate(totalSegundos / 60);
            var minutosmod = minutos % 60;
            var horas = Math.Truncate(minutos / 60);

            if (horas != 0) return String.Format("{0:00h}:{1:00m}:{2:00s}", horas, minutosmod, segundos);

            // Reached only for spans under one minute, which keep two decimals of seconds.
            if (minutosmod == 0) return String.Format("{0:n2}", segundos) + "s";

            return String.Format("{0:00m}:{1:00s}", minutosmod, segundos);
        }

        public static string TempoDecorridoAnosMesesDias(DateTime dataInicio)
        {
            int totalDias = (int)DateTime.Today.Subtract(dataInicio).TotalDays;
            decimal anos = Math.Truncate((decimal)(totalDias/ 365));
            int meses;
            int diasRestantes;
            int dias = 0;

            // meses receives the days left after whole 365-day years; above 30, dias gets the
            // count of 30-day months and diasRestantes the rest, so 400 days gives 1 year, 1
            // month, 5 days.
            Math.DivRem(totalDias, 365, out meses);
            if (meses> 30)
            {
                dias = (int)Math.Truncate((decimal)(meses/ 30));
                Math.DivRem(meses - dias * 30, 365, out diasRestantes);
            }
            else
                diasRestantes = meses;

            string retorno = "";
            retorno = anos > 1 
                ? anos + " Anos" 
                : anos == 1 
                    ? "1 Ano " 
                    : "";

            if (anos > 0 && (dias == 0 && diasRestantes > 0))
                retorno += " e ";

            retorno += dias > 1 ? " " + dias + " Meses " : dias == 1 ? " 1 Mês " : "";
            if (diasRestantes > 0 && dias > 0)
                retorno += " e ";

            retorno += diasRestantes > 1 ? diasRestantes + " Dias " : diasRestantes == 1 ? " 1 Dia " : "";

            if (anos + dias + diasRestantes == 0)
                retorno = "Menos de 1 dia de Vida";


            return retorno;
        }
    }
}
