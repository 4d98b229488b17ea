/*
 * Builds a printable mirror of one other-outgoing sawn-timber record: header text fields plus a
 * list of item rows grouped by piece size. Items are sorted by length and merged when length,
 * width and thickness all match, adding up their quantities and totals. Each distinct length gets
 * a column index. The constructor then writes each row's width-by-thickness label with the
 * quantity placed in its length column, and stores the header line of lengths on the first row
 * only.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalvatec.Movimento.OutrasSaidasMadeiraSerrada.Relatorios
{
    public class EspelhoOutrasSaidasMadeiraSerrada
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
        public List<EspelhoOutrasSaidasMadeiraSerradaItem> EspelhoOutrasSaidasMadeiraSerradaItemLista;

        /// <summary>
        /// Preconditions: data_outra_saida and the item fields read through .Value must hold
        /// values, or a nullable with no value throws InvalidOperationException.
        /// </summary>
        public EspelhoOutrasSaidasMadeiraSerrada(DalvatecEntidades contexto, dalvatec_outra_saida_madeira_serrada romaneioDeCarga)
        {
            this.CodigoRomaneioCampo = romaneioDeCarga.codi_outra_saida_madeira_serrada.ToString();

           // Always left empty; nothing here fills the invoice number.
           this.NotaFiscal = "";

            this.DataHoraRomaneio = romaneioDeCarga.data_outra_saida.Value.ToShortDateString();

            this.ObservacaoRomaneio = romaneioDeCarga.obse_outra_saida;

            int indiceItem = 0;
            this.EspelhoOutrasSaidasMadeiraSerradaItemLista = new List<EspelhoOutrasSaidasMadeiraSerradaItem>();

            // Sorting by length keeps equal lengths together, which the column numbering below
            // depends on.
            foreach (var item in romaneioDeCarga.dalvatec_outra_saida_madeira_serrada_item.OrderBy(p => p.comp_peca_metro))
            {
                EspelhoOutrasSaidasMadeiraSerradaItem novoItem = new EspelhoOutrasSaidasMadeiraSerradaItem();

                novoItem.codigoRomaneio = item.codi_outra_saida_madeira_serrada.Value;
                novoItem.nomeEspecie = item.dalvatec_especie_madeira.nome_especie_madeira;
                novoItem.tipoMadeiraSerrada = item.dalvatec_madeira_serrada.nome_madeira_serrada;

                novoItem.comprimentoPeca = item.comp_peca_metro.Value;
                novoItem.larguraPeca = item.larg_peca_cm.Value;
                novoItem.espessuraPeca = item.espe_peca_cm.Value;
                novoItem.quantidadePeca = item.qtde_pecas.Value;
                // Linear total is pieces times length in metres, e.g. 10 pieces of 3 m gives 30.
                novoItem.totalLinearPeca = (item.qtde_pecas * item.comp_peca_metro).Value;
                novoItem.totalCubicoPeca = item.metr_cubico_total_peca.Value;

                // Each measure is left-padded to five characters, so length 3, width 20 and
                // thickness 5 give the key "    3   20    5".
                string chaveMedidas = item.comp_peca_metro.ToString().PadLeft(5, ' ');
                chaveMedidas += item.larg_peca_cm.ToString().PadLeft(5, ' ');
                chaveMedidas += item.espe_peca_cm.ToString().PadLeft(5, ' ');

                // An existing row with the same key absorbs this item instead of adding a new row.
                if (EspelhoOutrasSaidasMadeiraSerradaItemLista.Any(p => p.chaveMedidas == chaveMedidas))
                {
                    var itemLista = EspelhoOutrasSaidasMadeiraSerradaItemLista.First(p => p.chaveMedidas == chaveMedidas);
                    // Quantity, totalLinearPeca and totalCubicoPeca are merged into the first
                    // item with that key.
                    itemLista.quantidadePeca += novoItem.quantidadePeca;
                    itemLista.totalLinearPeca += novoItem.totalLinearPeca;
                    itemLista.totalCubicoPeca += novoItem.totalCubicoPeca;
                }
                else
                {
                    // The index goes up only for a length not yet in the list; with sorted lengths
                    // 2, 2, 3 the rows get indices 1, 1, 2.
                    if (!EspelhoOutrasSaidasMadeiraSerradaItemLista.Exists(p => p.comprimentoPeca == novoItem.comprimentoPeca))
                        indiceItem++;

                    novoItem.indiceItem = indiceItem;
                    novoItem.chaveMedidas = chaveMedidas;

                    EspelhoOutrasSaidasMadeiraSerradaItemLista.Add(novoItem);
                }
            }

            // Collects each distinct length once, each followed by "m" and spacing, to form the
            // header line.
            var linhaComprimento = " ";


            foreach (var espelhoRomaneioDeCargaMadeiraSerradaItem in this.EspelhoOutrasSaidasMadeiraSerradaItemLista)
            {
                espelhoRomaneioDeCargaMadeiraSerradaItem.linhaLargEspessura = espelhoRomaneioDeCargaMadeiraSerradaItem.larguraPeca.ToString().PadLeft(5, ' ');
                espelhoRomaneioDeCargaMadeiraSerradaItem.linhaLargEspessura += " cm x " + string.Format("{0:n2}", espelhoRomaneioDeCargaMadeiraSerradaItem.espessuraPeca).PadLeft(5, ' ') + " cm      ";

                if (!linhaComprimento.Contains(espelhoRomaneioDeCargaMadeiraSerradaItem.comprimentoPeca.ToString()))
                    linhaComprimento += espelhoRomaneioDeCargaMadeiraSerradaItem.comprimentoPeca.ToString() + "m    ";

                // Writes 13 column slots of 14 spaces each; the quantity goes in front of the slot
                // matching indiceItem, so an index above 13 shows no quantity.
                for (int i = 1; i < 14; i++)
                {
                    if (i == espelhoRomaneioDeCargaMadeiraSerradaItem.indiceItem)
                        espelhoRomaneioDeCargaMadeiraSerradaItem.linhaLargEspessura += espelhoRomaneioDeCargaMadeiraSerradaItem.quantidadePeca.ToString().PadLeft(5, ' ');

                    espelhoRomaneioDeCargaMadeiraSerradaItem.linhaLargEspessura += "              ";                
                }
            }

            // Only the first row carries the lengths header; an empty list is skipped so First()
            // cannot throw.
            if (EspelhoOutrasSaidasMadeiraSerradaItemLista.Any())
                EspelhoOutrasSaidasMadeiraSerradaItemLista.First().linhaComprimento = linhaComprimento;
        }
    }

    /// <summary>
    /// One grouped row of the mirror, filled by the constructor above.
    /// </summary>
    public class EspelhoOutrasSaidasMadeiraSerradaItem
    {
        /// <summary>
        /// Length column from 1 upward, shared by every row with the same length.
        /// </summary>
        public int indiceItem;
        public string nomeEspecie;
        public string tipoMadeiraSerrada;
        public int codigoRomaneio;

        /// <summary>
        /// Padded length, width and thickness string used to spot rows to merge.
        /// </summary>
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
