/*
 * Registers four deletion rules in the shared GerenciadorExclusao.RegrasExclusao list, one each
 * for size, color, lot and expiry grades. Each rule receives the item about to be deleted and
 * returns an empty string unless the item is of its own kind. Otherwise it lists every combination
 * of grades that references the item's code. The rules are added on each construction, so every
 * new RegraExclusao adds another four.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Grades.CombinacaoDeGrades
{
	public class RegraExclusao : RegraExclusaoCreator
	{
		public RegraExclusao()
		{
			GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
			{
				if (itemAVerificar is ralritor_grade_produto_tamanho)
				{
					string retorno = "";

					ralritor_grade_produto_tamanho itemDoCadastro = itemAVerificar as ralritor_grade_produto_tamanho;
					// A new context is opened for each check, and the query runs when the foreach
					// enumerates it, not on this line.
					var localSource = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor).ralritor_combinacao_grade.Where(p => p.codi_grade_produto_tamanho == itemDoCadastro.codi_grade_produto_tamanho);

					foreach (ralritor_combinacao_grade localItem in localSource)
						retorno += "Tamanho usado na Combinação de Grades " + localItem.nome_combinacao_grade + ".\n";

					return retorno;
				}
				else
				{
					// Other item types are left to the other rules, and the empty string raises no
					// objection.
					return "";
				}
			});

			// Same pattern as the size rule, matching on the color code.
			GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
			{
				if (itemAVerificar is ralritor_grade_produto_cor)
				{
					string retorno = "";

					ralritor_grade_produto_cor itemDoCadastro = itemAVerificar as ralritor_grade_produto_cor;
					var localSource = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor).ralritor_combinacao_grade.Where(p => p.codi_grade_produto_cor == itemDoCadastro.codi_grade_produto_cor);

					foreach (ralritor_combinacao_grade localItem in localSource)
						retorno += "Cor usada na Combinação de Grades " + localItem.nome_combinacao_grade + ".\n";
					
					return retorno;
				}
				else
				{
					return "";
				}
			});

			// Same pattern again, matching on the lot code.
			GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
			{
				if (itemAVerificar is ralritor_grade_produto_lote)
				{
					string retorno = "";

					ralritor_grade_produto_lote itemDoCadastro = itemAVerificar as ralritor_grade_produto_lote;
					var localSource = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor).ralritor_combinacao_grade.Where(p => p.codi_grade_produto_lote == itemDoCadastro.codi_grade_produto_lote);

					foreach (ralritor_combinacao_grade localItem in localSource)
						retorno += "Lote usado na Combinação de Grades " + localItem.nome_combinacao_grade + ".\n";

					return retorno;
				}
				else
				{
					return "";
				}
			});
			
			// Same pattern again, matching on the expiry code.
			GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
			{
				if (itemAVerificar is ralritor_grade_produto_vencimento)
				{
					string retorno = "";

					ralritor_grade_produto_vencimento itemDoCadastro = itemAVerificar as ralritor_grade_produto_vencimento;
					var localSource = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor).ralritor_combinacao_grade.Where(p => p.codi_grade_produto_vencimento == itemDoCadastro.codi_grade_produto_vencimento);

					foreach (ralritor_combinacao_grade localItem in localSource)
						retorno += "Vencimento usado na Combinação de Grades " + localItem.nome_combinacao_grade + ".\n";

					return retorno;
				}
				else
				{
					return "";
				}
			});
		}
	}
}
