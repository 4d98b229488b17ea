using System.Collections.Generic;
using Titanium.Controles;

namespace Cash.Utilitarios
{
    /// <summary>
    /// Who a bank or cash entry is for (tipo_origem_favorecido). Transfers come last: manual
    /// entries drop that choice.
    /// </summary>
    public class TipoFavorecidoContaCorrenteItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public TipoFavorecidoContaCorrenteItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>
            {
                new ItemCaixaCombinacao { chaveCaractere = "R", texto = "RELACIONAMENTO" },
                new ItemCaixaCombinacao { chaveCaractere = "U", texto = "FUNCIONÁRIO" },
                new ItemCaixaCombinacao { chaveCaractere = "N", texto = "NÃO CADASTRADO" },
                new ItemCaixaCombinacao { chaveCaractere = "A", texto = "AJUSTE" },
                new ItemCaixaCombinacao { chaveCaractere = "T", texto = "TRANSFERÊNCIA" }
            };
        }
    }

    /// <summary>
    /// The rural producer's cash book (LCDPR) document types (tipo_documento).
    /// </summary>
    public class TipoDocumentoLCDPRItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public TipoDocumentoLCDPRItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>
            {
                new ItemCaixaCombinacao { chaveCaractere = "1", texto = "1 - NOTA FISCAL" },
                new ItemCaixaCombinacao { chaveCaractere = "2", texto = "2 - FATURA" },
                new ItemCaixaCombinacao { chaveCaractere = "3", texto = "3 - RECIBO" },
                new ItemCaixaCombinacao { chaveCaractere = "4", texto = "4 - CONTRATO" },
                new ItemCaixaCombinacao { chaveCaractere = "5", texto = "5 - FOLHA DE PAGAMENTO" },
                new ItemCaixaCombinacao { chaveCaractere = "6", texto = "6 - OUTROS" }
            };
        }
    }

    /// <summary>
    /// The rural producer's cash book (LCDPR) entry types that an operation may take: receipts
    /// for credits ("C"), expenses for debits ("D").
    /// </summary>
    public class TipoLancamentoLCDPRItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public TipoLancamentoLCDPRItem(string tipoMovimento)
        {
            ListaItens = tipoMovimento == "D"
                ? new List<ItemCaixaCombinacao>
                {
                    new ItemCaixaCombinacao { chaveCaractere = "2", texto = "2 - DESPESA DE CUSTEIO E INVESTIMENTO" }
                }
                : new List<ItemCaixaCombinacao>
                {
                    new ItemCaixaCombinacao { chaveCaractere = "1", texto = "1 - RECEITA DA ATIVIDADE RURAL" },
                    new ItemCaixaCombinacao { chaveCaractere = "3", texto = "3 - RECEITA DE PRODUTOS ENTREGUES (ADIANTAMENTO)" },
                    new ItemCaixaCombinacao { chaveCaractere = "4", texto = "4 - ADIANTAMENTO DE RECURSOS FINANCEIROS" }
                };
        }
    }
}
