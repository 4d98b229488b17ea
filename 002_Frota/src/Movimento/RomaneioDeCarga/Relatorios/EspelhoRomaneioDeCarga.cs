/*
 * Flattens a timber load manifest entity and its related customer, transporter and item records
 * into text fields and row lists that a report can bind to. All the work happens in the
 * constructor. It reads a layout parameter for the registered company, then copies and formats the
 * customer and transporter data. It then merges item rows that share species and dimensions, and
 * numbers each distinct piece length as a column. Finally it groups the merged rows by species and
 * cross-section into summary rows, each with one padded quantity cell per length column and totals
 * for the group.
 */
namespace Frota.Movimento.RomaneioDeCarga.Relatorios
{
    using System.Collections.Generic;
    using System.Linq;
    using Titanium;

    /// <summary>
    /// Holds report-ready text: CPF, CNPJ and CEP values are stored already formatted, and the item
    /// lists hold the rows the report iterates.
    /// </summary>
    public class EspelhoRomaneioDeCarga
    {
        public string CodigoRomaneioCampo;
        public string NotaFiscal;
        public string NomeClienteCampo;
        /// <summary>
        /// CPF when the customer type is "F", CNPJ when it is "J"; stays null for any other type or
        /// when the number is missing.
        /// </summary>
        public string NumeCpfCnpjCampo;
        /// <summary>
        /// RG for type "F", IE for type "J", copied unformatted; null under the same conditions as
        /// the CPF/CNPJ field.
        /// </summary>
        public string NumeRgIeCampo;
        /// <summary>
        /// Primary and secondary phones joined by one space; a primary phone on its own keeps a
        /// trailing space.
        /// </summary>
        public string TelefoneCliente;
        public string CelularCliente;
        public string EmailCliente;
        public string EnderecoCliente;
        public string BairroCliente;
        public string CidadeUfCliente;
        public string CepCliente;
        /// <summary>
        /// Only the short date part of the manifest date is stored here.
        /// </summary>
        public string DataHoraRomaneio;
        public string NomeVendedorCampo;
        public string ObservacaoRomaneio;
        public string ProprietarioCaminhao;
        /// <summary>
        /// CPF of an individual owner, or the carrier's CNPJ, falling back to the carrier's CPF
        /// when the CNPJ is empty.
        /// </summary>
        public string ProprietarioCaminhaoCpf;
        public string ProprietarioCaminhaoEndereco;
        public string MotoristaNome;
        public string MotoristaCpf;
        public string PlacaCaminhao;
        /// <summary>
        /// Up to three plates separated by " / "; an empty string when the manifest has none, and
        /// null when there is no transporter.
        /// </summary>
        public string PlacaCarreta;
        /// <summary>
        /// One summary row per species and cross-section group; left null, not empty, when the
        /// manifest has no items.
        /// </summary>
        public List<EspelhoRomaneioDeCargaItem> RomaneioDeCargaItemLista;
        /// <summary>
        /// Merged rows, one per species, length, width and thickness combination, in ascending
        /// length order; the first entry of each group is later reused as a summary row and
        /// overwritten.
        /// </summary>
        public List<EspelhoRomaneioDeCargaItem> ListaTemporaria;

