/*
 * Builds a printable weighing ticket for one stored weighing. The first overload reads the
 * weighing, its carrier record and the carrier's municipality from the database. It turns every
 * value into display text, disposes the context and passes the result to the second overload. The
 * second overload wraps the ticket in a single-item list and opens the ticket report. It can also
 * be called directly with a ticket built elsewhere.
 */
using Titanium.Controles;
using System.Collections.Generic;
using System.Linq;
using Titanium.Utilitarios;

namespace Titanium.Movimento.Pesagem.Relatorios
{
    public class GeradorTicketPesagem
    {
        public static void GerarEspelhoTicketPesagem(int codigoPesagem)
        {

            TicketPesagemItem ticketPesagemItem = new TicketPesagemItem();

            var bancoDados = new TitaniumEntidades(Login.ConexaoStringTitanium);

            // The finally disposes the context even when a lookup throws, and the report opens
            // only after the context is released.
            try
            {

                // FirstOrDefault returns null for an unknown code, and the initializer below then
                // throws NullReferenceException. The finally still runs.
                frota_pesagem pesagem = bancoDados.frota_pesagem.FirstOrDefault(p => p.codi_pesagem == codigoPesagem);

                // Weights get group separators and are right-aligned by padding: 13 characters for
                // gross, tare and net weights, 6 for discounts, and 5 for percentages with two
                // decimals. The code is zero-padded to six digits, so 42 becomes 000042. Net is
                // gross minus tare, and net dry is net minus the three discounts. Gross 30000 and
                // tare 12000 give 18000, and discounts of 300, 200 and 500 bring net dry to 17000.
                ticketPesagemItem = new TicketPesagemItem()
                {
                    CodigoPesagem = pesagem.codi_pesagem.ToString().PadLeft(6,'0'),
                    DataHoraEntrada = pesagem.data_hora_entrada.ToString(),
                    DataHoraSaida = pesagem.data_hora_saida.ToString(),
                    Operacao = pesagem.desc_operacao,
                    OrigemCarga = pesagem.orig_carga,
                    DestinoCarga = pesagem.dest_carga,
                    ProdutoCarga = pesagem.desc_produto,
                    Observacao = pesagem.obse_pesagem,

                    PesoBruto = $"{pesagem.peso_bruto_carga:n0}".PadLeft(13,' '),
                    PesoTaraVeiculo = $"{pesagem.peso_tara_veiculo:n0}".PadLeft(13,' '),
                    PesoLiquidoCarga = $"{(pesagem.peso_bruto_carga - pesagem.peso_tara_veiculo):n0}".PadLeft(13,' '),

                    PercAvariado = $"{pesagem.perc_avariado:n2}".PadLeft(5,' '),
                    PercImpureza = $"{pesagem.perc_impureza:n2}".PadLeft(5,' '),
                    PercUmidade = $"{pesagem.perc_umidade:n2}".PadLeft(5,' '),

                    PesoDescontoAvariado = $"{pesagem.peso_desconto_avariado:n0}".PadLeft(6,' '),
                    PesoDescontoImpureza = $"{pesagem.peso_desconto_impureza:n0}".PadLeft(6,' '),
                    PesoDescontoUmidade = $"{pesagem.peso_desconto_umidade:n0}".PadLeft(6,' '),
                    PesoTotalDescontado = $"{(pesagem.peso_desconto_avariado + pesagem.peso_desconto_impureza + pesagem.peso_desconto_umidade):n0}".PadLeft(6,' '),
                    PesoLiquidoSeco = $"{(pesagem.peso_bruto_carga - pesagem.peso_tara_veiculo)- (pesagem.peso_desconto_avariado + pesagem.peso_desconto_impureza + pesagem.peso_desconto_umidade):n0}".PadLeft(13,' ')
                };

                var transportador =
                    bancoDados.geral_transportador.FirstOrDefault(p => p.codi_transportador == pesagem.codi_transportador);

                // Without a carrier record, the owner, driver, plate and address fields stay null.
                if (transportador != null)
                {
                    // The owner name falls back to the carrier's own name when no owner name is
                    // set. The document field shows the owner's CNPJ when present, otherwise the
                    // owner's CPF.
                    ticketPesagemItem.ProprietarioCaminhao = string.IsNullOrEmpty(transportador.nome_proprietario)
                        ? transportador.nome_transportador
                        : transportador.nome_proprietario;

                    ticketPesagemItem.ProprietarioCaminhaoCpf =
                        !string.IsNullOrEmpty(transportador.nume_cnpj_proprietario)
                            ? Utilitarios.TrataString.FormataCnpj(transportador.nume_cnpj_proprietario, false)
                            : Utilitarios.TrataString.FormataCpf(transportador.nume_cpf_proprietario, false);

                    // A linked carrier company overrides both owner fields, again preferring its
                    // CNPJ over its CPF.
                    if (transportador.geral_transportadora != null)
                    {
                        ticketPesagemItem.ProprietarioCaminhao = transportador.geral_transportadora.nome_transportadora;

                        if (!string.IsNullOrEmpty(transportador.geral_transportadora.nume_cnpj))
                            ticketPesagemItem.ProprietarioCaminhaoCpf =
                                TrataString.FormataCnpj(transportador.geral_transportadora.nume_cnpj, false);
                        else
                            ticketPesagemItem.ProprietarioCaminhaoCpf =
                                TrataString.FormataCpf(transportador.geral_transportadora.nume_cpf, false);
                    }

                    ticketPesagemItem.MotoristaNome = transportador.nome_transportador;
                    ticketPesagemItem.MotoristaCpf = Utilitarios.TrataString.FormataCpf(transportador.nume_cpf, false);
                    ticketPesagemItem.MotoristaRg = transportador.n_rg_transportador;
                    ticketPesagemItem.PlacaCaminhao = Utilitarios.TrataString.FormataPlacaVeiculo(transportador.plac_veiculo);
                    // The address reads street, number - district. When the municipality is found,
                    // it is appended as - name/state.
                    ticketPesagemItem.ProprietarioCaminhaoEndereco =
                        $"{transportador.ende_transportador}, {transportador.ende_nume} - {transportador.ende_bairro}";

                    var municipio = bancoDados.sistema_municipio.FirstOrDefault(p =>
                        p.codi_municipio == transportador.codi_municipio);

                    if (municipio != null)
                        ticketPesagemItem.ProprietarioCaminhaoEndereco +=
                            $" - {municipio.nome_municipio}/{municipio.esta_municipio}";
                }
            }
            finally
            {
                 bancoDados?.Dispose();
            }

            GerarEspelhoTicketPesagem(ticketPesagemItem);
        }

        /// <summary>
        /// Creates a fresh RelatorioBase on every call, so nothing from an earlier ticket carries
        /// over.
        /// </summary>
        public static void GerarEspelhoTicketPesagem(TicketPesagemItem ticketPesagem)
        {
            RelatorioBase relatorio = new RelatorioBase("Ticket de Pesagem", "", new EspelhoTicketPesagem(), false) { FonteDeDadosLocal = true };

            List<TicketPesagemItem> busca = new List<TicketPesagemItem> { ticketPesagem };

            relatorio.Parametros.Clear();
            relatorio.ClasseRelatorio.SetDataSource(busca);
            new Report(relatorio, true);
        }
    }
}
