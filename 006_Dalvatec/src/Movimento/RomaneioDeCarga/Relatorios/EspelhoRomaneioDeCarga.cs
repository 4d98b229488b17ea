/*
 * Builds a printable summary of one wholesale load manifest from the entity context: customer
 * header, carrier and driver details, and a grid of timber pieces. The constructor does all the
 * work in one pass. It copies the header and transport fields, then merges the manifest items into
 * ListaTemporaria by species and dimensions. Each distinct piece length gets a column number. The
 * items are then grouped by species, width and thickness into RomaneioDeCargaItemLista, where each
 * row carries a per-column quantity string plus summed totals. Callers read the public fields once
 * construction finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalvatec.Movimento.RomaneioDeCargaAtacado.Relatorios;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.RomaneioDeCarga.Relatorios
{
    /// <summary>
    /// Field holder filled entirely by its constructor; string fields come out already formatted
    /// for printing.
    /// </summary>
    public class EspelhoRomaneioDeCargaOld
    {
        #region Dados de Cabeçalho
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
        #endregion

        #region Dados de Transporte

        public string ProprietarioCaminhao;
        public string ProprietarioCaminhaoCpf;
        public string ProprietarioCaminhaoEndereco;
        public string MotoristaNome;
        public string MotoristaCpf;
        public string PlacaCaminhao;
        public string PlacaCarreta;
        #endregion
       
        /// <summary>
        /// Final grid rows, one per species, width and thickness combination; stays null when the
        /// manifest has no items.
        /// </summary>
        public List<EspelhoRomaneioDeCargaItem> RomaneioDeCargaItemLista;
        /// <summary>
        /// Working list of items merged by species plus all three dimensions; its entries are also
        /// reused as the objects placed in RomaneioDeCargaItemLista.
        /// </summary>
        public List<EspelhoRomaneioDeCargaItem> ListaTemporaria;

        public EspelhoRomaneioDeCargaOld(DalvatecEntidades contexto, dalvatec_romaneio_carga_atacado romaneioDeCarga)
        {
            CodigoRomaneioCampo = romaneioDeCarga.nume_romaneio_carga_atacado;
            NotaFiscal = "" + romaneioDeCarga.nume_nota_fiscal;

            geral_relacionamento cliente = romaneioDeCarga.dalvatec_pedido_venda_atacado.geral_relacionamento;
            NomeClienteCampo = cliente.nome_razao_social;

            // Type "F" fills CPF and RG, and "J" fills CNPJ and IE; any other type value leaves
            // both document fields null.
            if (cliente.tipo_fisica_juridica == "F" && cliente.nume_cpf != null) 
                NumeCpfCnpjCampo = TrataString.FormataCpf(cliente.nume_cpf, false);

            if (cliente.tipo_fisica_juridica == "F" && cliente.nume_rg != null)
                NumeRgIeCampo = cliente.nume_rg;

            if (cliente.tipo_fisica_juridica == "J" && cliente.nume_cnpj != null) 
                NumeCpfCnpjCampo = TrataString.FormataCnpj(cliente.nume_cnpj, false);

            if (cliente.tipo_fisica_juridica == "J" && cliente.nume_ie != null)
                NumeRgIeCampo = cliente.nume_ie;

            // Primary phone, trimmed and followed by a space, then the secondary phone; a missing
            // number contributes an empty string.
            TelefoneCliente = cliente.fone_primario != null ? cliente.fone_primario.Trim() + " " : "";
            TelefoneCliente += cliente.fone_secundario != null ? cliente.fone_secundario.Trim() : "";

            CelularCliente = cliente.fone_celular != null ? cliente.fone_celular.Trim() + " " : "";

            EmailCliente = cliente.mail_relacionamento;

            EnderecoCliente = cliente.ende_logradouro;
            // The street number is added as " Nº n " only when present; otherwise a single space
            // separates street and complement.
            EnderecoCliente += !string.IsNullOrEmpty(cliente.ende_nume) ? " Nº " + cliente.ende_nume + " " : " ";
            EnderecoCliente += cliente.ende_complemento;

            BairroCliente = cliente.ende_bairro;

            // City and state are filled only when the municipality code is neither null nor zero,
            // so the sistema_municipio navigation is reached only in that case.
            if (!GerenciadorObjetos.EstaNuloOuZero(cliente.codi_municipio))
            {
                CidadeUfCliente = cliente.sistema_municipio.nome_municipio.Trim().ToUpper() + " / " + cliente.sistema_municipio.esta_municipio;
            }

            CepCliente = TrataString.FormataCep(cliente.ende_cep);
            // Calling .Value on a null nullable date throws InvalidOperationException, so the
            // manifest date must be set.
            DataHoraRomaneio = romaneioDeCarga.data_romaneio_carga_atacado.Value.ToShortDateString();
            ObservacaoRomaneio = romaneioDeCarga.obse_romaneio_carga_atacado;
                        
            

            //DADOS DE TRANSPORTE
            if (romaneioDeCarga.geral_transportador != null)
            {
                 ProprietarioCaminhao = romaneioDeCarga.geral_transportador.nome_proprietario;
                 // An owner CNPJ takes precedence, and the CPF is formatted only when no CNPJ is
                 // stored.
                 if (!string.IsNullOrEmpty(romaneioDeCarga.geral_transportador.nume_cnpj_proprietario))
                     ProprietarioCaminhaoCpf = TrataString.FormataCnpj(romaneioDeCarga.geral_transportador.nume_cnpj_proprietario, false);
                 else ProprietarioCaminhaoCpf = TrataString.FormataCpf(romaneioDeCarga.geral_transportador.nume_cpf_proprietario, false);
                // When the carrier's municipality code has no matching row, the city and state are left out.
                sistema_municipio municipioProprietario = contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == romaneioDeCarga.geral_transportador.codi_municipio);

                // Street, number and neighbourhood are joined, then "city/state" is appended when
                // the municipality lookup above found a row.
                ProprietarioCaminhaoEndereco = (romaneioDeCarga.geral_transportador.ende_transportador + " " + romaneioDeCarga.geral_transportador.ende_nume + romaneioDeCarga.geral_transportador.ende_bairro);
                ProprietarioCaminhaoEndereco += municipioProprietario != null ? municipioProprietario.nome_municipio : "";
                ProprietarioCaminhaoEndereco += municipioProprietario != null ? "/" + municipioProprietario.esta_municipio : "";
                    
                 MotoristaNome = romaneioDeCarga.geral_transportador.nome_transportador;
                 MotoristaCpf = TrataString.FormataCpf(romaneioDeCarga.geral_transportador.nume_cpf, false);
                 PlacaCaminhao = romaneioDeCarga.geral_transportador.plac_veiculo;
                 
                    
                 // plac_carreta holds up to three 7-character plates back to back. Lengths 7–13
                 // print the first plate, lengths 14–20 print two, and exactly 21 prints three,
                 // joined by " / ". Shorter values print nothing.
                 PlacaCarreta = "";
                 if (!string.IsNullOrEmpty(romaneioDeCarga.plac_carreta))
                 {
                     if(romaneioDeCarga.plac_carreta.Length > 6) PlacaCarreta = romaneioDeCarga.plac_carreta.Substring(0, 7);
                     if(romaneioDeCarga.plac_carreta.Length > 13) PlacaCarreta += " / " + romaneioDeCarga.plac_carreta.Substring(7, 7);
                     if(romaneioDeCarga.plac_carreta.Length == 21) PlacaCarreta += " / " + romaneioDeCarga.plac_carreta.Substring(14, 7);
                 }
            }          
                 
                
                //FIM DADOS DE TRANSPORTE


            int codigoEspecie = 0;  
            ListaTemporaria = new List<EspelhoRomaneioDeCargaItem>();
            // Items are processed in ascending length, so the column numbers assigned below follow
            // length order.
            foreach (var item in romaneioDeCarga.dalvatec_romaneio_carga_atacado_item.OrderBy(p => p.comp_peca_metro))
            {
                // Linear total is quantity times length, for example 10 pieces of 3.0 m give 30.
                var novoItem = new EspelhoRomaneioDeCargaItem
                {
                    codigoRomaneio = item.codi_romaneio_carga_atacado.Value,
                    nomeEspecie = item.dalvatec_especie_madeira.nome_especie_madeira,
                    tipoMadeiraSerrada = item.dalvatec_madeira_serrada.nome_madeira_serrada,
                    comprimentoPeca = item.comp_peca_metro.Value,
                    larguraPeca = item.larg_peca_cm.Value,
                    espessuraPeca = item.espe_peca_cm.Value,
                    quantidadePeca = item.qtde_pecas_carga.Value,
                    totalLinearPeca = (item.qtde_pecas_carga * item.comp_peca_metro).Value,
                    totalCubicoPeca = item.metr_cubico_total_peca.Value
                };
                
                // Merge key is the species name followed by length, width and thickness, each
                // left-padded to 5 with non-breaking spaces.
                string chaveMedidas = novoItem.nomeEspecie;
                chaveMedidas += item.comp_peca_metro.ToString().PadLeft(5, '\xA0');
                chaveMedidas += item.larg_peca_cm.ToString().PadLeft(5, '\xA0');
                chaveMedidas += item.espe_peca_cm.ToString().PadLeft(5, '\xA0');

                // An item whose key is already present is merged, with its quantity and totals
                // added to the existing entry, so it never gets a column of its own.
                if (ListaTemporaria.Any(p => p.chaveMedidas == chaveMedidas))
                {
                    var itemExistente = ListaTemporaria.First(p => p.chaveMedidas == chaveMedidas);
                    itemExistente.quantidadePeca += novoItem.quantidadePeca;
                    itemExistente.totalLinearPeca += novoItem.totalLinearPeca;
                    itemExistente.totalCubicoPeca += novoItem.totalCubicoPeca;
                }
                else
                {
                    // The column counter advances only for a length not yet in the list. Because
                    // input is sorted by length, lengths 2.5, 2.5 and 3.0 get columns 1, 1 and 2.
                    if (!ListaTemporaria.Exists(p => p.comprimentoPeca == novoItem.comprimentoPeca))
                        codigoEspecie++;

                    novoItem.indiceItem = codigoEspecie;
                    novoItem.chaveMedidas = chaveMedidas;
                    ListaTemporaria.Add(novoItem);
                }
            }

            // Builds the shared header of distinct lengths, each padded to 5 and suffixed "m", in
            // column order.
            string linhaComprimento = "";
            foreach (var item in ListaTemporaria)
            {
                if(!linhaComprimento.Contains(item.comprimentoPeca.ToString().PadLeft(5, '\xA0')))
                    linhaComprimento += item.comprimentoPeca.ToString().PadLeft(5, '\xA0') + "m";
            }


            // Agrupar por tipo de madeira
            if (ListaTemporaria.Any())
            {
                foreach (var item in ListaTemporaria)
                {
                    item.linhaComprimento = linhaComprimento;
                }

                RomaneioDeCargaItemLista = new List<EspelhoRomaneioDeCargaItem>();

                // Rows group species with zero-padded width and thickness, so ordering by key
                // sorts by species, then width, then thickness.
                var especiesAgrupadaPorTipo = ListaTemporaria.GroupBy(p => p.nomeEspecie + p.larguraPeca.ToString().PadLeft(5, '0') + p.espessuraPeca.ToString().PadLeft(5, '0')).ToList();
                foreach (var especie in especiesAgrupadaPorTipo.OrderBy(p => p.Key))
                {
                    var novoItem = new EspelhoRomaneioDeCargaItem();
                    string linhaLargEsp = "";
                    string linhaQuantidade = "";

                    decimal somaCubicoPeca = 0; decimal somaLinearPeca = 0; int somaQuantidade = 0;
                    // Columns 1 to 15 are laid out, and an item whose column number is above 15
                    // adds nothing to the row's cells or totals.
                    for(int i = 1; i < 16; i++)
                    {
                        bool itemGravado = false;
                        foreach (var item in ListaTemporaria.Where(p => p.nomeEspecie + p.larguraPeca.ToString().PadLeft(5, '0') + p.espessuraPeca.ToString().PadLeft(5, '0') == especie.Key))
                        {
                            // The first matching item supplies the "width cm x thickness cm" label
                            // and becomes the row object itself; its fields are overwritten with
                            // the group sums below.
                            if(linhaLargEsp == "")
                            {
                                linhaLargEsp = item.larguraPeca.ToString().PadLeft(5, '\xA0');
                                linhaLargEsp += " cm x " + String.Format("{0:n2}", item.espessuraPeca).PadLeft(5, '\xA0') + " cm";
                                novoItem = item;
                            }
                            
                            // An item fills cell i only when its column number equals i, and adds
                            // its quantity and totals to the row sums.
                            if (i == item.indiceItem)
                            {
                                somaCubicoPeca +=  item.totalCubicoPeca;
                                somaLinearPeca += item.totalLinearPeca;
                                somaQuantidade += item.quantidadePeca;
                                linhaQuantidade += item.quantidadePeca.ToString().PadLeft(5, ' ') + " ";
                                itemGravado = true;
                            }

                            novoItem.linhaComprimento = item.linhaComprimento;
                        }

                        // An empty cell is five spaces plus a non-breaking space, so it keeps the
                        // same 6-character width as a filled cell.
                        if (!itemGravado)
                            linhaQuantidade += "".PadLeft(5, ' ') + '\xA0'; 
                    }
                    
                    // Row totals replace the first item's own values with the sums over every
                    // column 1–15 of the group.
                    novoItem.totalLinearPeca = somaLinearPeca;
                    novoItem.totalCubicoPeca = somaCubicoPeca;
                    novoItem.quantidadePeca = somaQuantidade;
                    novoItem.linhaLargEspessura = linhaLargEsp;
                    novoItem.linhaQuantidade = linhaQuantidade;

                    RomaneioDeCargaItemLista.Add(novoItem);
                }
            }
        }
    }

    /// <summary>
    /// Plain field bag whose field names match those the constructor above sets on its grid rows;
    /// it has no logic of its own.
    /// </summary>
    public class EspelhoRomaneioDeCargaItemOld
    {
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
        public string linhaQuantidade;
    }

}
