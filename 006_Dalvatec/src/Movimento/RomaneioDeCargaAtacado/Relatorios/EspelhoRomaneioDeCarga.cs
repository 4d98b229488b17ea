/*
 * Builds the data for a wholesale load manifest printout from one romaneio entity and the database
 * context. The constructor copies customer, date and transporter details into formatted string
 * fields. It then reads the load's items sorted by piece length, merges pieces with the same
 * species and dimensions into one entry, and gives each distinct length a column number. Next it
 * folds those entries into one row per species, width and thickness. Each row gets a fixed-width
 * quantity line across up to fifteen length columns, and its piece count, linear metres and cubic
 * metres are added to the document totals. EspelhoRomaneioDeCargaItem serves both as the merged
 * entry and as the printed row.
 */
using Titanium.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dalvatec.Movimento.RomaneioDeCargaAtacado.Relatorios
{
    public class EspelhoRomaneioDeCarga
    {
        public int codigoRomaneio;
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
        public int qtdePecas;
        public decimal metrosLineares;
        public decimal metrosCubicos;
        /// <summary>
        /// Printed rows, one per species, width and thickness; stays null when the load has no
        /// items.
        /// </summary>
        public List<EspelhoRomaneioDeCargaItem> RomaneioDeCargaItemLista;
        /// <summary>
        /// Merged entries, one per species, length, width and thickness, each holding its column
        /// number in indiceItem; the rows in RomaneioDeCargaItemLista are objects taken from this
        /// list, not copies.
        /// </summary>
        public List<EspelhoRomaneioDeCargaItem> ListaTemporaria;


        /// <summary>
        /// All work happens here. The romaneio date and every item's id, length, width, thickness,
        /// count and cubic total must have values, because .Value is read on them and throws
        /// InvalidOperationException when null.
        /// </summary>
        public EspelhoRomaneioDeCarga(DalvatecEntidades contexto, dalvatec_romaneio_carga_atacado romaneioDeCarga)
        {
            codigoRomaneio = romaneioDeCarga.codi_romaneio_carga_atacado;
            CodigoRomaneioCampo = romaneioDeCarga.nume_romaneio_carga_atacado;
            NotaFiscal = romaneioDeCarga.nume_nota_fiscal.ToString();

            var venda = romaneioDeCarga.dalvatec_pedido_venda_atacado.geral_relacionamento;
            NomeClienteCampo = venda.nome_razao_social;
            // CPF and RG are filled only for type F, and CNPJ and IE only for type J; any other
            // type, or a null number, leaves the field null.
            if (venda.tipo_fisica_juridica == "F" && venda.nume_cpf != null)
                NumeCpfCnpjCampo = TrataString.FormataCpf(venda.nume_cpf, false);
            if (venda.tipo_fisica_juridica == "F" && venda.nume_rg != null)
                NumeRgIeCampo = venda.nume_rg;
            if (venda.tipo_fisica_juridica == "J" && venda.nume_cnpj != null)
                NumeCpfCnpjCampo = TrataString.FormataCnpj(venda.nume_cnpj, false);
            if (venda.tipo_fisica_juridica == "J" && venda.nume_ie != null)
                NumeRgIeCampo = venda.nume_ie;
            // Phones are joined with a space; a null phone adds nothing, so a customer with only a
            // secondary phone shows just that number.
            TelefoneCliente = venda.fone_primario != null ? venda.fone_primario.Trim() + " " : "";
            TelefoneCliente += venda.fone_secundario != null ? venda.fone_secundario.Trim() : "";
            CelularCliente = venda.fone_celular != null ? venda.fone_celular.Trim() + " " : "";
            EmailCliente = venda.mail_relacionamento;
            EnderecoCliente = venda.ende_logradouro;
            // Example: street X, number 10 and complement Y give "X Nº 10 Y"; with no number it
            // gives "X Y" with a single space.
            EnderecoCliente += !String.IsNullOrEmpty(venda.ende_nume) ? " Nº " + venda.ende_nume + " " : " ";
            EnderecoCliente += venda.ende_complemento;
            BairroCliente = venda.ende_bairro;
            // City and state are set only when the municipality code is neither null nor zero, so
            // sistema_municipio is not read otherwise and CidadeUfCliente stays null.
            if (!GerenciadorObjetos.EstaNuloOuZero(venda.codi_municipio))
            {
                CidadeUfCliente = venda.sistema_municipio.nome_municipio.Trim().ToUpper() + " / " + venda.sistema_municipio.esta_municipio;
            }
            CepCliente = TrataString.FormataCep(venda.ende_cep);

            // The text uses the current culture's short date format.
            DataHoraRomaneio = romaneioDeCarga.data_romaneio_carga_atacado.Value.ToShortDateString();
            ObservacaoRomaneio = romaneioDeCarga.obse_romaneio_carga_atacado;
           
            if (romaneioDeCarga.geral_transportador != null)
            {
                ProprietarioCaminhao = romaneioDeCarga.geral_transportador.nome_proprietario;
                // A non-empty owner CNPJ takes precedence over the owner CPF.
                if (!String.IsNullOrEmpty(romaneioDeCarga.geral_transportador.nume_cnpj_proprietario))
                    ProprietarioCaminhaoCpf = TrataString.FormataCnpj(romaneioDeCarga.geral_transportador.nume_cnpj_proprietario, false);
                else
                    ProprietarioCaminhaoCpf = TrataString.FormataCpf(romaneioDeCarga.geral_transportador.nume_cpf_proprietario, false);
                // The transporter's municipality is queried from the context; when none matches,
                // city and state are simply left out of the owner address.
                var municipio = contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == romaneioDeCarga.geral_transportador.codi_municipio);
                ProprietarioCaminhaoEndereco = romaneioDeCarga.geral_transportador.ende_transportador + " " + romaneioDeCarga.geral_transportador.ende_nume + romaneioDeCarga.geral_transportador.ende_bairro;
                ProprietarioCaminhaoEndereco += municipio != null ? municipio.nome_municipio : "";
                ProprietarioCaminhaoEndereco += municipio != null ? "/" + municipio.esta_municipio : "";
                MotoristaNome = romaneioDeCarga.geral_transportador.nome_transportador;
                MotoristaCpf = TrataString.FormataCpf(romaneioDeCarga.geral_transportador.nume_cpf, false);
                PlacaCaminhao = romaneioDeCarga.geral_transportador.plac_veiculo;
                PlacaCarreta = "";
                // plac_carreta holds up to three 7-character plates back to back, which are split
                // and joined with " / ". Example: "ABC1234DEF5678" (14 characters) gives "ABC1234
                // / DEF5678". A third plate is shown only when the length is exactly 21, and a
                // string shorter than 7 characters gives an empty text.
                if (!String.IsNullOrEmpty(romaneioDeCarga.plac_carreta))
                {
                    if (romaneioDeCarga.plac_carreta.Length > 6)
                        PlacaCarreta = romaneioDeCarga.plac_carreta.Substring(0, 7);
                    if (romaneioDeCarga.plac_carreta.Length > 13)
                        PlacaCarreta += " / " + romaneioDeCarga.plac_carreta.Substring(7, 7);
                    if (romaneioDeCarga.plac_carreta.Length == 21)
                        PlacaCarreta += " / " + romaneioDeCarga.plac_carreta.Substring(14, 7);
                }
            }
            // q counts distinct lengths seen so far; because items arrive sorted by length, it
            // becomes each length's 1-based column number.
            int q = 0;
            ListaTemporaria = new List<EspelhoRomaneioDeCargaItem>();
            foreach (var peca in romaneioDeCarga.dalvatec_romaneio_carga_atacado_item.OrderBy(p=> p.comp_peca_metro))
            {
                // Linear metres are pieces times length; for example, 10 pieces of 3 m give 30.
                var novoItem = new EspelhoRomaneioDeCargaItem
                {
                    codigoRomaneio = peca.codi_romaneio_carga_atacado.Value,
                    nomeEspecie = peca.dalvatec_especie_madeira.nome_especie_madeira,
                    tipoMadeiraSerrada = peca.dalvatec_madeira_serrada.nome_madeira_serrada,
                    comprimentoPeca = peca.comp_peca_metro.Value,
                    larguraPeca = peca.larg_peca_cm.Value,
                    espessuraPeca = peca.espe_peca_cm.Value,
                    quantidadePeca = peca.qtde_pecas_carga.Value,
                    totalLinearPeca = peca.qtde_pecas_carga.Value * peca.comp_peca_metro.Value,
                    totalCubicoPeca = peca.metr_cubico_total_peca.Value
                    
                };
                // Key of species plus length, width and thickness, each padded to 5 characters
                // with non-breaking spaces; entries with equal keys are merged by adding their
                // counts and totals.
                var chaveMedidas = novoItem.nomeEspecie;
                    chaveMedidas += peca.comp_peca_metro.ToString().PadLeft(5, '\xa0');
                    chaveMedidas += peca.larg_peca_cm.ToString().PadLeft(5, '\xa0');
                    chaveMedidas += peca.espe_peca_cm.ToString().PadLeft(5, '\xa0');
                if (ListaTemporaria.Any(p => p.chaveMedidas == chaveMedidas))
                {
                    var jaExiste = ListaTemporaria.First(p => p.chaveMedidas == chaveMedidas);
                    jaExiste.quantidadePeca += novoItem.quantidadePeca;
                    jaExiste.totalLinearPeca += novoItem.totalLinearPeca;
                    jaExiste.totalCubicoPeca += novoItem.totalCubicoPeca;
                }
                else
                {
                    // Column numbers go by length across all species, so a length already used by
                    // another species reuses the current q. Example: lengths 2.5, 2.5, 3.0 get
                    // columns 1, 1, 2.
                    if (!ListaTemporaria.Exists(p => p.comprimentoPeca == novoItem.comprimentoPeca))
                        q++;
                    novoItem.indiceItem = q;
                    novoItem.chaveMedidas = chaveMedidas;
                    ListaTemporaria.Add(novoItem);
                }
            }
            // Header text of each distinct length in column order, each padded to 5 characters
            // with non-breaking spaces and followed by "m"; every entry receives this same header.
            string listaComprimentos = "";
            foreach (var item in ListaTemporaria)
            {
                if (!listaComprimentos.Contains(item.comprimentoPeca.ToString().PadLeft(5, '\xa0')))
                    listaComprimentos += item.comprimentoPeca.ToString().PadLeft(5, '\xa0') + "m";
            }
            // With no items, the row list is never created and the totals stay zero.
            if (ListaTemporaria.Any())
            {
                foreach (var item in ListaTemporaria)
                {
                    item.linhaComprimento = listaComprimentos;
                }
                RomaneioDeCargaItemLista = new List<EspelhoRomaneioDeCargaItem>();
                // Rows are grouped by species, width and thickness, with zero padding so the key
                // sorts as text; groups are then emitted in key order.
                var itensList = ListaTemporaria.GroupBy(p=> p.nomeEspecie 
                                                        + p.larguraPeca.ToString().PadLeft(5, '0')
                                                        + p.espessuraPeca.ToString().PadLeft(5, '0')).ToList();

                foreach (var especie in itensList.OrderBy(p => p.Key))
                {
                    var linha = new EspelhoRomaneioDeCargaItem();
                    string linhaLargEspessura = "";
                    string linhaQuantidade = "";
                    decimal totalCubicoPeca = 0;
                    decimal totalLinearPeca = 0;
                    int quantidadePeca = 0;
                    // Columns 1 to 15: each column adds either the piece count of this group's
                    // entry with that column number or a blank cell, so the line lines up under
                    // the length header. An entry whose column is above 15 lands in no cell and is
                    // left out of both the row and the document totals.
                    for (int i = 1; i < 16; i++)
                    {
                        bool achou = false;
                        // Entries are reselected by rebuilding the same key used for grouping, so
                        // the expression must stay identical to the GroupBy key.
                        foreach (var item in ListaTemporaria.Where(p=> p.nomeEspecie + p.larguraPeca.ToString().PadLeft(5, '0')+ p.espessuraPeca.ToString().PadLeft(5, '0') == especie.Key))
                        {
                            if (linhaLargEspessura == "")
                            {
                                linhaLargEspessura = item.larguraPeca.ToString().PadLeft(5, '\xa0');
                                linhaLargEspessura += " cm x " + String.Format("{0:n2}", item.espessuraPeca).PadLeft(5, '\xa0')+ " cm";
                                // The group's first entry becomes the row object itself, so its
                                // counts and totals are overwritten below with the group's sums.
                                linha = item;
                            }
                            if (i == item.indiceItem)
                            {
                                totalCubicoPeca += item.totalCubicoPeca;
                                totalLinearPeca += item.totalLinearPeca;
                                quantidadePeca += item.quantidadePeca;
                                // A filled cell is the count right-aligned in 5 characters plus a
                                // space, six characters in all.
                                linhaQuantidade += item.quantidadePeca.ToString().PadLeft(5,' ')+ " ";
                                achou = true;
                            }
                            linha.linhaComprimento = item.linhaComprimento;
                        }
                        if (!achou)
                            linhaQuantidade += "".PadLeft(5, ' ')+ "\xa0";
                    }
                    // Group sums feed the document totals qtdePecas, metrosCubicos and
                    // metrosLineares.
                    qtdePecas += quantidadePeca;
                    metrosCubicos += totalCubicoPeca;
                    metrosLineares += totalLinearPeca;
                    linha.totalLinearPeca = totalLinearPeca;
                    linha.totalCubicoPeca = totalCubicoPeca;
                    linha.quantidadePeca = quantidadePeca;
                    linha.linhaLargEspessura = linhaLargEspessura;
                    linha.linhaQuantidade = linhaQuantidade;
                    RomaneioDeCargaItemLista.Add(linha);
                }
            }
        }
    }
    /// <summary>
    /// One merged entry of the load, later reused as a printed row once its text fields are set.
    /// </summary>
    public class EspelhoRomaneioDeCargaItem
    {
        public int codigoRomaneio;
        /// <summary>
        /// 1-based column of this entry's length in linhaComprimento.
        /// </summary>
        public int indiceItem;
        public string nomeEspecie;
        public string tipoMadeiraSerrada;
        public string chaveMedidas;
        public decimal comprimentoPeca;
        public decimal larguraPeca;
        public decimal espessuraPeca;
        public int quantidadePeca;
        public decimal totalLinearPeca;
        public decimal totalCubicoPeca;
        /// <summary>
        /// Header of all lengths, identical on every entry.
        /// </summary>
        public string linhaComprimento;
        /// <summary>
        /// Width and thickness text, set only on row objects.
        /// </summary>
        public string linhaLargEspessura;
        /// <summary>
        /// Line of 15 fixed-width count cells, set only on row objects.
        /// </summary>
        public string linhaQuantidade;
    }
}
