/*
 * WPF binding converters that turn stored codes into display text, or pick a brush or a balance
 * for a row. Some map codes through fixed switch tables. Others query the database through
 * RalritorEntidades on every Convert call. The balance converter reads the current animal and
 * visit type from static properties on SelecaoFiltroAtendimentoAnimal, so those must be set before
 * its binding is evaluated. Several ConvertBack methods throw NotImplementedException, so those
 * converters fit only one-way bindings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Media;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Data;

using Titanium;
using Titanium.Utilitarios;
using Ralritor.Utilitarios;
using Ralritor.Movimento.PedtVet.AtendimentoAnimal;
using System.Data.Entity;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Maps the stock location codes B, D and T to labels and back. The label for B can be
    /// configured per registered company.
    /// </summary>
    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorEstoqueBalcaoDeposito : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,System.Globalization.CultureInfo culture)
        {
            if (value == null) return "";

            // The configured label for B is fetched before the switch, so every conversion does a
            // parameter lookup, even for D and T.
            string descPadrao = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_ESTOQUE_BALCAO);
            switch (value.ToString())
            {
                case "B":
                    // An empty or missing parameter falls back to the built-in label.
                    if (string.IsNullOrEmpty(descPadrao)) descPadrao = "BALCÃO/GÔNDOLA";
                    return descPadrao;
                case "D":
                    return "DEPÓSITO";
                case "T":
                    return "TODOS";   
            }

            // Any code other than B, D or T displays as "?".
            return "?";
        }

        public object ConvertBack(Object value,Type targetType,object parameter,System.Globalization.CultureInfo culture)
        {        
            if (value == null) return "";
            String descPadrao = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_ESTOQUE_BALCAO);
            // When the text equals the configured label, it is swapped for the built-in label so
            // that one case handles both. For example, with the parameter set to "GÔNDOLA", the
            // input "GÔNDOLA" becomes "BALCÃO/GÔNDOLA" and returns "B". The built-in label still
            // converts when a custom label is configured.
            switch (value.ToString() == descPadrao ? "BALCÃO/GÔNDOLA" : value.ToString())
            {
                case "BALCÃO/GÔNDOLA":
                    return "B";
                case "DEPÓSITO":
                    return "D";
                case "TODOS":
                    return "T";
            }
            // Unmatched text gives "??", which differs from the "?" that Convert produces for
            // unknown codes.
            return "??";
        }

        #endregion
    }

    /// <summary>
    /// Maps the product exit type codes U, P and B to labels and back. Unknown input in either
    /// direction gives an empty string.
    /// </summary>
    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorTipoSaidaProduto : IValueConverter
    {
 
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
           
            if (value == null) return "";
            switch (value.ToString())
            {
                case "U":
                    return "USO/CONSUMO";
                case "P":
                    return "PERDA/AVARIA";
                case "B":
                    return "BRINDES/DOAÇÕES";
                   
             }
            return "";

        }

        public object ConvertBack(Object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            if (value == null) return "";
            switch (value.ToString())
            {
                case "USO/CONSUMO":
                    return "U";
                case "PERDA/AVARIA" :
                    return "P";
                case "BRINDES/DOAÇÕES":
                    return "B";
            }
            return "";
        }

        #endregion
    }

    /// <summary>
    /// Turns a stored NCM record key into its NCM number text, and turns the text back into the
    /// key, by querying fiscal_ncm.
    /// </summary>
    [ValueConversion(typeof(int), typeof(string))]
    public class ConversorNumeroNcm : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return "";
            short codigo = 0;
            // Non-numeric values, values outside the short range and zero return empty without
            // touching the database.
            if (!Int16.TryParse(value.ToString(),out codigo) || codigo == 0) return "";

            // A new context is created for each conversion and disposed when the lookup finishes.
            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                fiscal_ncm item = contexto.fiscal_ncm.FirstOrDefault(p => p.codi_ncm == codigo);
                return item == null ? "" : item.nume_codigo_ncm;
            }            
        }

        public object ConvertBack(Object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null gives 0, and text with no matching NCM number also gives 0.
            if (value == null) return 0;

            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                fiscal_ncm item = contexto.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm == value.ToString());
                return item == null ? 0 : item.codi_ncm;
            }
        }

        #endregion

   
    }

    /// <summary>
    /// Shows a tax situation combination as its description followed by " Cód." and the code.
    /// </summary>
    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorCombinacaoTributariaNome : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString())) return "";

            short codigoCombinacaoTrib = 0;
            // The parse result is ignored. A failed parse leaves 0, and the check below then skips
            // the query and returns empty text.
            Int16.TryParse(value.ToString(),out codigoCombinacaoTrib);

            string resultado = "";

            if (codigoCombinacaoTrib > 0)
            {
                using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
                {
                    fiscal_st_combinacao item = contexto.fiscal_st_combinacao.FirstOrDefault(p => p.codi_st_combinacao == codigoCombinacaoTrib);
                    // For example, code 7 gives that row's description followed by " Cód.7". A
                    // code with no row gives empty text.
                    if (item != null) resultado = item.desc_situacao_tributaria + " Cód." + item.codi_st_combinacao;
                }
            }

            return resultado;
        }

        public object ConvertBack(Object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // One-way only; a reverse binding on this converter throws.
            throw new System.NotImplementedException();
        }

        #endregion
    }

    /// <summary>
    /// Shows a pre-sale code as "Nº &lt;code&gt; DE &lt;date&gt;".
    /// </summary>
    [ValueConversion(typeof(short), typeof(string))]
    public class ConversorPreVendaCodigoNome : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            short codigo = 0;
            // Null, non-numeric and zero codes all show "NÃO UTILIZADA" without a query.
            if (value == null || !Int16.TryParse(value.ToString(), out codigo) || codigo == 0) return "NÃO UTILIZADA";

            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // First is used here, so a code with no matching row raises an exception rather
                // than giving a placeholder. The date is nullable and is read through Value.
                ralritor_prevenda item = contexto.ralritor_prevenda.First(p => p.codi_prevenda == codigo);
                // ToShortDateString formats with the current thread culture, not the culture
                // argument.
                return "Nº " + item.codi_prevenda + " DE " + item.data_prevenda.Value.ToShortDateString();
            }
        }

        public object ConvertBack(Object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }

    /// <summary>
    /// Same pattern as the pre-sale converter, applied to quotes. The placeholder text is "NÃO
    /// UTILIZADO".
    /// </summary>
    [ValueConversion(typeof(short), typeof(string))]
    public class ConversorOrcamentoCodigoNome : IValueConverter
    {
        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            short codigo = 0;
            if (value == null || !Int16.TryParse(value.ToString(), out codigo) || codigo == 0) return "NÃO UTILIZADO";

            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                // As above, First raises an exception when no quote has this code.
                ralritor_orcamento item = contexto.ralritor_orcamento.First(p => p.codi_orcamento == codigo);
                return "Nº " + item.codi_orcamento + " DE " + item.data_orcamento.Value.ToShortDateString();
            }
        }

        public object ConvertBack(Object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }

    /// <summary>
    /// Shows an animal species name. A missing code shows "NÃO INFORMADA", and a code with no row
    /// shows "NÃO CADASTRADA".
    /// </summary>
    [ValueConversion(typeof(short), typeof(string))]
    public class ConversorEspecieAnimalCodigoNome : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,System.Globalization.CultureInfo culture)
        {
            short codigo = 0;
            if (value == null || !Int16.TryParse(value.ToString(), out codigo) || codigo == 0) return "NÃO INFORMADA";

            using (RalritorEntidades contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor))
            {
                ralritor_animal_especie item = contexto.ralritor_animal_especie.FirstOrDefault(p => p.codi_animal_especie == codigo);
                return item == null ? "NÃO CADASTRADA" : item.nome_especie;
            }
        }

        public object ConvertBack(Object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException();
        }

        #endregion
    }

    /// <summary>
    /// Maps the product category codes listed below to display labels.
    /// </summary>
    [ValueConversion(typeof(string), typeof(string))]
    public class ConversorCategoriaProduto : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            /*
              P = PRODUTO
              S = SERVICO
              I = ITEM IMOBILIZADO
              M = MATÉRIA PRIMA
              C = USO CONSUMO
              E = EMBALAGEM
              O = OUTROS
              U = INSUMO / INGREDIENTE
              N = PRODUTO XML NFE
            */

            if (value == null) return "";
            switch (value.ToString())
            {
                case "P":
                    return "MERCADORIA P/ VENDA";
                case "S":
                    return "SERVIÇO";
                case "I":
                    return "ATIVO  IMOBILIZADO";
                case "C":
                    return "MATERIAL USO/CONSUMO";
                case "U":
                    return "INSUMO/INGREDIENTE";
                case "E":
                    return "EMBALAGEM";
                case "M":
                    return "MATÉRIA PRIMA";
                case "O":
                    return "OUTRAS";
                case "N":
                    return "PRODUTO (XML NFE) ";
                // "*" stands for every category and shows a combined label.
                case "*":
                    return "Produtos,Serviços,Embalagens,Insumos...";          
            }

            // Null shows empty text. Any other unlisted code shows "Item Não Classificado".
            return "Item Não Classificado";
        }

        public object ConvertBack(Object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns the label unchanged, so an edited label is not turned back into a code.
            return value;
        }

        #endregion
    }

     

    /// <summary>
    /// Maps the promotion type codes A, F and Q to labels and back. Unknown input gives an empty
    /// string.
    /// </summary>
    [ValueConversion(typeof(string), typeof(short))]
    public class ConversorTipoPromocaoProduto : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter,System.Globalization.CultureInfo culture)
        {

            /*
              Q -> PROMOCAO POR QTDE
              F -> PROMOCAO POR FORMA PAGTO
              A -> AGRUPAMENTO 
             */
            if (value == null) return "";

            switch (value.ToString())
            {
                case "A":
                    return "Agrupamento x em x";
                case "F":
                    return "Forma Pagto/Cliente";
                case "Q":
                    return "Quantidade a partir";
            }
            return "";

        }

        public object ConvertBack(Object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return "";
            switch (value.ToString())
            {
                case "Agrupamento x em x":
                    return "A";
                case "Forma Pagto/Cliente":
                    return "F";
                case "Quantidade a partir":
                    return "Q";
            }
            return "";
        }

        #endregion
    }

    /// <summary>
    /// Shows an equipment record as its brand and its model or color, joined by a space.
    /// </summary>
    [ValueConversion(typeof(int), typeof(string))]
    public class ConversorEquipamentoNomeOs : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null) return "";

            int codigoOrdemServico = 0;
            // A failed parse leaves 0, and the query still runs with code 0.
            Int32.TryParse(value.ToString(), out codigoOrdemServico );

            using (RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                ralritor_o_s_equipamento OS = contexto.ralritor_o_s_equipamento.FirstOrDefault(p => p.codi_o_s_equipamento == codigoOrdemServico);

                // Returns empty text when no equipment row has the code.
                if(OS == null)
                return "";

                // Null parts become empty strings, but the space is always added. A record with
                // only a brand gives "brand ".
                return (OS.nome_marca_equipamento ?? "") + " "  + (OS.mode_cor_equipamento ?? "");     

            }            

        }

        public object ConvertBack(Object value, Type targetType, object parameter,System.Globalization.CultureInfo culture)
        {
            return value;
        }

        #endregion
    }

    /// <summary>
    /// Picks a row background from two bound values. values[0] is a status letter and values[1] is
    /// a nullable date, so the binding must supply at least two values.
    /// </summary>
    public class ConversorBackgroundOS : IMultiValueConverter
    {

        #region IMultiValueConverter Members

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {

            // A null status returns an empty string instead of a brush.
            if (values[0] == null) return "";
            // A null date becomes DateTime.MinValue. Any real date then takes priority over the
            // status.
            DateTime data = ((DateTime?)(values[1] ?? DateTime.MinValue)).Value;

            if (data > DateTime.MinValue) return Brushes.DarkGray;

            // Each known status letter maps to a fixed brush. Any other letter gives Transparent.
            switch (values[0].ToString())
            {
                case "A":
                    return Brushes.Turquoise;
                case "E":
                    return Brushes.Yellow;
                case "S":
                    return Brushes.Green;
                case "Z":
                    return Brushes.Orange;
                case "N":
                    return Brushes.Red;
                default:
                    return Brushes.Transparent;             

            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }


        #endregion
    }

    /// <summary>
    /// Computes the remaining product credit for an animal care visit. The result is a number, and
    /// non-visit input gives an empty string.
    /// </summary>
    [ValueConversion(typeof(cash_caixa_diario), typeof(decimal))]
    public class ConversorSaldoBanhoETosa : IValueConverter
    {

        /// <summary>
        /// One context is created with the converter instance and reused by every Convert call on
        /// that instance.
        /// </summary>
        private RalritorEntidades contexto = new RalritorEntidades(Login.ConexaoStringRalritor);


        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A value that is not a ralritor_animal_atendimento becomes null here and shows blank.
            ralritor_animal_atendimento movimentoAtual = value as ralritor_animal_atendimento; 
            if (movimentoAtual == null) return "";
            // Local predicate that is true for every visit except the one being displayed.
            bool mov(ralritor_animal_atendimento p) => p.codi_animal_atendimento != movimentoAtual.codi_animal_atendimento;

            // The filter uses the static current visit type and current animal, not fields of
            // movimentoAtual. AsNoTracking keeps the long-lived context from accumulating tracked
            // rows.
            List<ralritor_animal_atendimento> movimentos = contexto.ralritor_animal_atendimento.Where(p => p.tipo_atendimento == SelecaoFiltroAtendimentoAnimal.TipoAtendimentoAtual && p.codi_animal == SelecaoFiltroAtendimentoAnimal.CodigoAnimalAtual).OrderBy(p => p.codi_animal_atendimento).AsNoTracking().ToList();
            // Remaining credit is the current visit's credit minus units used, plus the same
            // difference summed over earlier visits. Only visits listed before the current one
            // count, because TakeWhile stops at the first match. Example: current 10-4, earlier
            // 5-2 and 3-3, gives 6+3+0 = 9. The list is ordered by visit code.
            return movimentoAtual.qtde_credito_produto - movimentoAtual.qtde_produto_usado + movimentos.TakeWhile(mov).Sum(movimento => movimento.qtde_credito_produto - movimento.qtde_produto_usado);
        }

        public object ConvertBack(Object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns the value unchanged; nothing is converted back.
            return value;
        }

        #endregion
    }


}
