/*
 * Keeps a per-date ledger of stock snapshots (quantity and total value) for each
 * pesticide/fertilizer and answers point-in-time queries on it. AtualizaEstoque applies one
 * movement. It makes sure a snapshot exists for the movement date, seeding it from the closest
 * earlier one. It then adds the quantity to that date and to every later date, revaluing at
 * weighted average cost. ObterCustoMedio and ObterEstoque read the latest snapshot on or before a
 * date. All methods work through the caller's FrotaEntidades context, and AtualizaEstoque only
 * stages its changes there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Data.EntityClient;
using System.Linq.Expressions;
using Frota.Movimento.DefensivoFertilizante.Estoque.FichaIndividualEstoqueDefensivoFertilizante;

namespace Frota.Movimento.DefensivoFertilizante
{
    public class GerenciadorEstoqueDefensivoFertilizante
    {
        public Exception ErroOcorrido;

        /// <summary>
        /// Quantity is added exactly as given, so an exit must pass a negative quantity.
        /// valorEntrada is used only when entradaSaida is "ENTRADA". Nothing is saved here, and the
        /// method always returns true.
        /// </summary>
        public static bool AtualizaEstoque(FrotaEntidades Contexto, int codigoDefensivoFertilizante, DateTime dataMovimento, decimal quantidade, decimal valorEntrada, string entradaSaida)
        {
            // First throws if the product code does not exist, before any snapshot is touched.
            frota_defensivo_fertilizante defensivofertilizante = Contexto.frota_defensivo_fertilizante.First(p => p.codi_defensivo_fertilizante == codigoDefensivoFertilizante);

            //Todos estoques
            List<frota_estoque_defensivo_fertilizante> itens = Contexto.frota_estoque_defensivo_fertilizante.Where(p => p.codi_defensivo_fertilizante == codigoDefensivoFertilizante).OrderBy(p => p.data_estoque).ToList();

            // Running average cost (value / quantity). It stays zero until a snapshot with both a
            // positive value and a positive quantity is seen.
            decimal custoMedioAtual = 0;
            if (!itens.Any(p => p.data_estoque == dataMovimento))
            {
                //Desloca
                frota_estoque_defensivo_fertilizante novoItem = new frota_estoque_defensivo_fertilizante();
                novoItem.data_estoque = dataMovimento;
                novoItem.codi_defensivo_fertilizante = (short)codigoDefensivoFertilizante;
                novoItem.qtde_estoque = 0;
                novoItem.valo_estoque = 0;

                if (itens.Any(p => p.data_estoque < dataMovimento))
                {
                    // The new snapshot inherits the closest earlier balance. For example, 10 units
                    // worth 100 on the previous day gives 10/100 and an average cost of 10.
                    var ultimoItem = itens.Where(p => p.data_estoque < dataMovimento).Last();
                    novoItem.qtde_estoque = ultimoItem.qtde_estoque;
                    novoItem.valo_estoque = ultimoItem.valo_estoque;

                    if (ultimoItem.valo_estoque > 0 && ultimoItem.qtde_estoque > 0)
                        custoMedioAtual = (decimal)(ultimoItem.valo_estoque / ultimoItem.qtde_estoque);
                }

                itens.Add(novoItem);
                Contexto.frota_estoque_defensivo_fertilizante.AddObject(novoItem);

                // Re-sorting puts the new snapshot in date order, so the loop below visits it
                // before the later ones.
                itens = itens.OrderBy(p => p.data_estoque).ToList();
            }

            decimal estoqueAtual = 0;

            foreach (frota_estoque_defensivo_fertilizante estoqueEntrada in itens.Where(p => p.data_estoque >= dataMovimento))
            {
                if (estoqueEntrada.data_estoque == dataMovimento)
                {
                    estoqueEntrada.qtde_estoque = estoqueEntrada.qtde_estoque + quantidade;

                    // An entry adds value and recomputes the average: 10/100 plus 5 units worth 60
                    // gives 15/160, an average of about 10.67.
                    if (entradaSaida == "ENTRADA")
                    {
                        estoqueEntrada.valo_estoque = estoqueEntrada.valo_estoque + valorEntrada;

                        if (estoqueEntrada.valo_estoque > 0 && estoqueEntrada.qtde_estoque > 0)
                            custoMedioAtual = (decimal)(estoqueEntrada.valo_estoque / estoqueEntrada.qtde_estoque);
                    }
                    else
                    {
                        // When no average has been found yet (the snapshot for this date already
                        // existed), it comes from the latest positive snapshot up to the date. If
                        // that snapshot is this date's, the quantity was already added, so it is
                        // backed out: 6 units worth 100 after -4 gives 100 / (6 - (-4)) = 10.
                        if (custoMedioAtual == 0 && itens.Any(p => p.qtde_estoque > 0 && p.valo_estoque > 0 && p.data_estoque <= dataMovimento))
                        {
                            var itemAnterior = itens.Where(p => p.qtde_estoque > 0 && p.valo_estoque > 0 && p.data_estoque <= dataMovimento).OrderBy(p => p.data_estoque).Last();
                            custoMedioAtual = (decimal)(itemAnterior.valo_estoque / (itemAnterior.qtde_estoque - (itemAnterior.data_estoque == dataMovimento ? quantidade : 0)));
                        }

                        // An exit is valued at average cost, rounded to cents, so -4 at 10 lowers
                        // the value by 40. A zero balance clears the value, and a negative balance
                        // leaves the value unchanged.
                        if (estoqueEntrada.qtde_estoque > 0)
                            estoqueEntrada.valo_estoque = estoqueEntrada.valo_estoque + Math.Round(quantidade * custoMedioAtual, 2);
                        else if (estoqueEntrada.qtde_estoque == 0)
                            estoqueEntrada.valo_estoque = 0;
                    }

                    estoqueAtual = estoqueEntrada.qtde_estoque ?? 0;
                }
                else if (estoqueEntrada.data_estoque > dataMovimento)
                {
                    // Each later snapshot is revalued at its own average before the shift: 20
                    // units worth 200 plus 5 units becomes 25 units worth 250. If that snapshot
                    // has no positive value or quantity, the carried average is used instead.
                    if (estoqueEntrada.valo_estoque > 0 && estoqueEntrada.qtde_estoque > 0)
                        custoMedioAtual = (decimal)(estoqueEntrada.valo_estoque / estoqueEntrada.qtde_estoque);

                    estoqueEntrada.valo_estoque = estoqueEntrada.valo_estoque + (quantidade * custoMedioAtual);
                    estoqueEntrada.qtde_estoque = estoqueEntrada.qtde_estoque + quantidade;

                    estoqueAtual = estoqueEntrada.qtde_estoque ?? 0;
                }

                estoqueEntrada.qtde_estoque = estoqueAtual;
            }

            // The product's current stock becomes the balance of the last snapshot processed,
            // which is the one with the latest date.
            defensivofertilizante.esto_atual = estoqueAtual;
            defensivofertilizante.esto_atual = estoqueAtual;

            return true;

        }

        /// <summary>
        /// Returns value / quantity of the latest snapshot on or before the date where both are
        /// positive. Without one, it falls back to the product's cust_medio_atual, giving zero if
        /// that is null or the product is missing.
        /// </summary>
        public static decimal ObterCustoMedio(FrotaEntidades Contexto, int codigoDefensivoFertilizante, DateTime dataMovimento)
        {
            decimal custoMedio = 0;

            frota_estoque_defensivo_fertilizante ultimoEstoque = Contexto.frota_estoque_defensivo_fertilizante.Where(p => p.data_estoque <= dataMovimento && p.codi_defensivo_fertilizante == codigoDefensivoFertilizante && p.valo_estoque > 0 && p.qtde_estoque > 0).OrderByDescending(p => p.data_estoque).FirstOrDefault();
            if (ultimoEstoque != null)
            {
                custoMedio = (decimal)(ultimoEstoque.valo_estoque / ultimoEstoque.qtde_estoque);
            }
            else
            {
                //Se não houver nenhum custo médio demonstrado no estoque, então considera o custo médio atual do defensivo/fertilizante
                frota_defensivo_fertilizante defensivofertilizante = Contexto.frota_defensivo_fertilizante.Where(p => p.codi_defensivo_fertilizante == codigoDefensivoFertilizante).FirstOrDefault();
                if (defensivofertilizante != null)
                    custoMedio = defensivofertilizante.cust_medio_atual ?? 0;
            }

            return custoMedio;
        }

        /// <summary>
        /// Returns the quantity of the latest snapshot on or before the date, or zero when there is
        /// none or its quantity is null.
        /// </summary>
        public static decimal ObterEstoque(FrotaEntidades Contexto, int codigoDefensivoFertilizante, DateTime dataMovimento)
        {
            decimal custoMedio = 0;

            frota_estoque_defensivo_fertilizante ultimoEstoque = Contexto.frota_estoque_defensivo_fertilizante.Where(p => p.data_estoque <= dataMovimento && p.codi_defensivo_fertilizante == codigoDefensivoFertilizante).OrderByDescending(p => p.data_estoque).FirstOrDefault();
            if (ultimoEstoque != null)
                custoMedio = ultimoEstoque.qtde_estoque ?? 0;

            return custoMedio;
        }


        public string TarefaAtual {
             get
             {
                 return tarefaAtual;
             }
             // Every assignment raises TarefaAtualModificada, even when the value is unchanged.
             // The null-conditional call skips raising it when no handler is attached.
             set
             {
                 tarefaAtual = value;
                 TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
             }
         }

         string tarefaAtual;
         public event EventHandler TarefaAtualModificada;
    }
}
