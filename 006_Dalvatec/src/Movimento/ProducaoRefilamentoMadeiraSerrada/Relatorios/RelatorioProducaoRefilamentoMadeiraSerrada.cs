/*
 * Turns one refilamento production record into a flat object for a printed report. The constructor
 * copies the record's code, date and remark, then walks its items by length. Items with the same
 * length, width and thickness are folded into one row by summing their counts and totals. Each
 * distinct length gets a column number. A second pass renders each row as a fixed-width text line
 * with its count in that column, and stores one header line of lengths on the first row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using Dalvatec;
using Titanium.Controles;
using Titanium.Utilitarios;
using Dalvatec.Utilitarios;

namespace Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada.Relatorios
{
   public class EspelhoProducaoRefilamentoMadeiraSerrada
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
      /// <summary>
      /// Report rows, one per distinct length, width and thickness; never null once the constructor
      /// has run.
      /// </summary>
      public List<EspelhoProducaoRefilamentoMadeiraSerradaItem> EspelhoProducaoRefilamentoMadeiraSerradaItemLista;

      public EspelhoProducaoRefilamentoMadeiraSerrada(DalvatecEntidades contexto , dalvatec_producao_madeira_serrada_refilamento romaneioDeCarga)
      {
         CodigoRomaneioCampo = romaneioDeCarga.codi_producao_madeira_serrada_refilamento.ToString();
         NotaFiscal = "";
         
         // Value throws when the production date is null, so a record needs a date; only the date
         // part is kept, in the current culture's short format.
         DataHoraRomaneio = romaneioDeCarga.data_producao_refilamento.Value.ToShortDateString();

         ObservacaoRomaneio = romaneioDeCarga.obse_producao_refilamento;

         var indiceItem = 0;
         EspelhoProducaoRefilamentoMadeiraSerradaItemLista = new List<EspelhoProducaoRefilamentoMadeiraSerradaItem>();

         // Sorting by length makes column numbers rise with length: the shortest length gets
         // column 1, the next one 2, and so on.
         foreach (var item in romaneioDeCarga.dalvatec_producao_madeira_serrada_refilamento_item.OrderBy(p => p.comp_peca_metro))
         {
            var novoItem = new EspelhoProducaoRefilamentoMadeiraSerradaItem
                              {
                                 codigoRomaneio = item.codi_producao_madeira_serrada_refilamento.Value,
                                 nomeEspecie = item.dalvatec_especie_madeira.nome_especie_madeira,
                                 tipoMadeiraSerrada = item.dalvatec_madeira_serrada.nome_madeira_serrada,
                                 comprimentoPeca = item.comp_peca_metro.Value,
                                 larguraPeca = item.larg_peca_cm.Value,
                                 espessuraPeca = item.espe_peca_cm.Value,
                                 quantidadePeca = item.qtde_pecas.Value,
                                 totalLinearPeca = (decimal) item.qtde_pecas*item.comp_peca_metro ?? 0,
                                 totalCubicoPeca = item.metr_cubico_total_peca.Value
                              };

            // The key joins length, width and thickness, each left-padded to five characters, so
            // lengths printing as 3, 15 and 5 give '    3   15    5'; items merge only when all
            // three print the same.
            var chaveMedidas = item.comp_peca_metro.ToString().PadLeft(5, ' ');
            chaveMedidas += item.larg_peca_cm.ToString().PadLeft(5, ' ');
            chaveMedidas += item.espe_peca_cm.ToString().PadLeft(5, ' ');

            if (EspelhoProducaoRefilamentoMadeiraSerradaItemLista.Any(p => p.chaveMedidas == chaveMedidas))
            {
               var add = EspelhoProducaoRefilamentoMadeiraSerradaItemLista.First(p => p.chaveMedidas == chaveMedidas);

               // A merge adds the piece count and the linear and cubic totals of each item with
               // that key.
               add.quantidadePeca += novoItem.quantidadePeca;
               add.totalLinearPeca += novoItem.totalLinearPeca;
               add.totalCubicoPeca += novoItem.totalCubicoPeca;
            }
            else
            {
               // A row gets a new column number only when no row has its length yet, so rows
               // sharing a length share the number: items 2.5/10/2, 2.5/12/2 and 3/10/2 get
               // columns 1, 1 and 2.
               if (!EspelhoProducaoRefilamentoMadeiraSerradaItemLista.Exists(p => p.comprimentoPeca == novoItem.comprimentoPeca))
               {
                  indiceItem++;
               }

               novoItem.indiceItem = indiceItem;
               novoItem.chaveMedidas = chaveMedidas;

               EspelhoProducaoRefilamentoMadeiraSerradaItemLista.Add(novoItem);
            }
         }

         // Collects each distinct length followed by 'm' in row order, so the header follows the
         // column order.
         var linhaComprimento = " ";

         foreach (var item in EspelhoProducaoRefilamentoMadeiraSerradaItemLista)
         {
            item.linhaLargEspessura = item.larguraPeca.ToString().PadLeft(5, ' ');
            item.linhaLargEspessura += " cm x " + string.Format("{0:n2}", item.espessuraPeca).PadLeft(5, ' ') + " cm      ";

            if (!linhaComprimento.Contains(item.comprimentoPeca.ToString()))
               linhaComprimento += (item.comprimentoPeca.ToString() + "m    ");

            // Thirteen slots of fourteen spaces; the piece count is written just before the slot
            // equal to indiceItem, so indiceItem 2 leaves one empty slot first and indices above
            // 13 print no count.
            for (int i = 1; i < 14; i++)
            {
               if (i == item.indiceItem)
                  item.linhaLargEspessura += item.quantidadePeca.ToString().PadLeft(5, ' ');

               item.linhaLargEspessura += "              ";
            }
         }

         // The guard skips the header for a record with no items.
         if (EspelhoProducaoRefilamentoMadeiraSerradaItemLista.Any())
            EspelhoProducaoRefilamentoMadeiraSerradaItemLista.First().linhaComprimento = linhaComprimento;
      }
   }

   /// <summary>
   /// One report row: measurements, summed count and totals, and the text lines built by the
   /// mirror's constructor.
   /// </summary>
   public class EspelhoProducaoRefilamentoMadeiraSerradaItem
   {
      /// <summary>
      /// Column of the row's length, starting at 1.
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

      /// <summary>
      /// Set only on the first row of the list; null on the others.
      /// </summary>
      public string linhaComprimento;
      public string linhaLargEspessura;
   }
}
