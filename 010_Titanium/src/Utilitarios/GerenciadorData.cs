/*
 * Supplies the current date and time, preferring the database server's clock, and Brazilian
 * business-day and holiday checks. EhFeriado recomputes the movable feasts through CalculaMoveis
 * on every call. DiaUtilProximo, DiaUtilFuturo and EhDiaUtil are all built on EhFeriado plus
 * EhFimDeSemana. ExtrairData pulls a date and an optional time out of free text.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Titanium.Utilitarios
{
  public static class GerenciadorData
  {
    /// <summary>
    /// If the configured address is LOCALHOST or matches the machine name passed through
    /// TrataString.RemoveAcentos, no query runs and only today's date at midnight is returned.
    /// Otherwise null covers every failure: a connection that won't open, an empty database name,
    /// or a server answer that won't parse.
    /// </summary>
    public static DateTime? ObterDataHoraServidor()
    { // versão 1.2 - 23/02/2020
      // prioridade busca hora do cliente caso base esteja LOCALHOST
      if(Settings.Default.enderecoBanco.ToUpper() == TrataString.RemoveAcentos(SystemInformation.ComputerName, null).ToUpper() 
        || Settings.Default.enderecoBanco.ToUpper() == "LOCALHOST")
        return  DateTime.Today;

      using(var cn = new MySqlConnection(
        "server=" + Settings.Default.enderecoBanco
        + "; database=" + Settings.Default.nomeBanco
        + "; uid=" + Login.UserBanco
        + "; password=" + Login.PasswordBanco
        + "; port=" + Login.PortaMySqlServer))
      {
        try
        {
          cn.Open();
        }
        catch(System.Data.Common.DbException)
        {
          return null;
        }

        if(string.IsNullOrEmpty(Settings.Default.nomeBanco))
        {
          cn.Close();
          return null;
        }

        // SYSDATE() is turned into text here and parsed back below with the current culture.
        var strHora = new MySqlCommand("SELECT SYSDATE()", cn) { CommandType = System.Data.CommandType.Text }.ExecuteScalar().ToString();
        cn.Close();

        if(!DateTime.TryParse(strHora, out DateTime dtAtual))
          return null;

        return dtAtual;
      }
    }
    /// <summary>
    /// Example: 10 Feb 2020 gives 29 Feb 2020, because DaysInMonth counts leap years. The time part
    /// is dropped, and DateTime.MinValue comes back as is.
    /// </summary>
    public static DateTime UltimoDiaDoMes(DateTime data)
    {
      return data.EstaNullOuMinValue() ? DateTime.MinValue : new DateTime(data.Year, data.Month, DateTime.DaysInMonth(data.Year, data.Month));
    }
    /// <summary>
    /// Recurses one day at a time, backward when decrementaDiaUtil is set, until it reaches a day
    /// that is neither a holiday nor a weekend day. Example: a Saturday gives Monday going forward
    /// and Friday going back. A business day is returned unchanged.
    /// </summary>
    public static DateTime DiaUtilProximo(this DateTime data, bool decrementaDiaUtil = false)
    {  //Retorna o dia útil debaixo ou acima do dia pedido
      if(EhFeriado(data) != "" || EhFimDeSemana(data))
        return DiaUtilProximo(data.AddDays(decrementaDiaUtil ? -1 : 1), decrementaDiaUtil);
      else
        return data;
    }
    /// <summary>
    /// Counts only business days. Each step adds a day, and when DiaUtilProximo would move that
    /// day, the counter is undone. Example: Friday with diasContar 1 passes Saturday and Sunday and
    /// returns Monday. A count of zero or less returns the start day, even if it is not a business
    /// day.
    /// </summary>
    public static DateTime DiaUtilFuturo(DateTime diaInicial, int diasContar)
    {  //Retorna o dia útil daqui a diasContar no futuro
      if(diasContar < 0)
        return diaInicial;

      var dia = diaInicial;
      for(var i = 0; i < diasContar; i++)
      {
        dia = dia.AddDays(+1);
        if(DiaUtilProximo(dia, true) != dia)
          i--;
      }
      return dia;
    }
    public static bool EhDiaUtil(this DateTime data)
    {
      return (EhFeriado(data) == "" && !EhFimDeSemana(data));
    }
    public static bool EhFimDeSemana(DateTime data)
    {
      return (data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday);
    }
    public static bool EhDomingo(this DateTime data)
    {
      return data.DayOfWeek == DayOfWeek.Sunday;
    }
    /// <summary>
    /// Returns the holiday name plus the year, or "" for an ordinary day, and callers test against
    /// "". The movable dates come from the date's own year: Good Friday is Easter minus 2 days, and
    /// Ash Wednesday is the day after the Carnival date.
    /// </summary>
    public static string EhFeriado(this DateTime data)
    {
      DateTime[] t = CalculaMoveis(data.ToString("yyyy"));
      if(t[0].Date == data.Date)
        return "PÁSCOA " + data.ToString("yyyy");
      else if(t[0].Date.AddDays(-2) == data.Date)
        return "SEXTA-FEIRA SANTA " + data.ToString("yyyy");
      else if(t[1].Date == data.Date)
        return "CARNAVAL " + data.ToString("yyyy");
      else if(t[1].Date.AddDays(1) == data.Date)
        return "QUARTA-FEIRA DE CINZAS " + data.ToString("yyyy");
      else if(t[2].Date == data.Date)
        return "CORPUS CHRISTI " + data.ToString("yyyy");
      // Feriados Fixos
      else if(data.Date.Month == 1 && data.Date.Day == 1)
        return "CONFRATERNIZAÇÃO UNIVERSAL " + data.ToString("yyyy");
      else if(data.Date.Month == 5 && data.Date.Day == 1)
        return "DIA DO TRABALHO " + data.ToString("yyyy");
      else if(data.Date.Month == 9 && data.Date.Day == 7)
        return "INDEPENDÊNCIA DO BRASIL " + data.ToString("yyyy");
      else if(data.Date.Month == 4 && data.Date.Day == 21)
        return "DIA DE TIRADENTES " + data.ToString("yyyy");
      else if(data.Date.Month == 10 && data.Date.Day == 12)
        return "DIA DE N. SRA. APARECIDA " + data.ToString("yyyy");
      else if(data.Date.Month == 11 && data.Date.Day == 15)
        return "PROCLAMAÇÃO DA REPÚBLICA " + data.ToString("yyyy");
      else if(data.Date.Month == 11 && data.Date.Day == 2)
        return "FINADOS " + data.ToString("yyyy");
      else if(data.Date.Month == 12 && data.Date.Day == 25)
        return "NATAL " + data.ToString("yyyy");
      else
        return "";
    }
    /// <summary>
    /// Gauss's Easter method, where X and Y are century constants and years outside 1900–2299 use
    /// the 1900–2099 pair. For 2020: A=6, B=0, C=4, D=(114+24)%30=18, E=(0+16+108+5)%7=3. D+E=21
    /// exceeds 9, so Easter is 12 April. Carnival is Easter minus 47 days (25 Feb) and Corpus
    /// Christi is Easter plus 60 days.
    /// </summary>
    private static DateTime[] CalculaMoveis(string Ano)
    { //-------------------------------------------------
      //Calcula os feriados Móveis a partir do Ano e    +
      //do Número do Século.                            +
      //Objetivo: usada para Calcular feriados móveis   +
      //-------------------------------------------------
      var Datas = new DateTime[3];
      int A, B, C, D, E;
      int X, Y;
      int Dia, Mes;
      DateTime vPascoa, vCarnaval, vCorpus;
      var vAno = Convert.ToInt32(Ano.Substring(0, 4));
      if(vAno >= 1900 && vAno <= 2099)
      {
        X = 24;
        Y = 5;
      }
      else if(vAno >= 2100 && vAno <= 2199)
      {
        X = 24;
        Y = 6;
      }
      else if(vAno >= 2200 && vAno <= 2299)
      {
        X = 25;
        Y = 7;
      }
      else
      {
        X = 24;
        Y = 5;
      }
      A = vAno % 19;
      B = vAno % 4;
      C = vAno % 7;
      D = (19 * A + X) % 30;
      E = (2 * B + 4 * C + 6 * D + Y) % 7;
      if((D + E) > 9)
      {
        Dia = (D + E) - 9;
        Mes = 4;
      }
      else
      {
        Dia = D + E + 22;
        Mes = 3;
      }
      // The text is built as day/month/year, so it parses as intended only under a culture that
      // reads the day first.
      vPascoa = Convert.ToDateTime(Convert.ToString(Dia) + "/" + Convert.ToString(Mes) + "/" + vAno);
      Datas[0] = vPascoa;
      vCarnaval = vPascoa.AddDays(-47);
      Datas[1] = vCarnaval;
      vCorpus = vPascoa.AddDays(60);
      Datas[2] = vCorpus;
      return Datas;
    }
    public static DateTime? ExtrairData(string texto)
    {
      if(string.IsNullOrWhiteSpace(texto))
        return null;

      // The date comes either before the time (groups 1 and 2) or after it (group 4 is the time,
      // group 5 the date). Example: "emitido 05/03/2021 às 14:30" gives "05/03/2021 14:30".
      var regex = new System.Text.RegularExpressions.Regex(@"(?:(\d{1,2}/\d{1,2}/\d{4}).*?(\d{1,2}:\d{2}))|((\d{1,2}:\d{2}).*?(\d{1,2}/\d{1,2}/\d{4}))", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
      var match = regex.Match(texto);

      if(match.Success)
      {
        var dataStr = match.Groups[1].Success ? match.Groups[1].Value : match.Groups[5].Value; // data antes ou depois
        var horaStr = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[4].Value;

        if(DateTime.TryParse($"{dataStr} {horaStr}", out var dataHora))
          return dataHora;
      }

      // Fallback: apenas data
      var matchData = System.Text.RegularExpressions.Regex.Match(texto, @"\d{1,2}/\d{1,2}/\d{4}");
      // Reached when no pair matched or the pair failed to parse; the first date found is then
      // returned at midnight.
      if(matchData.Success && DateTime.TryParse(matchData.Value, out var apenasData))
        return apenasData;

      return null;
    }
  }
}
