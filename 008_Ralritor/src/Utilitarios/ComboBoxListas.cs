using System;
using System.Collections.Generic;
using Titanium.Controles;
using Titanium;
using Ralritor;
using Titanium.Utilitarios;
using System.Windows;
using System.Windows.Controls;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Fixed list of seven load units with two-digit string keys, not sorted by key: "99" (Nenhuma)
    /// comes first and "00" sits fourth, after "01" and "02". Matching must use the full
    /// two-character key, because "1" is not equal to "01".
    /// </summary>
    public class UnidadeMedidaCargaCTeMDFeItem
    {
        List<ItemCaixaCombinacao> listaItens;
        /// <summary>
        /// Every class here repeats this pattern. Each constructor call creates a new list, so two
        /// instances never share entries. The public setter lets a caller swap the whole list after
        /// construction, and changes made through the getter affect only that instance.
        /// </summary>
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public UnidadeMedidaCargaCTeMDFeItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() {  new ItemCaixaCombinacao (){ chaveCaractere = "99", texto = "Nenhuma" },
                                                            new ItemCaixaCombinacao (){ chaveCaractere = "01", texto = "KG" },
                                                            new ItemCaixaCombinacao (){ chaveCaractere = "02", texto = "TON" },
                                                            new ItemCaixaCombinacao (){ chaveCaractere = "00", texto = "M³" },
                                                            new ItemCaixaCombinacao (){ chaveCaractere = "03", texto = "UNIDADE" },
                                                            new ItemCaixaCombinacao (){ chaveCaractere = "04", texto = "LITROS " },
                                                            new ItemCaixaCombinacao (){ chaveCaractere = "05", texto = "MMBTU" }
                                                          };
        }
    }

    /// <summary>
    /// Two-entry list whose keys are the letters "P" and "E".
    /// </summary>
    public class TipoControleEstoqueItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public TipoControleEstoqueItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() {  new ItemCaixaCombinacao (){ chaveCaractere = "P", texto = "PRÓPRIO" },
                                                            new ItemCaixaCombinacao (){ chaveCaractere = "E", texto = "EXPOSIÇÃO" } };
        }
    }

    /// <summary>
    /// Lists the product kinds that the registered company's parameters enable, read once when the
    /// object is built. Entries are added in a fixed order (P, C, I, U, M, E, S) and only when
    /// their parameter allows it, so the list can hold anywhere from zero to seven entries.
    /// </summary>
    public class TipoProdutoMercadoriaItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public TipoProdutoMercadoriaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // This test differs from the six below it. The sale-product entry is left out only
            // when the parameter is exactly "N", so null, empty or any other value still adds "P".
            // The other entries need the parameter to be exactly "S", and C# string equality is
            // case-sensitive, so "s" does not count.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CADASTRO_DE_PRODUTOS_PARA_VENDA_SN) != "N")
                ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "P", texto = "MERCADORIA P/ VENDA" });

            // Example: the sale parameter returns "N", this one returns "S" and every later one
            // returns "N" or null. The list then holds only the "C" entry, and a combo box bound
            // to it offers one choice.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_MATERIAL_DE_CONSUMO_SN) == "S")
                ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "C", texto = "MATERIAL USO/CONSUMO" });

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DO_IMOBILIZADO_SN) == "S")
                ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "I", texto = "ATIVO  IMOBILIZADO" });

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_INSUMOS_E_INGREDIENTES_SN) == "S")
                ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "U", texto = "INSUMO/INGREDIENTE" });

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_MATERIA_PRIMA_SN) == "S")
                ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "M", texto = "MATÉRIA PRIMA" });

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_EMBALAGEM_SN) == "S")
                ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "E", texto = "EMBALAGEM" });

            // If every parameter disables its kind, ListaItens ends up as an empty list, not null.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_SERVICO_MAO_DE_OBRA_SN) == "S")
                ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "S", texto = "SERVIÇO" });
        }
    }

    /// <summary>
    /// Two fixed entries keyed "E" and "R".
    /// </summary>
    public class TipoRemetenteDestinatarioNfeItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public TipoRemetenteDestinatarioNfeItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "E", texto = "Empresa" }, new ItemCaixaCombinacao() { chaveCaractere = "R", texto = "Relacionamento" } };
        }
    }

    /// <summary>
    /// Sale-status filter list. "T"/"TODAS" comes first as the all-statuses option, followed by "F"
    /// and "C".
    /// </summary>
    public class SituacaoVendaItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public SituacaoVendaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "T", texto = "TODAS" }, new ItemCaixaCombinacao() { chaveCaractere = "F", texto = "FINALIZADA" }, new ItemCaixaCombinacao() { chaveCaractere = "C", texto = "CANCELADA" } };
        }
    }

    /// <summary>
    /// Keys here are whole words rather than letters, and most differ from their text only by the
    /// plural ending, e.g. key "GRAVADA" shows "GRAVADAS". "EM CONTINGÊNCIA" contains a space and
    /// an accented letter, so any comparison against it has to reproduce the key exactly.
    /// </summary>
    public class SituacaoNfeItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public SituacaoNfeItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "TODAS", texto = "TODAS" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "GRAVADA", texto = "GRAVADAS" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "TRANSMITIDA", texto = "TRANSMITIDAS" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "DENEGADA", texto = "DENEGADAS" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "CANCELADA", texto = "CANCELADAS" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "EM CONTINGÊNCIA", texto = "EM CONTINGÊNCIA" },
                                                         };
        }
    }

    

    /// <summary>
    /// Seven fixed entries. "AF" is a two-letter key next to the single-letter "A" and "F". As a
    /// string it equals neither of them, so code that checks for "A" or "F" does not match it.
    /// </summary>
    public class StatusOrdemServicoItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public StatusOrdemServicoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "O", texto = "Em ORÇAMENTO" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "V", texto = "Orç.APROVADO" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "A", texto = "Em ANDAMENTO" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "F", texto = "FINALIZADA" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "AF", texto = "ANDAMENTO ou FINALIZADA" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "U", texto = "FATURADA" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "C", texto = "CANCELADA" } };
        }
    }

    public class SituacaoOrcamentoItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public SituacaoOrcamentoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "T", texto = "TODOS" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "A", texto = "EM ANDAMENTO" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "F", texto = "FINALIZADO" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "U", texto = "FATURADO" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "R", texto = "REMOVIDO AUTO" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "X", texto = "EXCLUÍDO MANUAL" }
                                                         };
        }
    }

    /// <summary>
    /// Four fixed entries, with a fifth added at the end depending on a login flag.
    /// </summary>
    public class StatusPreVendatem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public StatusPreVendatem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "A", texto = "Em ANDAMENTO" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "F", texto = "FINALIZADA" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "U", texto = "FATURADA" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "C", texto = "CANCELADA" } };

            // Login.AtividadeImobiliariaCompraVenda is read when the object is built. When it is
            // true the list has five entries ending in "D"/"DISTRATO"; otherwise it has four.
            if (Login.AtividadeImobiliariaCompraVenda)
                ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "D", texto = "DISTRATO" });

        }
    }

    /// <summary>
    /// Two constructors. Both start from the same "B" and "D" pair and differ only in the optional
    /// "T" entry.
    /// </summary>
    public class BalcaoDeliveryItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public BalcaoDeliveryItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "B", texto = "BALCÃO" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "D", texto = "DELIVERY" } };
        }
        /// <summary>
        /// Only whether primeiroItem is null or empty matters; its content is never used. For
        /// example, "x" gives B, D, T (three entries), while null or "" gives B, D. Here "T" is
        /// appended after the other two.
        /// </summary>
        public BalcaoDeliveryItem(string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "B", texto = "BALCÃO" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "D", texto = "DELIVERY" } };
            if (!String.IsNullOrEmpty(primeiroItem))
                ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "T", texto = "TODOS" });
        }
    }

    /// <summary>
    /// The "B" entry's text comes from a company parameter, so the label shown can vary per company
    /// while the key stays "B".
    /// </summary>
    public class EstoqueBalcaoDepositoItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public EstoqueBalcaoDepositoItem()
        {
            // The default label is used only when the parameter comes back null or empty. A value
            // made only of spaces is not empty, so it is kept as the label.
            string nomeBalcao = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_ESTOQUE_BALCAO);
            if (String.IsNullOrEmpty(nomeBalcao))
                nomeBalcao = "BALCÃO/GÔNDOLA";

            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "B", texto = nomeBalcao },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "D", texto = "DEPÓSITO" } };
        }
        /// <summary>
        /// Same parameter lookup and fallback as the parameterless constructor, but here the
        /// optional "T" is added before "B" and "D".
        /// </summary>
        public EstoqueBalcaoDepositoItem(string primeiroItem)
        {
            string nomeBalcao = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_ESTOQUE_BALCAO);
            if (String.IsNullOrEmpty(nomeBalcao))
                nomeBalcao = "BALCÃO/GÔNDOLA";

            // The list starts empty so that "T", when present, can be added first. For example,
            // "x" gives T, B, D and null gives B, D.
            ListaItens = new List<ItemCaixaCombinacao>();

            if (!String.IsNullOrEmpty(primeiroItem))
                ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "T", texto = "TODOS" });

            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "B", texto = nomeBalcao });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "D", texto = "DEPÓSITO" });

        }
    }

    /// <summary>
    /// Four fixed stock-exit kinds keyed "U", "P", "B" and "A".
    /// </summary>
    public class TipoSaidaProdutoItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public TipoSaidaProdutoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "U", texto = "USO/CONSUMO" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "P", texto = "PERDA/AVARIA"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "B", texto = "BRINDES/DOAÇÕES"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "A", texto = "AJUSTE/ESTOQUES"}
                                                         };
        }
        public TipoSaidaProdutoItem(string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            if (!String.IsNullOrEmpty(primeiroItem))
                ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "T", texto = "TODOS" });

            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "U", texto = "USO/CONSUMO" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "P", texto = "PERDA/AVARIA" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "B", texto = "BRINDES/DOAÇÕES" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "A", texto = "AJUSTE/ESTOQUES" });

        }
    }

    /// <summary>
    /// Five fixed service kinds. Keys are not always the first letter of the text ("O" for TOSA,
    /// "F" for VERMÍFUGO), so a lookup has to go by key, not by the text.
    /// </summary>
    public class TipoAtendimentoPetVetItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public TipoAtendimentoPetVetItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "B", texto = "BANHO" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "O", texto = "TOSA"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "C", texto = "CLÍNICO"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "V", texto = "VACINA"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "F", texto = "VERMÍFUGO"}
                                                         };
        }
    }

    /// <summary>
    /// The keys are strings, and "1A" is not numeric, so int.Parse on chaveCaractere throws
    /// FormatException for that entry. They are also not in numeric order ("1", "55", "1A").
    /// </summary>
    public class ModeloNFItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public ModeloNFItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "1", texto = "NF" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "55", texto = "NF-E"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "1A", texto = "NF AVULSA"}
                                                         };
        }
    }

    /// <summary>
    /// Each key repeats the digit that begins its text, e.g. key "1" shows "1.Frete por conta do
    /// Destinatário (FOB)". Keys skip from "4" to "9", so the sixth entry (index 5) has key "9" and
    /// the position cannot stand in for the key.
    /// </summary>
    public class ModalidadeFreteItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public ModalidadeFreteItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "0", texto = "0.Frete por conta do Remetente (CIF)" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "1", texto = "1.Frete por conta do Destinatário (FOB)"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "2", texto = "2.Frete por conta de Terceiros"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "3", texto = "3.Transporte Próprio por conta do Remetente"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "4", texto = "4.Transporte Próprio por conta do Destinatário"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "9", texto = "9.Sem Ocorrência de Transporte"}
                                                         };
        }
    }

    /// <summary>
    /// Uses chaveNumerica instead of chaveCaractere, so code reading this list has to take the
    /// numeric key. Order is 57, 8, 9, 10, 11, 26, with the largest key first.
    /// </summary>
    public class ModeloTransporteItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public ModeloTransporteItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveNumerica = 57, texto = "CT-ELETRÔNICO" },
                                                           new ItemCaixaCombinacao() { chaveNumerica = 8, texto = "RODOVIÁRIO"},
                                                           new ItemCaixaCombinacao() { chaveNumerica = 9, texto = "AVULSO"},
                                                           new ItemCaixaCombinacao() { chaveNumerica = 10, texto = "AÉREO"},
                                                           new ItemCaixaCombinacao() { chaveNumerica = 11, texto = "FERROVIÁRIO"},
                                                           new ItemCaixaCombinacao() { chaveNumerica = 26, texto = "MULTI-MODAL"}
                                                         };
        }
    }

    /// <summary>
    /// Two promotion kinds keyed "F" and "A", each with a descriptive text.
    /// </summary>
    public class PromocaoProduto
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public PromocaoProduto()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "F", texto = "Por Forma de Pagamento e/ou Cliente" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "A", texto = "Por Agrupamento(a cada 'x' unidades)"}
                                                         };
        }
    }

    /// <summary>
    /// Numeric keys listed as 3, 0, 1, 2. The entry at index 0 has key 3 and the one at index 1 has
    /// key 0, so selecting by position gives the wrong key.
    /// </summary>
    public class ModalidadeBaseCalculoIcmsItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public ModalidadeBaseCalculoIcmsItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveNumerica = 3, texto = "VALOR DA OPERAÇÃO" },
                                                           new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "MARGEM VALOR AGREGADO (%)"},
                                                           new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "PAUTA (VALOR)"},
                                                           new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "PREÇO TAB. MÁXIMO (VALOR)"}
                                                         };
        }
    }

    /// <summary>
    /// Numeric keys 4, 0, 1, 2, 3, 5. Index and key match only for the last entry (index 5, key 5),
    /// and this list's key 0 means something different from key 0 in ModalidadeBaseCalculoIcmsItem.
    /// </summary>
    public class ModalidadeBaseCalculoIcmsStItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public ModalidadeBaseCalculoIcmsStItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveNumerica = 4, texto = "MVA-Margem Vlr.Agregado" },
                                                           new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "PREÇO TAB./MAX.SUGERIDO"},
                                                           new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "LISTA NEGATIVA (VALOR)"},
                                                           new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "LISTA POSITIVA (VALOR)"},
                                                           new ItemCaixaCombinacao() { chaveNumerica = 3, texto = "LISTA NEUTRA (VALOR)"},
                                                           new ItemCaixaCombinacao() { chaveNumerica = 5, texto = "PAUTA (VALOR)"}
                                                         };
        }
    }

    /// <summary>
    /// Keys "1", "2" and then "0". The "0" entry is placed last, and each text gives the CST codes
    /// it covers.
    /// </summary>
    public class TipoOutrasOperacoesPisCofinsItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public TipoOutrasOperacoesPisCofinsItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "1", texto = "Receita Auferida Sujeita ao Pagamento da Contribuição para o PIS/Pasep e da Cofins (CST 01, 02, 03 ou 05)" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "2", texto = "Receita Auferida Não Sujeita ao Pagamento da Contribuição para o PIS/Pasep e da Cofins (CST 04, 06, 07, 08, 09, 49 ou 99)" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "0", texto = "Aquisição, Custos, Despesa ou Encargos, ou Receitas, Sujeita à Incidência de Crédito de PIS/Pasep ou Cofins (CST 50 a 66)"}
                                                         };
        }
    }

    /// <summary>
    /// Keys are zero-padded two-digit strings "01" to "06" followed by "99", so the numbering jumps
    /// before the last entry. A one-digit key such as "4" will not match "04".
    /// </summary>
    public class TipoBemAtivoImobilizadoItem
    {
        List<ItemCaixaCombinacao> listaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => listaItens; set => listaItens = value; }
        public TipoBemAtivoImobilizadoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>() { new ItemCaixaCombinacao() { chaveCaractere = "01", texto = "Edificações e Benfeitorias em Imóveis Próprios" },
                                                           new ItemCaixaCombinacao() { chaveCaractere = "02", texto = "Edificações e Benfeitorias em Imóveis de Terceiros"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "03", texto = "Instalações"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "04", texto = "Máquinas"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "05", texto = "Equipamentos"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "06", texto = "Veículos"},
                                                           new ItemCaixaCombinacao() { chaveCaractere = "99", texto = "Outros"}
                                                         };
        }
    }
}
