/*
 * Two handlers of the notas fiscais list screen. The first finds duplicate notas in the filter's
 * date range and, once confirmed, deletes every copy after the first. The second deletes the
 * selected nota after status and entry checks, unlinks its sale and rolls back the emitter's
 * next-number counter. Both work through the shared Contexto and finish by reloading
 * ListaBaseTela.
 */
namespace Ralritor.Movimento.NotaFiscal
{
	using System;
	using System.Data.Entity;
	using System.Data.Objects;
	using System.Linq;
	using Titanium;
	using Titanium.Controles;

	/// <summary>
	/// Lógica interna para ListaNotasFiscais.xaml
	/// </summary>
	public sealed partial class ListaNotasFiscais
	{
		private void ChkDuplexButton_OnClick(object sender, System.Windows.RoutedEventArgs e)
		{
			var dataInicioChk = SelecaoFiltroNotaFiscal.DataInicialAtual;
			var dataFinalChk  = SelecaoFiltroNotaFiscal.DataFinalAtual;
			var listaUnica    = new System.Collections.Generic.List<fiscal_nfe>();
			// Loads untracked notas of the registered company with ide_dSaiEnt in range, excluding
			// type "T". Because they are untracked, each duplicate is fetched again by codi_nfe
			// before it is reported or deleted.
			var lista         = Contexto.fiscal_nfe.Where(p => (p.codi_empresa == Convert.ToInt32(Login.EmpresaRegistrada.codi_empresa)) && (p.tipo_nfe_entrada_saida != @"T") && (p.ide_dSaiEnt >= (DateTime?)dataInicioChk) && (p.ide_dSaiEnt <= (DateTime?)dataFinalChk)).AsNoTracking().ToList();
			var count         = 0;
			var mensagem      = @"Nro.";

			foreach (var notaFiscal in
			         lista)
			{
				var modeloNf           = notaFiscal.ide_mod;
				var tipoEntradaSaida   = notaFiscal.tipo_nfe_entrada_saida;
				var emitente           = notaFiscal.codi_relacionamento_emitente;
				var tmpNotaFiscalPrint = notaFiscal;
				// A nota is a duplicate when a kept nota shares model, entry/exit type, emitter
				// and date. Whichever comes first in list order is kept. Example: A, B and C share
				// model 55, type "E", emitter 10 and one date, so A is kept, count becomes 2 and
				// mensagem becomes "Nro.B, C, ".
				if (listaUnica.Any(p => p.ide_mod == modeloNf && p.tipo_nfe_entrada_saida == tipoEntradaSaida && p.codi_relacionamento_emitente == emitente && p.ide_dSaiEnt == tmpNotaFiscalPrint.ide_dSaiEnt && p.codi_nfe != tmpNotaFiscalPrint.codi_nfe))
				{
					var chkDuplex = Contexto.fiscal_nfe.FirstOrDefault(p => p.codi_nfe == notaFiscal.codi_nfe);
					if (chkDuplex != null)
					{
						count++;
						mensagem += $"{chkDuplex.ide_nNF}, ";
					}
				}
				else
				{
					listaUnica.Add(notaFiscal);
				}
			}

			if (count == 0)
			{
				const string mensagemSemDuplicidade = ", não encontrei NFs duplicadas.";
				MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}{mensagemSemDuplicidade}", CorFundo.Azul);
				return;
			}

			// Answering No leaves every nota unchanged.
			if (MensagemAlerta.Pergunta($"Encontrei {count} Nf Duplicadas.\n\n{mensagem}\nPosso excluir as mais recentes ?{mensagem}", CorFundo.Vermelho, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Nao)
			{
				return;
			}

			// The same pass runs again from an empty kept list over the unchanged lista, so it
			// picks the same duplicates that were reported.
			listaUnica = new System.Collections.Generic.List<fiscal_nfe>();

			count = 0;
			foreach (var notaFiscal in
			         lista)
			{
				var modeloNf           = notaFiscal.ide_mod;
				var tipoEntradaSaida   = notaFiscal.tipo_nfe_entrada_saida;
				var emitente           = notaFiscal.codi_relacionamento_emitente;
				var tmpNotaFiscalPrint = notaFiscal;
				if (listaUnica.Any(p => p.ide_mod == modeloNf && p.tipo_nfe_entrada_saida == tipoEntradaSaida && p.codi_relacionamento_emitente == emitente && p.ide_dSaiEnt == tmpNotaFiscalPrint.ide_dSaiEnt && p.codi_nfe != tmpNotaFiscalPrint.codi_nfe))
				{
					var chkDuplex = Contexto.fiscal_nfe.FirstOrDefault(p => p.codi_nfe == notaFiscal.codi_nfe);
					if (chkDuplex != null)
					{
						Contexto.fiscal_nfe.DeleteObject(chkDuplex);
						count++;
					}
				}
				else
				{
					listaUnica.Add(notaFiscal);
				}
			}

			// One SaveChanges commits all the deletions together.
			Contexto.SaveChanges();
			MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, as {count} NFs foram eliminadas.", CorFundo.Verde);
			ListaBaseTela.AtualizaLista();
		}

