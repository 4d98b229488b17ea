/*
 * Builds the printable mirror of one other-entry of sawn timber. The constructor copies header
 * fields from the entity, then walks its items in ascending piece length. Items with the same
 * length, width and thickness are merged into one row, and each distinct length gets a column
 * number. A second pass builds fixed-width text per row, writing the piece count under its
 * length's column. The row of length headings is stored on the first item only.
 */
using System.Collections.Generic;
using System.Linq;

namespace Dalvatec.Movimento.OutrasEntradasMadeiraSerrada.Relatorios
{
    public class EspelhoOutrasEntradasMadeiraSerrada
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

        public List<EspelhoOutrasEntradasMadeiraSerradaItem> EspelhoOutrasEntradasMadeiraSerradaItemLista;

        public EspelhoOutrasEntradasMadeiraSerrada(DalvatecEntidades contexto, dalvatec_outra_entrada_madeira_serrada romaneioDeCarga)
        {
            CodigoRomaneioCampo = romaneioDeCarga.codi_outra_entrada_madeira_serrada.ToString();
            NotaFiscal = ""; 
            // data_outra_entrada must have a value, since Value throws InvalidOperationException
            // when it is null; only the date part is kept.
            DataHoraRomaneio = romaneioDeCarga.data_outra_entrada.Value.ToShortDateString();
            ObservacaoRomaneio = romaneioDeCarga.obse_outra_entrada;



            // Column number of the current length. Items arrive sorted by length, so each new
            // length raises it by one. Example: lengths 2.0, 2.0 and 3.0 with different widths get
            // indices 1, 1 and 2.
            var indeceItem = 0;
            EspelhoOutrasEntradasMadeiraSerradaItemLista = new List<EspelhoOutrasEntradasMadeiraSerradaItem>();
            foreach (var estoque in romaneioDeCarga.dalvatec_outra_entrada_madeira_serrada_item.OrderBy(p => p.comp_peca_metro))
            {
                // totalLinearPeca is pieces times length; if either is null, the lifted product is
                // null and 0 is used instead.
                var novoItem = new EspelhoOutrasEntradasMadeiraSerradaItem
                {
                    codigoRomaneio = estoque.codi_outra_entrada_madeira_serrada.Value,
                    nomeEspecie = estoque.dalvatec_especie_madeira.nome_especie_madeira,
                    tipoMadeiraSerrada = estoque.dalvatec_madeira_serrada.nome_madeira_serrada,
                    comprimentoPeca = estoque.comp_peca_metro.Value,
                    larguraPeca = estoque.larg_peca_cm.Value,
                    espessuraPeca = estoque.espe_peca_cm.Value,
                    quantidadePeca = estoque.qtde_pecas.Value,
                    totalLinearPeca = estoque.qtde_pecas * estoque.comp_peca_metro ?? 0,
                    totalCubicoPeca =  estoque.metr_cubico_total_peca.Value,
                };

                // Verifica se o item atual tem os mesmos dados do item na coleção, para somar a quantidade apenas
                var chaveMedidas = estoque.comp_peca_metro.ToString().PadLeft(5, ' ');
                // Each measure is left-padded to at least five characters, so the joined key keeps
                // measures in fixed slots; longer values are not cut.
                chaveMedidas += estoque.larg_peca_cm.ToString().PadLeft(5, ' ');
                chaveMedidas += estoque.espe_peca_cm.ToString().PadLeft(5, ' ');
                novoItem.chaveMedidas = chaveMedidas;

                // Duplicate sizes add their piece count and their linear and cubic totals to the
                // first item of that size.
                var itemsIguais = EspelhoOutrasEntradasMadeiraSerradaItemLista.Any(p => p.chaveMedidas == chaveMedidas);
                if (itemsIguais)
                {
                    var itemEspelho = EspelhoOutrasEntradasMadeiraSerradaItemLista.First(p => p.chaveMedidas == chaveMedidas);
                    itemEspelho.quantidadePeca += novoItem.quantidadePeca;
                    itemEspelho.totalLinearPeca += novoItem.totalLinearPeca;
                    itemEspelho.totalCubicoPeca += novoItem.totalCubicoPeca;
                    continue;
                }

                // The check runs against rows already added, so only the first row of a length
                // raises the index. Merged duplicates never reach this point because of the
                // continue above.
                if (!EspelhoOutrasEntradasMadeiraSerradaItemLista.Exists(p => p.comprimentoPeca == novoItem.comprimentoPeca)) indeceItem++;
                novoItem.indiceItem = indeceItem;
                EspelhoOutrasEntradasMadeiraSerradaItemLista.Add(novoItem);
            }

            // Monta a string total que será exibida na parte inferior da nota
             var linhaComprimento = " ";
            foreach (var item in EspelhoOutrasEntradasMadeiraSerradaItemLista)
            {
                // Width is padded to five characters and thickness is shown with two decimals,
                // each followed by fixed spacing so the quantity columns keep fixed positions in
                // the text.
                item.linhaLargEspessura = item.larguraPeca.ToString().PadLeft(5, ' ');
                item.linhaLargEspessura += " cm x " + string.Format("{0:n2}", item.espessuraPeca).PadLeft(5, ' ') + " cm      ";

                // configura linha comprimentos
                if (!linhaComprimento.Contains(item.comprimentoPeca.ToString()))
                    linhaComprimento += item.comprimentoPeca + "m    ";

                // There are thirteen columns, numbered 1 to 13. The quantity is written only where
                // i equals indiceItem, and every column then gets fourteen spaces, so a row whose
                // index is above 13 shows only blanks.
                for (int i = 1; i < 14; i++)
                {
                    if(i == item.indiceItem) item.linhaLargEspessura += item.quantidadePeca.ToString().PadLeft(5, ' ');
                    item.linhaLargEspessura += "              ";
                }
            }
            // The heading row goes on the first item only; with no items nothing is set.
            if(EspelhoOutrasEntradasMadeiraSerradaItemLista.Any()) EspelhoOutrasEntradasMadeiraSerradaItemLista.First().linhaComprimento = linhaComprimento;

        }

    }
}
