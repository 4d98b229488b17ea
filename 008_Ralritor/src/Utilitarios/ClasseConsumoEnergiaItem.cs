/*
 * Defines fixed lookup lists, one per class. Each list holds ItemCaixaCombinacao entries that pair
 * a display text with a key; most keys are strings in chaveCaractere and one list uses chaveSbyte.
 * Every class has the same shape: a private field filled by the parameterless constructor and
 * exposed through the read-write ListaItens property. Each instance therefore builds and owns a
 * fresh list, and instances share no state. All lists are written out by hand except one, which is
 * built by walking the TipoOperacaoPresencialNFe enum. No call order is needed: once the object is
 * constructed, ListaItens is ready.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Lists seven consumption classes with single-digit string keys "1" to "7", in key order, so
    /// each key is its index plus one; for example, "INDUSTRIAL" sits at index 3 with key "4".
    /// </summary>
    public class ClasseConsumoEnergiaItem
    {
        /// <summary>
        /// Backing store for ListaItens. The constructor fills it, so a newly built object exposes
        /// a list rather than null unless a caller later assigns null through the setter.
        /// </summary>
        List<ItemCaixaCombinacao> _listaItens;

        /// <summary>
        /// The getter hands out the same list instance, so callers that add or remove entries
        /// change what this object reports afterwards. The same field, property and constructor
        /// pattern repeats in every class below.
        /// </summary>
        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            // Replaces the whole list with no check, so null or an empty list is accepted as is.
            set
            {
                _listaItens = value;
            }
        }

        /// <summary>
        /// Each construction creates new item objects, so editing one instance's list leaves other
        /// instances untouched.
        /// </summary>
        public ClasseConsumoEnergiaItem()
        {
            // Keys are strings, not numbers, so matching must compare text: the string "1" matches
            // a chaveCaractere entry, but an integer 1 would not.
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "COMERCIAL", chaveCaractere = "1" },
                        new ItemCaixaCombinacao { texto = "CONSUMO PRÓPRIO", chaveCaractere = "2" },
                        new ItemCaixaCombinacao { texto = "ILUMINAÇÃO PÚBLICA", chaveCaractere = "3" },
                        new ItemCaixaCombinacao { texto = "INDUSTRIAL", chaveCaractere = "4" },
                        new ItemCaixaCombinacao { texto = "PODER PÚBLICO", chaveCaractere = "5" },
                        new ItemCaixaCombinacao { texto = "RESIDENCIAL", chaveCaractere = "6" },
                        new ItemCaixaCombinacao { texto = "RURAL", chaveCaractere = "7" }
                    };
        }
    }

    /// <summary>
    /// Four purposes keyed "1" to "4" in key order; for example, "DEVOLUÇÃO" sits at index 3 with
    /// key "4".
    /// </summary>
    public class FinalidadeNfItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public FinalidadeNfItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "NORMAL", chaveCaractere = "1" },
                        new ItemCaixaCombinacao { texto = "COMPLEMENTAR", chaveCaractere = "2" },
                        new ItemCaixaCombinacao { texto = "DE AJUSTE", chaveCaractere = "3" },
                        new ItemCaixaCombinacao { texto = "DEVOLUÇÃO", chaveCaractere = "4" }
                    };
        }
    }

    /// <summary>
    /// Fourteen voltage groups with zero-padded two-digit keys "01" to "14". The padding matters:
    /// as strings, "1" does not equal "01".
    /// </summary>
    public class GrupoTensaoEnergiaItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public GrupoTensaoEnergiaItem()
        {
            // Keys are a running sequence, not taken from the group code at the start of each
            // text. "A3a" gets "04", and the two "B1" entries get "07" and "08", so the prefix in
            // texto cannot be parsed to recover the key.
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "A1-ALTA TENSÃO(230kV ou Mais)", chaveCaractere = "01" },
                        new ItemCaixaCombinacao { texto = "A2-ALTA TENSÃO(88 a 138kV)", chaveCaractere = "02" },
                        new ItemCaixaCombinacao { texto = "A3-ALTA TENSÃO(69kV)", chaveCaractere = "03" },
                        new ItemCaixaCombinacao { texto = "A3a-ALTA TENSÃO(30Kv a 44kV)", chaveCaractere = "04" },
                        new ItemCaixaCombinacao { texto = "A4-ALTA TENSÃO(2,3kV a 25kV)", chaveCaractere = "05" },
                        new ItemCaixaCombinacao { texto = "AS-ALTA TENSÃO SUBTERRÂNEO", chaveCaractere = "06" },
                        new ItemCaixaCombinacao { texto = "B1-RESIDENCIAL", chaveCaractere = "07" },
                        new ItemCaixaCombinacao { texto = "B1-RESIDENCIAL BAIXA RENDA", chaveCaractere = "08" },
                        new ItemCaixaCombinacao { texto = "B2-RURAL", chaveCaractere = "09" },
                        new ItemCaixaCombinacao { texto = "B2-COOPERATIVA DE ELETRIFICAÇÃO RURAL", chaveCaractere = "10" },
                        new ItemCaixaCombinacao { texto = "B2-SERVIÇO PUBLICO DE IRRIGAÇÃO", chaveCaractere = "11" },
                        new ItemCaixaCombinacao { texto = "B3-DEMAIS CLASSES", chaveCaractere = "12" },
                        new ItemCaixaCombinacao { texto = "B4a-ILUMINAÇÃO PÚBLICA - DISTRIBUIÇÃO", chaveCaractere = "13" },
                        new ItemCaixaCombinacao { texto = "B4b-ILUMINAÇÃO PÚBLICA - BULBO DE LÂMPADA", chaveCaractere = "14" }
                    };
        }
    }

    /// <summary>
    /// Document models whose keys mix two-digit numbers with the letter code "1B", so they only
    /// work as strings. List order is not key order: index 0 holds "55", while sorting by key with
    /// ordinal comparison would give "01", "04", "1B", "55", "65".
    /// </summary>
    public class ModeloNfItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public ModeloNfItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "NF-e", chaveCaractere = "55" },
                        new ItemCaixaCombinacao { texto = "Mod.1/1A", chaveCaractere = "01" },
                        new ItemCaixaCombinacao { texto = "NFC-e", chaveCaractere = "65" },
                        new ItemCaixaCombinacao { texto = "NF Produtor", chaveCaractere = "04" },
                        new ItemCaixaCombinacao { texto = "NF Avulsa", chaveCaractere = "1B" }
                    };
        }
    }

    /// <summary>
    /// Seven transit document kinds keyed "1" to "7" but not listed in key order. The entry keyed
    /// "7" is second, so index and key do not line up: index 1 holds "7" and index 2 holds "2".
    /// </summary>
    public class ModeloGuiaDeTransitoItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public ModeloGuiaDeTransitoItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "GTA - Guia de Trânsito Animal", chaveCaractere = "1" },
                        new ItemCaixaCombinacao { texto = "Guia Florestal (DOF, SisFlora ou SIAM", chaveCaractere = "7" },
                        new ItemCaixaCombinacao { texto = "TTA - Termo de Trânsito Animal", chaveCaractere = "2" },
                        new ItemCaixaCombinacao { texto = "DTA - Documento de Transferência Animal", chaveCaractere = "3" },
                        new ItemCaixaCombinacao { texto = "ATV - Autorização de Trânsito Vegetal", chaveCaractere = "4" },
                        new ItemCaixaCombinacao { texto = "PTV - Permissão de Trânsito Vegetal", chaveCaractere = "5" },
                        new ItemCaixaCombinacao { texto = "GTV - Guia de Trânsito Vegetal", chaveCaractere = "6" }
                    };
        }
    }

    /// <summary>
    /// The only list keyed by chaveSbyte instead of chaveCaractere. The values 0, 1 and 9 leave a
    /// gap, so code matching these entries must compare chaveSbyte and cannot treat the key as an
    /// index: "Não Informado" is at index 2 but has key 9.
    /// </summary>
    public class NacionalImportadoItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        /// <summary>
        /// chaveCaractere is not assigned here, so it keeps whatever default ItemCaixaCombinacao
        /// gives it; reading that field for these entries will not return the sbyte key.
        /// </summary>
        public NacionalImportadoItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "Nacional", chaveSbyte = 0 },
                        new ItemCaixaCombinacao { texto = "Importado", chaveSbyte = 1 },
                        new ItemCaixaCombinacao { texto = "Não Informado", chaveSbyte = 9 }
                    };
        }
    }

    /// <summary>
    /// The only list not written out by hand. It is derived from TipoOperacaoPresencialNFe, so
    /// adding or renaming a member of that enum changes this list without any edit here.
    /// </summary>
    public class OperacaoPresencialNFeItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public OperacaoPresencialNFeItem()
        {
            // Starts empty, so if the enum had no members the property would return an empty list,
            // not null.
            _listaItens = new List<ItemCaixaCombinacao>();
            // Enum.GetValues returns members sorted by their underlying values, so the entries
            // follow numeric order even if the enum declares them in another order.
            foreach (TipoOperacaoPresencialNFe item in Enum.GetValues(typeof(TipoOperacaoPresencialNFe)))
            {
                // The text comes from GerenciadorObjetos.ObterDescricaoEnun for each member. The
                // key is the member's integer value as plain decimal text with no padding: a
                // member worth 9 gives "9", not "09".
                _listaItens.Add(new ItemCaixaCombinacao { texto = GerenciadorObjetos.ObterDescricaoEnun(item), chaveCaractere = ((int)(item)).ToString() });
            }
        }
    }

    /// <summary>
    /// Three ways to order imported items, keyed by the single letters "S", "C" and "N". Each
    /// letter matches the first letter of its text here, but the next list shows this does not hold
    /// in general.
    /// </summary>
    public class OrdenacaoItensNfImportaXmlItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public OrdenacaoItensNfImportaXmlItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "SEQUÊNCIA NO XML", chaveCaractere = "S" },
                        new ItemCaixaCombinacao { texto = "CÓD.BARRAS NA NF-e", chaveCaractere = "C" },
                        new ItemCaixaCombinacao { texto = "NOME PRODUTO NF-e", chaveCaractere = "N" }
                    };
        }
    }

    /// <summary>
    /// Reuses the letters "C", "S" and "N" but pairs them with different texts than
    /// OrdenacaoItensNfImportaXmlItem ("BICO" is "C" here). A stored letter only has meaning
    /// together with the list it came from, and the key is not the initial of the text.
    /// </summary>
    public class OrdenacaoLeituraAbastecimentoItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public OrdenacaoLeituraAbastecimentoItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "BICO", chaveCaractere = "C" },
                        new ItemCaixaCombinacao { texto = "LEITURA", chaveCaractere = "S" },
                        new ItemCaixaCombinacao { texto = "FRENTISTA", chaveCaractere = "N" }
                    };
        }
    }

    /// <summary>
    /// Twenty payment means with two-digit string keys. List order is not key order: "17" and "20"
    /// follow "05", and "90" and "99" close the list. Keys "06" to "09" do not appear, so looking
    /// up one of them finds nothing.
    /// </summary>
    public class MeioDePagamentoCteItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public MeioDePagamentoCteItem()
        {
            // Because of the reordering, selecting by index gives unexpected keys: index 5 is "17"
            // and index 7 is "10". Map a stored value back to its entry by key, not by position.
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "A VISTA/DINHEIRO", chaveCaractere = "01" },
                        new ItemCaixaCombinacao { texto = "CHEQUE(VIS/PRAZ)", chaveCaractere = "02" },
                        new ItemCaixaCombinacao { texto = "CARTÃO CRÉDITO", chaveCaractere = "03" },
                        new ItemCaixaCombinacao { texto = "CARTÃO DÉBITO", chaveCaractere = "04" },
                        new ItemCaixaCombinacao { texto = "PRAZO/CREDIÁRIO", chaveCaractere = "05" },
                        new ItemCaixaCombinacao { texto = "PIX DINÂMICO (Integrado)", chaveCaractere = "17" },
                        new ItemCaixaCombinacao { texto = "PIX ESTÁTICO (Manual)", chaveCaractere = "20" },
                        new ItemCaixaCombinacao { texto = "VALE ALIMENTAÇÃO", chaveCaractere = "10" },
                        new ItemCaixaCombinacao { texto = "VALE REFEIÇÃO", chaveCaractere = "11" },
                        new ItemCaixaCombinacao { texto = "VALE PRESENTE", chaveCaractere = "12" },
                        new ItemCaixaCombinacao { texto = "VALE COMBUSTÍVEL", chaveCaractere = "13" },
                        new ItemCaixaCombinacao { texto = "DUPLICATA MERCANTIL", chaveCaractere = "14" },
                        new ItemCaixaCombinacao { texto = "BOLETO BANCÁRIO", chaveCaractere = "15" },
                        new ItemCaixaCombinacao { texto = "DEPÓSITO BANCÁRIO", chaveCaractere = "16" },
                        new ItemCaixaCombinacao { texto = "TRANSFERÊNCIA BANCÁRIA(Carteira Digital)", chaveCaractere = "18" },
                        new ItemCaixaCombinacao { texto = "CASHBACK, PROGRAMA DE FIDELIDADE", chaveCaractere = "19" },
                        new ItemCaixaCombinacao { texto = "CRÉDITO EM LOJA, DEVOLUÇÃO", chaveCaractere = "21" },
                        new ItemCaixaCombinacao { texto = "MEIO ELETRÔNICO NÃO INTEGRADO(Falha de Hardware)", chaveCaractere = "22" },
                        new ItemCaixaCombinacao { texto = "SEM PAGAMENTO", chaveCaractere = "90" },
                        new ItemCaixaCombinacao { texto = "OUTROS", chaveCaractere = "99" }
                    };
        }
    }

    public class SituacaoContratoItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public SituacaoContratoItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "<TODOS>", chaveCaractere = "TODOS" },
                        new ItemCaixaCombinacao { texto = "EM VIGÊNCIA", chaveCaractere = "EM VIGÊNCIA" },
                        new ItemCaixaCombinacao { texto = "ENCERRADO", chaveCaractere = "ENCERRADO" }
                    };
        }
    }

    /// <summary>
    /// Six subscriber types keyed "1" to "6" in key order, so each key is its index plus one; for
    /// example, "PÚBLICO" sits at index 3 with key "4".
    /// </summary>
    public class TipoAssinanteItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public TipoAssinanteItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "COMERCIAL/INDUSTRIAL", chaveCaractere = "1" },
                        new ItemCaixaCombinacao { texto = "PODER PÚBLICO", chaveCaractere = "2" },
                        new ItemCaixaCombinacao { texto = "RESIDENCIAL/PESSOA FÍSICA", chaveCaractere = "3" },
                        new ItemCaixaCombinacao { texto = "PÚBLICO", chaveCaractere = "4" },
                        new ItemCaixaCombinacao { texto = "SEMI-PÚBLICO ", chaveCaractere = "5" },
                        new ItemCaixaCombinacao { texto = "OUTROS", chaveCaractere = "6" }
                    };
        }
    }

    /// <summary>
    /// Two issuer types keyed "1" and "2", each one above its index.
    /// </summary>
    public class TipoEmitenteCTeMDFeItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public TipoEmitenteCTeMDFeItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "Prestador  de Serviço de Frete", chaveCaractere = "1" },
                        new ItemCaixaCombinacao { texto = "NÃO Prestador de Serv.de Frete", chaveCaractere = "2" }
                    };
        }
    }

    /// <summary>
    /// Two emission types keyed "0" and "1", so here the key equals the index written as text.
    /// </summary>
    public class TipoEmissaoNfeItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public TipoEmissaoNfeItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "Própria", chaveCaractere = "0" },
                        new ItemCaixaCombinacao { texto = "Terceiros", chaveCaractere = "1" }
                    };
        }
    }

    /// <summary>
    /// Three connection types keyed "1" to "3"; for example, "TRIFÁSICO" sits at index 2 with key
    /// "3".
    /// </summary>
    public class TipoLigacaoEnergiaItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public TipoLigacaoEnergiaItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "MONOFÁSICO", chaveCaractere = "1" },
                        new ItemCaixaCombinacao { texto = "BIFÁSICO", chaveCaractere = "2" },
                        new ItemCaixaCombinacao { texto = "TRIFÁSICO", chaveCaractere = "3" }
                    };
        }
    }

    /// <summary>
    /// Two parties responsible for insurance, keyed "1" and "2", each one above its index.
    /// </summary>
    public class TipoResponsavelSeguroCTeMDFeItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public TipoResponsavelSeguroCTeMDFeItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "Emitente CT-e/MDF-e", chaveCaractere = "1" },
                        new ItemCaixaCombinacao { texto = "Contratante do Frete", chaveCaractere = "2" }
                    };
        }
    }

    /// <summary>
    /// Two payment terms keyed "0" and "1", matching their indexes.
    /// </summary>
    public class TipoPagamentoFreteMDFeItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public TipoPagamentoFreteMDFeItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "A VISTA", chaveCaractere = "0" },
                        new ItemCaixaCombinacao { texto = "A PRAZO", chaveCaractere = "1" }
                    };
        }
    }

    /// <summary>
    /// Twelve cargo types keyed "01" to "12". The same two digits also begin each text, so text and
    /// key are kept in step only by hand; editing one without the other makes them disagree.
    /// </summary>
    public class TipoCargaProdutoPredominanteMDFeItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public TipoCargaProdutoPredominanteMDFeItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "01-Granel sólido", chaveCaractere = "01" },
                        new ItemCaixaCombinacao { texto = "02-Granel líquido", chaveCaractere = "02" },
                        new ItemCaixaCombinacao { texto = "03-Frigorificada", chaveCaractere = "03" },
                        new ItemCaixaCombinacao { texto = "04-Conteinerizada", chaveCaractere = "04" },
                        new ItemCaixaCombinacao { texto = "05-Carga Geral", chaveCaractere = "05" },
                        new ItemCaixaCombinacao { texto = "06-Neogranel", chaveCaractere = "06" },
                        new ItemCaixaCombinacao { texto = "07-Perigosa (granel sólido)", chaveCaractere = "07" },
                        new ItemCaixaCombinacao { texto = "08-Perigosa (granel líquido)", chaveCaractere = "08" },
                        new ItemCaixaCombinacao { texto = "09-Perigosa (carga frigorificada)", chaveCaractere = "09" },
                        new ItemCaixaCombinacao { texto = "10-Perigosa (conteinerizada)", chaveCaractere = "10" },
                        new ItemCaixaCombinacao { texto = "11-Perigosa (carga geral)", chaveCaractere = "11" },
                        new ItemCaixaCombinacao { texto = "12-Granel pressurizada", chaveCaractere = "12" }
                    };
        }
    }

    /// <summary>
    /// Four purposes keyed "0" to "3", each equal to its index; for example, "CT-e Substitutivo"
    /// sits at index 3 with key "3".
    /// </summary>
    public class FinalidadeCTeItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public FinalidadeCTeItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "CT-e Normal", chaveCaractere = "0" },
                        new ItemCaixaCombinacao { texto = "CT-e Complementar", chaveCaractere = "1" },
                        new ItemCaixaCombinacao { texto = "CT-e de Anulação", chaveCaractere = "2" },
                        new ItemCaixaCombinacao { texto = "CT-e Substitutivo", chaveCaractere = "3" }
                    };
        }
    }

    /// <summary>
    /// Five payer roles keyed "0" to "4", each equal to its index; for example, "Destinatário" sits
    /// at index 3 with key "3".
    /// </summary>
    public class TipoTomadorFreteCteItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public TipoTomadorFreteCteItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "Remetente", chaveCaractere = "0" },
                        new ItemCaixaCombinacao { texto = "Expedidor", chaveCaractere = "1" },
                        new ItemCaixaCombinacao { texto = "Recebedor", chaveCaractere = "2" },
                        new ItemCaixaCombinacao { texto = "Destinatário", chaveCaractere = "3" },
                        new ItemCaixaCombinacao { texto = "Outros", chaveCaractere = "4" }
                    };
        }
    }

    /// <summary>
    /// Five service types keyed "0" to "4", each equal to its index; the abbreviated texts carry no
    /// key information.
    /// </summary>
    public class TipoServicoFreteCteItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public TipoServicoFreteCteItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "Normal", chaveCaractere = "0" },
                        new ItemCaixaCombinacao { texto = "Subcontratação", chaveCaractere = "1" },
                        new ItemCaixaCombinacao { texto = "Redespacho", chaveCaractere = "2" },
                        new ItemCaixaCombinacao { texto = "Redesp.Intermed.", chaveCaractere = "3" },
                        new ItemCaixaCombinacao { texto = "Vinc.Multimodal", chaveCaractere = "4" }
                    };
        }
    }

    /// <summary>
    /// Holds a single entry keyed "ide", so index 0 is the only position and any other key finds no
    /// match.
    /// </summary>
    public class GrupoCartaCorrecaoCteItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public GrupoCartaCorrecaoCteItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "ide-Identificação do CTe", chaveCaractere = "ide" }
                    };
        }
    }

    /// <summary>
    /// Three field names used as keys. They are mixed-case identifiers ("CFOP", "natOP", "forPag"),
    /// so an ordinal comparison against "natop" would not match.
    /// </summary>
    public class CampoCartaCorrecaoCteItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public CampoCartaCorrecaoCteItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "CFOP-Classificação Fiscal de Operação", chaveCaractere = "CFOP" },
                        new ItemCaixaCombinacao { texto = "natOP-Natureza da Operação", chaveCaractere = "natOP" },
                        new ItemCaixaCombinacao { texto = "forPag-Forma de Pagamento do Serviço", chaveCaractere = "forPag" }
                    };
        }
    }

    /// <summary>
    /// Two transport modes keyed "1" and "2", each one above its index.
    /// </summary>
    public class ModalTransporteCTeMDFeItem
    {
        List<ItemCaixaCombinacao> _listaItens;

        public List<ItemCaixaCombinacao> ListaItens
        {
            get
            {
                return _listaItens;
            }
            set
            {
                _listaItens = value;
            }
        }

        public ModalTransporteCTeMDFeItem()
        {
            _listaItens = new List<ItemCaixaCombinacao>
                    {
                        new ItemCaixaCombinacao { texto = "Rodoviário", chaveCaractere = "1" },
                        new ItemCaixaCombinacao { texto = "Aquaviário", chaveCaractere = "2" }
                    };
        }
    }
}