		private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
		{
			var nfe = (fiscal_nfe)ListaBaseTela.GridPesquisa.SelectedItem;
			// This is a substring test on the combined text, so a situ_nfe such as "CANCELADA" or
			// "TRANSMITIDA" blocks deletion.
			if ("TRANSMITIDA_CANCELADA_INUTILIZADA_DENEGADA".Contains(nfe.situ_nfe))
			{
				const string mensagemNfeAutorizada = ", essa Nota Fiscal já foi ";
				const string mensagemPortantoN     = " portanto, não pode ser excluída.";
				MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}{mensagemNfeAutorizada}{nfe.situ_nfe}{mensagemPortantoN}", CorFundo.Preta);
				return;
			}

			// The linked sale is kept here so its links can be cleared after confirmation.
			ralritor_venda venda = null;
			if (Contexto.ralritor_venda.Any(p => (p.codi_nfce         == nfe.codi_nfe) || (p.codi_nfe == nfe.codi_nfe)))
			{
				venda = Contexto.ralritor_venda.First(p => (p.codi_nfce == nfe.codi_nfe) || (p.codi_nfe == nfe.codi_nfe));
				MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, atenção ! Essa Nota Fiscal foi gerada pela venda nº {venda.nume_venda_empresa}.", CorFundo.Vermelho);
			}

			// Applies when TipoNotaFiscal is a substring of "ET", such as "E" or "T".
			if ("ET".Contains(TipoNotaFiscal))
			{
				if (nfe.tipo_destino_mercadoria == "P")
				{
					var entradaProduto = Contexto.ralritor_entrada_produto.FirstOrDefault(p => (p.codi_nf_entrada == nfe.codi_nfe) && (p.situ_entrada_produto == @"O"));
					if (entradaProduto != null)
					{
						MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Já foi lançada a Entrada automática no estoque.", CorFundo.Laranja);
						return;
					}
				}

				if (nfe.tipo_destino_mercadoria == "X")
				{
					// The Frota database is reached through its own connection string, and that
					// context is disposed after the check.
					using (var bancoContext = new Frota.FrotaEntidades(Login.ConexaoStringFrota))
					{
						var entradaAplicacaoOs = bancoContext.frota_entrada_peca_reposicao.FirstOrDefault(p => (p.codi_nf_entrada == nfe.codi_nfe) && (p.situ_entrada_peca == "O"));
						if (entradaAplicacaoOs != null)
						{
							MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Já foi lançada a Entrada automática no Almoxarifado.", CorFundo.Laranja);
							return;
						}
					}
				}
			}

			if (!MensagemAlerta.ConfirmaExclusao($@"a Nota Fiscal Nº {nfe.ide_nNF}"))
			{
				return;
			}

			// Type "T" notas skip unlinking the sale and rolling back the counter.
			if (TipoNotaFiscal != "T")
			{
				if (venda != null)
				{
					// Model 65 notas are held in the sale's nfce fields, and all others in its nfe
					// fields.
					if (nfe.ide_mod == "65")
					{
						venda.codi_nfce = 0;
						venda.nume_nfce = 0;
					}
					else
					{
						venda.codi_nfe = 0;
						venda.nume_nfe = 0;
					}
				}

				// StoreWins reloads the emitter rows, so the counter is compared with the value
				// currently in the database.
				Contexto.Refresh(RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
				var emissorNf = Contexto.fiscal_emissor_nf.First(p => (p.codi_empresa == Convert.ToInt32(Login.EmpresaRegistrada.codi_empresa)));
				// The counter steps back only when this nota was the last one issued. Example: for
				// nota 120 with next 120+1=121, next becomes 120. If next is 125, it stays at 125.
				if (nfe.ide_mod == "65" && emissorNf.nume_proxima_nfce == nfe.ide_nNF + 1)
				{
					emissorNf.nume_proxima_nfce = nfe.ide_nNF;
				}
				else if (nfe.ide_mod == "55" && emissorNf.nume_proxima_nfe == nfe.ide_nNF + 1)
				{
					emissorNf.nume_proxima_nfe = nfe.ide_nNF;
				}
			}

			// ToList takes a snapshot so that deleting items does not change the collection while
			// it is being looped over.
			foreach (var fiscalItem in nfe.fiscal_nfe_item.ToList())
			{
				var item = Contexto.fiscal_nfe_item.First(p => p.codi_nfe_item == fiscalItem.codi_nfe_item);
				Contexto.fiscal_nfe_item.DeleteObject(item);
			}

			foreach (var parcela in nfe.fiscal_nfe_modalidade_pagamento.ToList())
			{
				var item = Contexto.fiscal_nfe_modalidade_pagamento.First(p => p.codi_nfe_modalidade_pagamento == parcela.codi_nfe_modalidade_pagamento);
				Contexto.fiscal_nfe_modalidade_pagamento.DeleteObject(item);
			}

			// Children are deleted before the nota. The single SaveChanges then commits those
			// deletions, the sale changes and the counter change.
			Contexto.fiscal_nfe.DeleteObject(nfe);
			Contexto.SaveChanges();
			ListaBaseTela.AtualizaLista();
			MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, nota Fiscal excluída com sucesso", CorFundo.Verde);
		}
	}
}