        /// <summary>
        /// Reads the manifest's customer, transporter and item navigation properties, so they must
        /// be loadable when this runs; municipality names come from Login.ContextoTitanium.
        /// </summary>
        public EspelhoRomaneioDeCarga(FrotaEntidades contexto, frota_romaneio_carga_madeira romaneioDeCarga)
        {
            // An unset parameter is treated as layout "0"; only the value "2" changes how the item
            // rows are grouped and labelled below.
            var layout_romaneio = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Frota.Parametros.E_LAY_OUT_ROMANEIO_DE_MADEIRA_SERRADA);
            if (string.IsNullOrEmpty(layout_romaneio)) layout_romaneio = "0";
            this.CodigoRomaneioCampo = romaneioDeCarga.nume_romaneio_carga_madeira;
            this.NotaFiscal = romaneioDeCarga.nume_nota_fiscal.ToString();
            var cliente = romaneioDeCarga.geral_relacionamento;
            this.NomeClienteCampo = cliente.nome_razao_social;
            if (cliente.tipo_fisica_juridica == "F" && cliente.nume_cpf != null) this.NumeCpfCnpjCampo = Titanium.Utilitarios.TrataString.FormataCpf(cliente.nume_cpf, false);
            if (cliente.tipo_fisica_juridica == "F" && cliente.nume_rg != null) this.NumeRgIeCampo = cliente.nume_rg;
            if (cliente.tipo_fisica_juridica == "J" && cliente.nume_cnpj != null) this.NumeCpfCnpjCampo = Titanium.Utilitarios.TrataString.FormataCnpj(cliente.nume_cnpj, false);
            if (cliente.tipo_fisica_juridica == "J" && cliente.nume_ie != null) this.NumeRgIeCampo = cliente.nume_ie;
            this.TelefoneCliente = cliente.fone_primario != null ? cliente.fone_primario.Trim() + " " : "";
            this.TelefoneCliente += cliente.fone_secundario != null ? cliente.fone_secundario.Trim() : "";
            this.CelularCliente = cliente.fone_celular != null ? cliente.fone_celular.Trim() + " " : "";
            this.EmailCliente = cliente.mail_relacionamento;
            this.EnderecoCliente = cliente.ende_logradouro;
            // Adds " Nº <number> " when a street number exists, otherwise a single space, so the
            // complement is always separated from the street.
            this.EnderecoCliente += !string.IsNullOrEmpty(cliente.ende_nume) ? " Nº " + cliente.ende_nume + " " : " ";
            this.EnderecoCliente += cliente.ende_complemento;
            this.BairroCliente = cliente.ende_bairro;
            var codigoMunicipio = cliente.codi_municipio;
            // A null or zero municipality code skips the lookup, and a code with no match also
            // leaves CidadeUfCliente null; otherwise it reads as "NAME / STATE" in upper case.
            if (!Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(codigoMunicipio))
            {
                var municipio = Login.ContextoTitanium.sistema_municipio.FirstOrDefault(p => p.codi_municipio == codigoMunicipio);
                if (municipio != null) this.CidadeUfCliente = municipio.nome_municipio.Trim().ToUpper() + " / " + municipio.esta_municipio;
            }
            this.CepCliente = Titanium.Utilitarios.TrataString.FormataCep(cliente.ende_cep);
            // The manifest date is read through .Value, so it must be set or
            // InvalidOperationException is thrown here.
            this.DataHoraRomaneio = romaneioDeCarga.data_romaneio_carga_madeira.Value.ToShortDateString();
            this.ObservacaoRomaneio = romaneioDeCarga.obse_romaneio_carga_madeira;
            // Without a transporter, all the owner, driver and plate fields stay null.
            if (romaneioDeCarga.geral_transportador != null)
            {
                // A transporter with a null or zero carrier code is listed as the truck owner
                // itself.
                if (Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(romaneioDeCarga.geral_transportador.codi_transportadora))
                {
                    this.ProprietarioCaminhao = romaneioDeCarga.geral_transportador.nome_transportador;
                    this.ProprietarioCaminhaoCpf = Titanium.Utilitarios.TrataString.FormataCpf(romaneioDeCarga.geral_transportador.nume_cpf, false);
                    // As in the customer lookup above, a transporter with no municipality leaves the
                    // city blank.
                    var municipioTransportador = Login.ContextoTitanium.sistema_municipio.FirstOrDefault(p => p.codi_municipio == romaneioDeCarga.geral_transportador.codi_municipio);
                    // The parts are concatenated with no separator between the number and the
                    // district, and the municipality name follows directly.
                    this.ProprietarioCaminhaoEndereco = romaneioDeCarga.geral_transportador.ende_transportador + " " + romaneioDeCarga.geral_transportador.ende_nume + romaneioDeCarga.geral_transportador.ende_bairro;
                    this.ProprietarioCaminhaoEndereco += municipioTransportador?.nome_municipio;
                    // When no municipality is found, only the "/" is appended.
                    this.ProprietarioCaminhaoEndereco += "/" + municipioTransportador?.esta_municipio;
                }
                else
                {
                    // The carrier record is dereferenced without a null check, so a nonzero
                    // carrier code requires it to be loaded.
                    var transportadora = romaneioDeCarga.geral_transportador.geral_transportadora;
                    this.ProprietarioCaminhao = transportadora.nome_transportadora;
                    if (!string.IsNullOrEmpty(transportadora.nume_cnpj)) this.ProprietarioCaminhaoCpf = Titanium.Utilitarios.TrataString.FormataCnpj(transportadora.nume_cnpj, false);
                    else this.ProprietarioCaminhaoCpf = Titanium.Utilitarios.TrataString.FormataCpf(transportadora.nume_cpf, false);
                    var municipioTransportador = Login.ContextoTitanium.sistema_municipio.FirstOrDefault(p => p.codi_municipio == transportadora.codi_municipio);
                    this.ProprietarioCaminhaoEndereco = transportadora.ende_transportadora + " " + transportadora.ende_nume + transportadora.ende_bairro;
                    this.ProprietarioCaminhaoEndereco += municipioTransportador?.nome_municipio;
                    this.ProprietarioCaminhaoEndereco += "/" + municipioTransportador?.esta_municipio;
                }
                // Driver data always comes from the transporter record, even when the owner is a
                // carrier company.
                this.MotoristaNome = romaneioDeCarga.geral_transportador.nome_transportador;
                this.MotoristaCpf = Titanium.Utilitarios.TrataString.FormataCpf(romaneioDeCarga.geral_transportador.nume_cpf, false);
                this.PlacaCaminhao = romaneioDeCarga.geral_transportador.plac_veiculo;
                this.PlacaCarreta = "";
                // plac_carreta packs plates as consecutive seven-character blocks. For example,
                // "AAA1111BBB2222" (14 characters) yields "AAA1111 / BBB2222". A third block is
                // added only at exactly 21 characters, and a value of 1 to 6 characters leaves the
                // field empty.
                if (!string.IsNullOrEmpty(romaneioDeCarga.plac_carreta))
                {
                    if (romaneioDeCarga.plac_carreta.Length > 6) this.PlacaCarreta = romaneioDeCarga.plac_carreta.Substring(0, 7);
                    if (romaneioDeCarga.plac_carreta.Length > 13) this.PlacaCarreta += " / " + romaneioDeCarga.plac_carreta.Substring(7, 7);
                    if (romaneioDeCarga.plac_carreta.Length == 21) this.PlacaCarreta += " / " + romaneioDeCarga.plac_carreta.Substring(14, 7);
                }
            }
            // Column number shared across all species. It advances once per distinct piece length,
            // so lengths map to columns 1, 2, 3 and so on in ascending order.
            var indiceItem = 0;
            this.ListaTemporaria = new List<EspelhoRomaneioDeCargaItem>();
            // Ordering by length is what makes the column numbers ascend; LINQ OrderBy keeps items
            // of equal length in their original relative order.
            foreach (var item in romaneioDeCarga.frota_romaneio_carga_madeira_item.OrderBy(p => p.comp_peca_metro))
            {
                // The linear total is pieces times length, and a null factor makes it 0. The other
                // nullable values are read with .Value and must be present.
                var novoItem = new EspelhoRomaneioDeCargaItem
                {
                    codigoRomaneio = item.codi_romaneio_carga_madeira.Value,
                    nomeEspecie = item.frota_especie_madeira.nome_especie_madeira,
                    tipoMadeiraSerrada = item.frota_madeira_serrada.nome_madeira_serrada,
                    comprimentoPeca = item.comp_peca_metro.Value,
                    larguraPeca = item.larg_peca_cm.Value,
                    espessuraPeca = item.espe_peca_cm.Value,
                    quantidadePeca = item.qtde_pecas_carga.Value,
                    totalLinearPeca = item.qtde_pecas_carga * item.comp_peca_metro ?? default(decimal),
                    totalCubicoPeca = item.metr_cubico_total_peca.Value
                };
                // Merge key made of the species name plus length, width and thickness, each
                // right-aligned in five characters. For example, species X with 3, 20 and 2.5
                // gives "X    3   20  2.5", with decimals printed in the current culture.
                var chaveMedidas = novoItem.nomeEspecie + item.comp_peca_metro.ToString().PadLeft(5, ' ')
                    + item.larg_peca_cm.ToString().PadLeft(5, ' ') + item.espe_peca_cm.ToString().PadLeft(5, ' ');
                // A repeated combination adds its pieces and its linear and cubic totals into the
                // earlier entry and is not added again, so each key appears once in the list.
                if (ListaTemporaria.Any(p => p.chaveMedidas == chaveMedidas))
                {
                    var itemExistente = ListaTemporaria.First(p => p.chaveMedidas == chaveMedidas);
                    itemExistente.quantidadePeca += novoItem.quantidadePeca;
                    itemExistente.totalLinearPeca += novoItem.totalLinearPeca;
                    itemExistente.totalCubicoPeca += novoItem.totalCubicoPeca;
                }
                else
                {
                    // Because of the length ordering, an existing entry with the same length
                    // always belongs to the current column. For example, lengths 2.5, 2.5 and 3
                    // across any species get indices 1, 1 and 2.
                    if (!ListaTemporaria.Exists(p => p.comprimentoPeca == novoItem.comprimentoPeca)) indiceItem++;
                    novoItem.indiceItem = indiceItem;
                    novoItem.chaveMedidas = chaveMedidas;
                    ListaTemporaria.Add(novoItem);
                }
            }
            // Header listing each distinct length once as "<length>m" plus three spaces. The
            // leading space lets even the first length be found by searching for " <length>m ".
            // Lengths 2.5 and 3 give " 2.5m   3m   ".
            var linhaComprimento = " ";
            foreach (var item in ListaTemporaria)
            {
                if (!linhaComprimento.Contains(" " + item.comprimentoPeca.ToString() + "m ")) linhaComprimento += item.comprimentoPeca.ToString() + "m   ";
            }
            if (ListaTemporaria.Any())
            {
                foreach (var item in ListaTemporaria)
                {
                    // Every entry gets the same header, so whichever entry becomes a summary row
                    // carries it.
                    item.linhaComprimento = linhaComprimento;
                }

                this.RomaneioDeCargaItemLista = new List<EspelhoRomaneioDeCargaItem>();
                // Key pads width and thickness with zeros to five characters, for example "X" +
                // "00020" + "002.5", so sorting by the key string orders by species, then width,
                // then thickness as padded text.
                var especies = ListaTemporaria.GroupBy(p => p.nomeEspecie + p.larguraPeca.ToString().PadLeft(5, '0') + p.espessuraPeca.ToString().PadLeft(5, '0')).ToList();
                // Any layout other than "2" labels rows as width by thickness with cm units;
                // layout "2" regroups with thickness first.
                if (layout_romaneio != "2")
                {
                    foreach (var especie in especies.OrderBy(p => p.Key))
                    {
                        // Placeholder replaced by the group's first entry; that same entry object
                        // becomes the summary row.
                        var item = new EspelhoRomaneioDeCargaItem();
                        var linhaLargEspessura = "";
                        var linhaQuantidade = "";
                        var linhaTotalMetroLinear = 0M;
                        var linhaTotalMetroCubico = 0M;
                        var linhaQuantidadeTotal = 0;
                        // One pass per column number from 1 to 14; an entry whose index is 15 or
                        // more reaches neither the quantity line nor the totals.
                        for (var i = 1; i < 15; i++)
                        {
                            var existeItem = false;
                            // monta a linha de medidas
                            foreach (var itemEspecie in ListaTemporaria.Where(p => p.nomeEspecie + p.larguraPeca.ToString().PadLeft(5, '0') + p.espessuraPeca.ToString().PadLeft(5, '0') == especie.Key))
                            {
                                // The label comes from the first entry, since all entries in a
                                // group share width and thickness. For example, width 20 and
                                // thickness 2.5 give "   20 cm x  2.50 cm".
                                if (linhaLargEspessura == "")
                                {
                                    linhaLargEspessura = itemEspecie.larguraPeca.ToString().PadLeft(5, ' ');
                                    linhaLargEspessura += " cm x " + string.Format("{0:n2}", itemEspecie.espessuraPeca).PadLeft(5, ' ') + " cm";
                                    item = itemEspecie;
                                }
                                // At most one entry matches each column, because entries in a
                                // group differ only in length and each length has its own index.
                                if (i == itemEspecie.indiceItem)
                                {
                                    linhaTotalMetroCubico += itemEspecie.totalCubicoPeca;
                                    linhaTotalMetroLinear += itemEspecie.totalLinearPeca;
                                    linhaQuantidadeTotal += itemEspecie.quantidadePeca;
                                    // Quantities below 100 get one extra leading space and those
                                    // below 10 get two, on top of the 10-character padding. Cells
                                    // are therefore 10, 11 or 12 characters wide; 5 becomes two
                                    // spaces plus "         5".
                                    if (itemEspecie.quantidadePeca < 100) linhaQuantidade += " ";
                                    if (itemEspecie.quantidadePeca < 10) linhaQuantidade += " ";
                                    // "##,###" inserts group separators (1500 becomes "1,500" in
                                    // an English culture) and formats zero as an empty string.
                                    linhaQuantidade += string.Format("{0:##,###}", itemEspecie.quantidadePeca).PadLeft(10, ' ');
                                    existeItem = true;
                                }
                                item.linhaComprimento = itemEspecie.linhaComprimento;
                            }
                            // A column with no entry for this group gets twelve non-breaking
                            // spaces (U+00A0).
                            if (!existeItem) linhaQuantidade += "\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0";
                        }
                        // Assigned only after all columns are read: item is one of the entries
                        // being summed, and overwriting it earlier would change the sums.
                        item.totalLinearPeca = linhaTotalMetroLinear;
                        item.totalCubicoPeca = linhaTotalMetroCubico;
                        item.quantidadePeca = linhaQuantidadeTotal;
                        item.linhaLargEspessura = linhaLargEspessura;
                        item.linhaQuantidade = linhaQuantidade;
                        this.RomaneioDeCargaItemLista.Add(item);
                    }
                }
                else if (layout_romaneio == "2")
                {
                    // Rebuilds the groups with thickness before width in the key, which changes
                    // both the grouping and the row order; the rest mirrors the branch above.
                    especies = ListaTemporaria.GroupBy(p => p.nomeEspecie + p.espessuraPeca.ToString().PadLeft(5, '0') + p.larguraPeca.ToString().PadLeft(5, '0')).ToList();
                    foreach (var especie in especies.OrderBy(p => p.Key))
                    {
                        var item = new EspelhoRomaneioDeCargaItem();
                        var linhaLargEspessura = "";
                        var linhaQuantidade = "";
                        var linhaTotalMetroLinear = 0M;
                        var linhaTotalMetroCubico = 0M;
                        var linhaQuantidadeTotal = 0;
                        for (var i = 1; i < 15; i++)
                        {
                            var existeItem = false;
                            // monta a linha de medidas
                            foreach (var itemEspecie in ListaTemporaria.Where(p => p.nomeEspecie + p.espessuraPeca.ToString().PadLeft(5, '0') + p.larguraPeca.ToString().PadLeft(5, '0') == especie.Key))
                            {
                                if (linhaLargEspessura == "")
                                {
                                    // The label is thickness with two decimals, " x ", then width,
                                    // with no units; for example " 2.50 x    20".
                                    linhaLargEspessura = string.Format("{0:n2}", itemEspecie.espessuraPeca).PadLeft(5, ' ');
                                    linhaLargEspessura += " x " + itemEspecie.larguraPeca.ToString().PadLeft(5, ' ');
                                    item = itemEspecie;
                                }
                                if (i == itemEspecie.indiceItem)
                                {
                                    linhaTotalMetroCubico += itemEspecie.totalCubicoPeca;
                                    linhaTotalMetroLinear += itemEspecie.totalLinearPeca;
                                    linhaQuantidadeTotal += itemEspecie.quantidadePeca;
                                    if (itemEspecie.quantidadePeca < 100) linhaQuantidade += " ";
                                    if (itemEspecie.quantidadePeca < 10) linhaQuantidade += " ";
                                    linhaQuantidade += string.Format("{0:##,###}", itemEspecie.quantidadePeca).PadLeft(10, ' ');
                                    existeItem = true;
                                }
                                item.linhaComprimento = itemEspecie.linhaComprimento;
                            }
                            if (!existeItem) linhaQuantidade += "\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0";
                            // Only in this layout: when the running text is exactly 96 characters
                            // after a column, nine ordinary spaces are appended; any other length
                            // adds nothing.
                            if (linhaQuantidade.Length == 96) linhaQuantidade += "         ";
                        }
                        item.totalLinearPeca = linhaTotalMetroLinear;
                        item.totalCubicoPeca = linhaTotalMetroCubico;
                        item.quantidadePeca = linhaQuantidadeTotal;
                        item.linhaLargEspessura = linhaLargEspessura;
                        item.linhaQuantidade = linhaQuantidade;
                        this.RomaneioDeCargaItemLista.Add(item);
                    }
                }
            }
        }
    }
}
