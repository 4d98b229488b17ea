using System;
using System.Globalization;
using System.Linq;
using System.Windows.Data;
using Frota.Movimento.Almoxarifado;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Utilitarios
{
    /// <summary>
    /// Shows the text of a one-letter code from the fixed code lists of the combos (StatusPneuItem,
    /// OperacaoPneuItem, ...); an unknown code is shown as it is. ConvertBack gives the code back.
    /// </summary>
    public abstract class ConversorCodigoTexto : IValueConverter
    {
        protected abstract System.Collections.Generic.List<ItemCaixaCombinacao> Itens { get; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            var item = Itens.FirstOrDefault(p => p.chaveCaractere == value.ToString());
            return item != null ? item.texto : value.ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;
            var item = Itens.FirstOrDefault(p => p.texto == value.ToString());
            return item != null ? item.chaveCaractere : value;
        }
    }

    /// <summary>stat_pneu: B, R, D, E.</summary>
    public class ConversorStatusPneus : ConversorCodigoTexto
    {
        protected override System.Collections.Generic.List<ItemCaixaCombinacao> Itens { get { return new StatusPneuItem().ListaItens; } }
    }

    /// <summary>oper_pneu: C, M, D, O, S, B.</summary>
    public class ConversorMovimentacaoPneu : ConversorCodigoTexto
    {
        protected override System.Collections.Generic.List<ItemCaixaCombinacao> Itens { get { return new OperacaoPneuItem().ListaItens; } }
    }

    /// <summary>tipo_grupo_peca_servico: P, S.</summary>
    public class ConversorTipoGrupoPecaServico : ConversorCodigoTexto
    {
        protected override System.Collections.Generic.List<ItemCaixaCombinacao> Itens { get { return new TipoGrupoPecaServicoItem().ListaItens; } }
    }

    /// <summary>tipo_grupo_defensivo_fertilizante: D, F.</summary>
    public class ConversorTipoGrupoDefensivoFertilizante : ConversorCodigoTexto
    {
        protected override System.Collections.Generic.List<ItemCaixaCombinacao> Itens { get { return new TipoGrupoDefensivoFertilizanteItem().ListaItens; } }
    }

    /// <summary>peri_vencimento of the inspection documents: A, S, B, T, M.</summary>
    public class ConversorPeriodicidade : ConversorCodigoTexto
    {
        protected override System.Collections.Generic.List<ItemCaixaCombinacao> Itens { get { return new PeriodicidadeItem().ListaItens; } }
    }

    /// <summary>stat_pedido_venda of the timber sale order: P on insertion, E once it is shipped (embarcado).</summary>
    public class ConversorStatusPedidoVendaMadeira : ConversorCodigoTexto
    {
        protected override System.Collections.Generic.List<ItemCaixaCombinacao> Itens
        {
            get
            {
                return new System.Collections.Generic.List<ItemCaixaCombinacao>
                {
                    new ItemCaixaCombinacao { chaveCaractere = "P", texto = "PENDENTE" },
                    new ItemCaixaCombinacao { chaveCaractere = "E", texto = "EMBARCADO" }
                };
            }
        }
    }

    /// <summary>situ_entrada / situ_entrada_peca of the entries: O when saved, C when cancelled.</summary>
    public class ConversorStatusEntradaPeca : ConversorCodigoTexto
    {
        protected override System.Collections.Generic.List<ItemCaixaCombinacao> Itens
        {
            get
            {
                return new System.Collections.Generic.List<ItemCaixaCombinacao>
                {
                    new ItemCaixaCombinacao { chaveCaractere = "O", texto = "OK" },
                    new ItemCaixaCombinacao { chaveCaractere = "C", texto = "CANCELADA" }
                };
            }
        }
    }

    /// <summary>tipo_ajuste of the stock adjustments: E, S.</summary>
    public class ConversorEntradaSaida : ConversorCodigoTexto
    {
        protected override System.Collections.Generic.List<ItemCaixaCombinacao> Itens
        {
            get
            {
                return new System.Collections.Generic.List<ItemCaixaCombinacao>
                {
                    new ItemCaixaCombinacao { chaveCaractere = "E", texto = "ENTRADA" },
                    new ItemCaixaCombinacao { chaveCaractere = "S", texto = "SAÍDA" }
                };
            }
        }
    }

    /// <summary>A vehicle plate as AAA-9999.</summary>
    public class ConversorPlaca : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null || value.ToString().Trim().Length < 3 ? (value ?? "").ToString() : value.ToString().FormataPlacaVeiculo();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? null : value.ToString().Replace("-", "");
        }
    }

    /// <summary>
    /// The load of a weighing (the whole frota_pesagem row): gross weight less the vehicle's
    /// tare, before the discounts that ConversorPesoLiquidoSeco takes off.
    /// </summary>
    public class ConversorPesoCarga : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var pesagem = value as frota_pesagem;
            if (pesagem == null) return "";
            return string.Format("{0:n0}", pesagem.peso_bruto_carga - pesagem.peso_tara_veiculo);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// The stock of a spare part (the whole frota_peca_reposicao row) summed over every warehouse,
    /// from each warehouse's latest balance (GerenciadorEstoqueAlmoxarifado.ObterEstoque).
    /// </summary>
    public class ConversorEstoqueTotalAlmoxarifado : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var peca = value as frota_peca_reposicao;
            if (peca == null) return "";
            using (var contexto = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                decimal total = 0;
                foreach (var almoxarifado in contexto.frota_almoxarifado.ToList())
                    total += GerenciadorEstoqueAlmoxarifado.ObterEstoque(contexto, almoxarifado.codi_almoxarifado, peca.codi_peca_reposicao, DateTime.Today);
                return string.Format("{0:n3}", total);
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }

    /// <summary>
    /// The tonnage of a pesticide/fertilizer entry (the whole frota_entrada_defensivo_fertilizante
    /// row): the quantities of its items whose product is measured in KG (divided by 1000) or in
    /// tonnes (T, TN, TON). Empty text when no item is weighed.
    /// </summary>
    public class ConversorToneladaEntradaDefensivoFertilizante : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var entrada = value as frota_entrada_defensivo_fertilizante;
            if (entrada == null) return "";
            decimal toneladas = 0;
            bool pesado = false;
            foreach (var item in entrada.frota_entrada_defensivo_fertilizante_item)
            {
                var unidade = item.frota_defensivo_fertilizante == null || item.frota_defensivo_fertilizante.geral_unidade_medida == null
                    ? "" : (item.frota_defensivo_fertilizante.geral_unidade_medida.unid_medida ?? "").Trim().ToUpper();
                if (unidade == "KG") { toneladas += (item.qtde_entrada ?? 0) / 1000; pesado = true; }
                else if (unidade == "T" || unidade == "TN" || unidade == "TON") { toneladas += item.qtde_entrada ?? 0; pesado = true; }
            }
            return pesado ? toneladas.ToString("n3") : "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
    }
}
