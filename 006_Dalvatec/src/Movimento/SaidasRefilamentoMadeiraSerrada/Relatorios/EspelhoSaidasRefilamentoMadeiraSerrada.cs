/*
 * Turns one refilamento output record and its items into the data for a printed mirror. Header
 * fields are copied from the entity, and items are merged by their length, width and thickness.
 * Each distinct length gets a 1-based column number in ascending order, and each merged row gets a
 * fixed-width text line with its piece count placed in that length's column. The first row also
 * carries a header line that lists the lengths.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalvatec.Movimento.SaidasRefilamentoMadeiraSerrada.Relatorios
{
    public class EspelhoSaidasRefilamentoMadeiraSerrada
    {
        public string CodigoRomaneioCampo;
        public string NotaFiscal;
        public string NomeClienteCampo;
        public string NumeCpfCnpjCampo;
        public string NumeRgIeCampo;

        public string TelefoneCliente;
        public string CelularCliente;
        public string EmailCliente;
        public string EnderecoCliente;
        public string BairroCliente;
        public string CidadeUfCliente;
        public string CepCliente;

        public string DataHoraRomaneio;

        public string NomeVendedorCampo;
        public string ObservacaoRomaneio;

        public string ProprietarioCaminhao;
        public string ProprietarioCaminhaoCpf;
        public string ProprietarioCaminhaoEndereco;
        public string MotoristaNome;
        public string MotoristaCpf;
        public string PlacaCaminhao;
        public string PlacaCarreta;

        public List<EspelhoSaidasRefilamentoMadeiraSerradaItem> EspelhoSaidasRefilamentoMadeiraSerradaItemLista;

        public EspelhoSaidasRefilamentoMadeiraSerrada(DalvatecEntidades contexto,
            dalvatec_saida_madeira_serrada_refilamento romaneioDeCarga)
        {
            CodigoRomaneioCampo = romaneioDeCarga.codi_saida_madeira_serrada_refilamento.ToString();
            
            NotaFiscal = "";
            // data_saida_refilamento must have a value, because .Value throws
            // InvalidOperationException on null, as do the other .Value reads below.
            DataHoraRomaneio = romaneioDeCarga.data_saida_refilamento.Value.ToShortDateString();
            ObservacaoRomaneio = romaneioDeCarga.obse_saida_refilamento;

            // Column counter: it rises by one for each length not yet in the list, so items
            // ordered by length as 2, 2 and 3 get columns 1, 1 and 2.
            var indiceAux = 0;

            EspelhoSaidasRefilamentoMadeiraSerradaItemLista = new List<EspelhoSaidasRefilamentoMadeiraSerradaItem>();
            foreach (var item in romaneioDeCarga.dalvatec_saida_madeira_serrada_refilamento_item.OrderBy(p => p.comp_peca_metro))
            {
                var novoItem = new EspelhoSaidasRefilamentoMadeiraSerradaItem
                {
                    codigoRomaneio = item.codi_saida_madeira_serrada_refilamento.Value,
                    nomeEspecie = item.dalvatec_especie_madeira.nome_especie_madeira,
                    tipoMadeiraSerrada = item.dalvatec_madeira_serrada.nome_madeira_serrada,
                    comprimentoPeca = item.comp_peca_metro.Value,
                    larguraPeca = item.larg_peca_cm.Value,
                    espessuraPeca = item.espe_peca_cm.Value,
                    quantidadePeca = item.qtde_pecas.Value,
                    totalLinearPeca = item.qtde_pecas * item.comp_peca_metro ?? 0,
                    totalCubicoPeca = item.metr_cubico_total_peca.Value
                };

                // The key joins length, width and thickness, each as text padded on the left to
                // five characters, so a value whose text is 3 becomes four spaces followed by 3.
                var chaveMedidas = item.comp_peca_metro.ToString().PadLeft(5, ' ');
                chaveMedidas += item.larg_peca_cm.ToString().PadLeft(5, ' ');
                chaveMedidas += item.espe_peca_cm.ToString().PadLeft(5, ' ');
                novoItem.chaveMedidas = chaveMedidas;

                // A repeated set of dimensions adds its piece count and its linear and cubic
                // totals to the existing entry.
                if (EspelhoSaidasRefilamentoMadeiraSerradaItemLista.Any(p => p.chaveMedidas == chaveMedidas))
                {
                    var itemAux = EspelhoSaidasRefilamentoMadeiraSerradaItemLista.First(p => p.chaveMedidas == chaveMedidas);

                    itemAux.quantidadePeca += novoItem.quantidadePeca;
                    itemAux.totalLinearPeca += novoItem.totalLinearPeca;
                    itemAux.totalCubicoPeca += novoItem.totalCubicoPeca;
                }
                else
                {
                    // Only a new length advances the column, so rows that share a length but
                    // differ in width or thickness reuse that length's column.
                    if (!EspelhoSaidasRefilamentoMadeiraSerradaItemLista.Exists(p =>
                        p.comprimentoPeca == novoItem.comprimentoPeca)) indiceAux++;

                    novoItem.indiceItem = indiceAux;

                    EspelhoSaidasRefilamentoMadeiraSerradaItemLista.Add(novoItem);
                }
            }

            // Collects each distinct length once, as its text plus m and four spaces, after one
            // leading space; a length is skipped when its text already appears anywhere in the
            // line.
            var linhaComprimentoAux = " ";
            foreach (var item in EspelhoSaidasRefilamentoMadeiraSerradaItemLista)
            {
                // Row text is the width padded to five, then " cm x ", then the thickness
                // formatted with two decimals and padded to five, then " cm" and trailing spaces.
                item.linhaLargEspessura = item.larguraPeca.ToString().PadLeft(5, ' ');
                item.linhaLargEspessura += " cm x " + string.Format("{0:n2}", item.espessuraPeca).PadLeft(5, ' ') +
                                           " cm      ";

                if (!linhaComprimentoAux.Contains(item.comprimentoPeca.ToString()))
                    linhaComprimentoAux += item.comprimentoPeca.ToString() + "m    ";

                // Thirteen slots of 14 spaces each follow, and the piece count, padded to five,
                // goes before the slot whose number equals indiceItem. Column 2 with 40 pieces
                // puts the count after the first 14 spaces, while a column above 13 prints no
                // count.
                for (int i = 1; i < 14; i++)
                {
                    if (i == item.indiceItem) item.linhaLargEspessura += item.quantidadePeca.ToString().PadLeft(5, ' ');
                    item.linhaLargEspessura += "              ";
                }
            }

            // Only the first row carries the length header, and an empty list leaves it unset.
            if (EspelhoSaidasRefilamentoMadeiraSerradaItemLista.Any())
                EspelhoSaidasRefilamentoMadeiraSerradaItemLista.First().linhaComprimento = linhaComprimentoAux;
        }
    }

    /// <summary>
    /// One merged row per distinct length, width and thickness, whose quantity and totals are sums
    /// over the source items with that key.
    /// </summary>
    public class EspelhoSaidasRefilamentoMadeiraSerradaItem
    {
        /// <summary>
        /// 1-based column of this row's length, counted in ascending length order.
        /// </summary>
        public int indiceItem;
        public string nomeEspecie;
        public string tipoMadeiraSerrada;
        public int codigoRomaneio;
        public string chaveMedidas;
        public decimal comprimentoPeca;
        public decimal larguraPeca;
        public decimal espessuraPeca;
        public int quantidadePeca;
        public decimal totalLinearPeca;
        public decimal totalCubicoPeca;

        public string linhaComprimento;
        public string linhaLargEspessura;
    }
}
