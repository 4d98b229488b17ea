using System.Collections.Generic;
using System.Linq;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.VendaPdv
{
    /// <summary>
    /// The grid-combination lists of a product, which the PDV item window, the returns screens and
    /// the product label window share.
    /// </summary>
    public partial class SelecaoItemVendaPdv
    {
        public static List<ItemCaixaCombinacao> ListarGradesCombinacoesProduto(RalritorEntidades contexto, int codigoProduto)
        {
            var combinacoesGrades = new List<ItemCaixaCombinacao>();

            contexto.ralritor_estoque_inicial_grade_produto.Where(p=>p.codi_produto==codigoProduto).ToList().ForEach(p =>
                    {
                        if (GerenciadorObjetos.EstaNuloOuZero(p.codi_combinacao_grade))
                            return;
                        if (!combinacoesGrades.All(q => q.chaveNumerica != p.codi_combinacao_grade.Value)) 
                            return;

                        combinacoesGrades.Add
                        (
                            new ItemCaixaCombinacao
                            {
                                chaveNumerica = p.codi_combinacao_grade.Value,
                                texto = p.ralritor_combinacao_grade.nome_combinacao_grade.Trim()
                            }
                        );
                    });

            contexto.ralritor_entrada_produto_item.Where(p=>p.codi_produto==codigoProduto).ToList().ForEach(p =>
                    {
                        if (p.ralritor_combinacao_grade == null)
                            return;

                        if (!combinacoesGrades.All(q => q.chaveNumerica != p.codi_combinacao_grade.Value))
                            return;

                        combinacoesGrades.Add
                        (
                            new ItemCaixaCombinacao
                                {
                                    chaveNumerica = p.codi_combinacao_grade.Value,
                                    texto = p.ralritor_combinacao_grade.nome_combinacao_grade.Trim()
                                }
                        );
                    });

            var items = combinacoesGrades.ToList().OrderBy(c => c.texto).ToList();
            return items;
        }

        public static void CarregarGradesCombinacoes(List<ItemCaixaCombinacao> gradesCombinacoes, Titanium.Controles.ComboBox combinacoesGradesComboBox)
        {
            if (combinacoesGradesComboBox == null)
                return;

            if (gradesCombinacoes.Any())
            {
                combinacoesGradesComboBox.ItemsSource = gradesCombinacoes.OrderBy(p => p.texto);
                combinacoesGradesComboBox.SelectedIndex = 0;
            }
        }
    }
}
