/*
 * Defines a set of small classes, each of which builds a list of ItemCaixaCombinacao entries in
 * its constructor and exposes it through a ListaItens property. Each entry pairs a key with a
 * texto caption. Most lists are literal tables with string keys (chaveCaractere) for tax, import,
 * service-order and laser settings. A few lists use chaveSbyte or chaveDecimal keys instead, so a
 * consumer must read the key field that matches the class. TipoPrecoPadraoItem is the only class
 * that reads company parameters through GerenciadorParametros, and the laser frequency and speed
 * lists are generated by loops rather than written out. The classes share no state: each instance
 * creates its own new list, and the entries appear in the order they are added.
 */
using System.Collections.Generic;
using Titanium.Controles;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Four entries keyed by chaveCaractere. The keys jump from "3" to "9", with "9" holding the
    /// "Outros" catch-all, so code that maps a stored key back to its caption must look it up by
    /// key rather than index the list by number.
    /// </summary>
    public class TipoUtilizacaoBemAtivoImobilizadoItem
    {
        /// <summary>
        /// Assigned a new list by the constructor, so two instances never share entries. The public
        /// setter lets a caller swap in a different list, which replaces the built-in table for
        /// that instance only.
        /// </summary>
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public TipoUtilizacaoBemAtivoImobilizadoItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="1", texto = "Produção de Bens Destinados a Venda" },
            new ItemCaixaCombinacao(){ chaveCaractere="2", texto = "Prestação de Serviços" },
            new ItemCaixaCombinacao(){ chaveCaractere="3", texto = "Locação a Terceiros" },
            new ItemCaixaCombinacao(){ chaveCaractere="9", texto = "Outros" },

            
            };
        }
    }
    /// <summary>
    /// Two entries keyed "0" and "1". Unlike most tables here the keys start at zero, so "0" is a
    /// real selection, the domestic-market operation, rather than an absent value.
    /// </summary>
    public class OrigemCreditoPisCofinsItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public OrigemCreditoPisCofinsItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="0", texto = "Operação no Mercado Interno" },
            new ItemCaixaCombinacao(){ chaveCaractere="1", texto = "Operação de Importação" },
            
            };
        }
    }
    /// <summary>
    /// Twenty-eight credit types with three-digit string keys. By their captions, the first digit
    /// groups the revenue kind (1 taxed domestic, 2 non-taxed domestic, 3 export), the last two
    /// digits pick the subtype, and 99 is "Outros" in each group. Only group 1 has a 09 subtype, so
    /// "209" and "309" are not in the table. Each caption repeats its key as a prefix: key "104"
    /// shows "104-Crédito vinculado à receita tributada no mercado interno – Estoque de Abertura".
    /// </summary>
    public class TipoCreditoPisCofinsItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public TipoCreditoPisCofinsItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="101", texto = "101-Crédito vinculado à receita tributada no mercado interno – Alíquota Básica" },
            new ItemCaixaCombinacao(){ chaveCaractere="102", texto = "102-Crédito vinculado à receita tributada no mercado interno – Alíquotas Diferenciadas" },
            new ItemCaixaCombinacao(){ chaveCaractere="103", texto = "103-Crédito vinculado à receita tributada no mercado interno – Alíquota por Unidade de Produto" },
            new ItemCaixaCombinacao(){ chaveCaractere="104", texto = "104-Crédito vinculado à receita tributada no mercado interno – Estoque de Abertura" },
            new ItemCaixaCombinacao(){ chaveCaractere="105", texto = "105-Crédito vinculado à receita tributada no mercado interno – Aquisição Embalagens para revenda" },
            new ItemCaixaCombinacao(){ chaveCaractere="106", texto = "106-Crédito vinculado à receita tributada no mercado interno – Presumido da Agroindústria" },
            new ItemCaixaCombinacao(){ chaveCaractere="107", texto = "107-Crédito vinculado à receita tributada no mercado interno – Outros Créditos Presumidos" },
            new ItemCaixaCombinacao(){ chaveCaractere="108", texto = "108-Crédito vinculado à receita tributada no mercado interno – Importação" },
            new ItemCaixaCombinacao(){ chaveCaractere="109", texto = "109-Crédito vinculado à receita tributada no mercado interno – Atividade Imobiliária" },
            new ItemCaixaCombinacao(){ chaveCaractere="199", texto = "199-Crédito vinculado à receita tributada no mercado interno – Outros" },
            
            new ItemCaixaCombinacao(){ chaveCaractere="201", texto = "201-Crédito vinculado à receita não tributada no mercado interno – Alíquota Básica" },
            new ItemCaixaCombinacao(){ chaveCaractere="202", texto = "202-Crédito vinculado à receita não tributada no mercado interno – Alíquotas Diferenciadas" },
            new ItemCaixaCombinacao(){ chaveCaractere="203", texto = "203-Crédito vinculado à receita não tributada no mercado interno – Alíquota por Unidade de Produto" },
            new ItemCaixaCombinacao(){ chaveCaractere="204", texto = "204-Crédito vinculado à receita não tributada no mercado interno – Estoque de Abertura" },
            new ItemCaixaCombinacao(){ chaveCaractere="205", texto = "205-Crédito vinculado à receita não tributada no mercado interno – Aquisição Embalagens para revenda" },
            new ItemCaixaCombinacao(){ chaveCaractere="206", texto = "206-Crédito vinculado à receita não tributada no mercado interno – Presumido da Agroindústria" },
            new ItemCaixaCombinacao(){ chaveCaractere="207", texto = "207-Crédito vinculado à receita não tributada no mercado interno – Outros Créditos Presumidos" },
            new ItemCaixaCombinacao(){ chaveCaractere="208", texto = "208-Crédito vinculado à receita não tributada no mercado interno – Importação" },
            new ItemCaixaCombinacao(){ chaveCaractere="299", texto = "299-Crédito vinculado à receita não tributada no mercado interno – Outros" },
       
            new ItemCaixaCombinacao(){ chaveCaractere="301", texto = "301-Crédito vinculado à receita de exportação – Alíquota Básica" },
            new ItemCaixaCombinacao(){ chaveCaractere="302", texto = "302-Crédito vinculado à receita de exportação – Alíquotas Diferenciadas" },
            new ItemCaixaCombinacao(){ chaveCaractere="303", texto = "303-Crédito vinculado à receita de exportação – Alíquota por Unidade de Produto" },
            new ItemCaixaCombinacao(){ chaveCaractere="304", texto = "304-Crédito vinculado à receita de exportação – Estoque de Abertura" },
            new ItemCaixaCombinacao(){ chaveCaractere="305", texto = "305-Crédito vinculado à receita de exportação – Aquisição Embalagens para revenda" },
            new ItemCaixaCombinacao(){ chaveCaractere="306", texto = "306-Crédito vinculado à receita de exportação – Presumido da Agroindústria" },
            new ItemCaixaCombinacao(){ chaveCaractere="307", texto = "307-Crédito vinculado à receita de exportação – Outros Créditos Presumidos" },
            new ItemCaixaCombinacao(){ chaveCaractere="308", texto = "308-Crédito vinculado à receita de exportação – Importação" },
            new ItemCaixaCombinacao(){ chaveCaractere="399", texto = "399-Crédito vinculado à receita de exportação – Outros" }

            };
        }
    }
    /// <summary>
    /// Five adjustment codes with eight-character keys, each caption starting with its own code
    /// followed by "-". MT011111 is listed after MT030001, so display order is insertion order, not
    /// key order.
    /// </summary>
    public class TipoAjusteIcmsItem
    {
        /// <summary>
        /// Only chaveCaractere and texto are set on each entry here, as in the other literal string
        /// tables, so the other key fields keep their defaults and consumers must read
        /// chaveCaractere.
        /// </summary>
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public TipoAjusteIcmsItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="MT029047", texto = "MT029047-Crédito outorgado - estabelecimento comercial varejista. Art. 2°, I Anexo XVII - RICMS/MT" },
            new ItemCaixaCombinacao(){ chaveCaractere="MT029099", texto = "MT029099-Crédito s/ estoque operação de entrada - 1/8 do créd. apurado rel. ao estoque inventariado. Art.8º, §2º, Anexo XVII - RICMS/MT" },
            new ItemCaixaCombinacao(){ chaveCaractere="MT029100", texto = "MT029100-Crédito s/ estoque ICMS efetivamente pago - 1/8 do créd. apurado rel. ao estoque inventariado. Art.8º, §3º, Anexo XVII - RICMS/MT" },
            new ItemCaixaCombinacao(){ chaveCaractere="MT030001", texto = "MT030001-Estorno de Débitos para ajuste de apuração ICMS, só deve ser usado na falta de código de ajuste a débito específico" },
            new ItemCaixaCombinacao(){ chaveCaractere="MT011111", texto = "MT011111-Estorno de créditos para ajuste de apuração ICMS, só deve ser usado na falta de código de ajuste a débito específico" }
            };
        }
    }
    /// <summary>
    /// Fourteen natures keyed "01" to "08" and "12" to "17". Keys "09" and "11" live in
    /// NaturezaBCalcCreditoDepreAmortItem instead. The zero padding means a stored value of "1"
    /// would not match "01".
    /// </summary>
    public class NaturezaBCalcCreditoPisCofinsItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public NaturezaBCalcCreditoPisCofinsItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="01", texto = "01-Aquisição de bens para revenda" },
            new ItemCaixaCombinacao(){ chaveCaractere="02", texto = "02-Aquisição de bens utilizados como insumo" },
            new ItemCaixaCombinacao(){ chaveCaractere="03", texto = "03-Aquisição de serviços utilizados como insumos" },
            new ItemCaixaCombinacao(){ chaveCaractere="04", texto = "04-Energia elétrica e térmica, inclusive vapor" },
            new ItemCaixaCombinacao(){ chaveCaractere="05", texto = "05-Aluguéis de prédios" },
            new ItemCaixaCombinacao(){ chaveCaractere="06", texto = "06-Aluguéis de máquinas e equipamentos" },
            new ItemCaixaCombinacao(){ chaveCaractere="07", texto = "07-Armazenagem de mercadoria e frete na operação de venda" },
            new ItemCaixaCombinacao(){ chaveCaractere="08", texto = "08-Contraprestações de arrendamento mercantil" },
            new ItemCaixaCombinacao(){ chaveCaractere="12", texto = "12-Devolução de vendas sujeitas a incidência não cumulativa" },
            new ItemCaixaCombinacao(){ chaveCaractere="13", texto = "13-Outras Operações com direito a Crédito" },
            new ItemCaixaCombinacao(){ chaveCaractere="14", texto = "14-Atividades de Transporte de Cargas - Subcontratação" },
            new ItemCaixaCombinacao(){ chaveCaractere="15", texto = "15-Atividade Imobiliária – Custo Incorrido de Unidade Imobiliária" },
            new ItemCaixaCombinacao(){ chaveCaractere="16", texto = "16-Atividade Imobiliária – Custo Orçado de unidade não concluída" },
            new ItemCaixaCombinacao(){ chaveCaractere="17", texto = "17-Atividades de Prestação de Serviços de Limpeza, Manutenção, vale transporte, vale refeição, fardamento, uniforme" },
            };
        }
    }
    /// <summary>
    /// Holds only the two natures "09" (depreciation) and "11" (amortization), kept apart from
    /// NaturezaBCalcCreditoPisCofinsItem, so a screen needing every nature would have to combine
    /// both lists.
    /// </summary>
    public class NaturezaBCalcCreditoDepreAmortItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public NaturezaBCalcCreditoDepreAmortItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="09", texto = "09-Depreciação de máquinas,eqptos e outros bens do ativo imobilizado" },
            new ItemCaixaCombinacao(){ chaveCaractere="11", texto = "11-Amortização de edificações e benfeitorias em imóveis" },
            };
        }
    }
    /// <summary>
    /// Nine ICMS benefit codes. These captions separate key and text with " - ", unlike the bare
    /// "-" in TipoAjusteIcmsItem, so any code that pulls the key out of a caption must allow for
    /// the spacing.
    /// </summary>
    public class BeneficioIcmsItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public BeneficioIcmsItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="MT001002", texto = "MT001002 - Isenção arroz, feijão e banana em estado natural" },
            new ItemCaixaCombinacao(){ chaveCaractere="MT001004", texto = "MT001004 - Isenção saídas, internas ou interestad., dos produtos, em estado natural, exceto p/ indust., cfe.art.4º Anexo IV - RICMS/MT" },
            new ItemCaixaCombinacao(){ chaveCaractere="MT001005", texto = "MT001005 - Isenção comercialização e industrialização de peixes e jacaré, suas carnes e partes" },
            new ItemCaixaCombinacao(){ chaveCaractere="MT001148", texto = "MT001148 - Redução da Base de cálculo crisálidas ou pupa de borboletas, frutas frescas em estado natural, mel ou seus derivados" },
            new ItemCaixaCombinacao(){ chaveCaractere="MT001173", texto = "MT001173 - Redução da Base de cálculo das operações com carnes e miudezas comestíveis das espécies suína, ovina e caprina" },
            new ItemCaixaCombinacao(){ chaveCaractere="MT001244", texto = "MT001244 - Redução da Base de cálculo das operações com carnes e miudezas comestíveis de aves" },
            new ItemCaixaCombinacao(){ chaveCaractere="MT001245", texto = "MT001245 - Redução da Base de cálculo das operações com carnes e miudezas comestíveis das espécies bovina e bubalina" },
            new ItemCaixaCombinacao(){ chaveCaractere="MT029048", texto = "MT029048 - Crédito outorgado - estabelecimento comercial atacadista - operações internas. Art. 2°, ll, a Anexo XVII - RICMS/MT." },
            new ItemCaixaCombinacao(){ chaveCaractere="MT029049", texto = "MT029049 - Crédito outorgado - estabelecimento comercial atacadista - operações interestaduais. Art. 2º, II, b Anexo XVII - RICMS/MT." },
            };
        }
    }
    /// <summary>
    /// Scope options keyed by letters that do not always match the caption's initial. "A" is the
    /// combined state/interstate choice and "N" is the international one, so the key must be looked
    /// up rather than inferred from the text.
    /// </summary>
    public class TipoEstadualInterEstadualImportacaoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public TipoEstadualInterEstadualImportacaoItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="E", texto = "Estadual (Interna)" },
            new ItemCaixaCombinacao(){ chaveCaractere="I", texto = "Interestadual" },
            new ItemCaixaCombinacao(){ chaveCaractere="A", texto = "Estadual/Interestadual" },
            new ItemCaixaCombinacao(){ chaveCaractere="N", texto = "Internacional" },
            };
        }
    }
    /// <summary>
    /// Twelve transport modes keyed "1" to "12" as strings. List order is insertion order, so "10"
    /// to "12" appear after "9", whereas sorting the keys as text would place "10" right after "1".
    /// </summary>
    public class TipoViaTransporteImportacaoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public TipoViaTransporteImportacaoItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="1", texto = "Marítima" },
            new ItemCaixaCombinacao(){ chaveCaractere="2", texto = "Fluvial" },
            new ItemCaixaCombinacao(){ chaveCaractere="3", texto = "Lacustre" },
            new ItemCaixaCombinacao(){ chaveCaractere="4", texto = "Aérea" },
            new ItemCaixaCombinacao(){ chaveCaractere="5", texto = "Postal" },
            new ItemCaixaCombinacao(){ chaveCaractere="6", texto = "Ferroviária" },
            new ItemCaixaCombinacao(){ chaveCaractere="7", texto = "Rodoviária" },
            new ItemCaixaCombinacao(){ chaveCaractere="8", texto = "Conduto/Rede" },
            new ItemCaixaCombinacao(){ chaveCaractere="9", texto = "Meios Próprios" },
            new ItemCaixaCombinacao(){ chaveCaractere="10", texto = "Entrada/Saída Ficta" },
            new ItemCaixaCombinacao(){ chaveCaractere="11", texto = "Courier" },
            new ItemCaixaCombinacao(){ chaveCaractere="12", texto = "Handcarry" },
            };
        }
    }
    /// <summary>
    /// Three intermediation modes keyed "1" to "3", in the order they are listed.
    /// </summary>
    public class TipoIntermedioImportacaoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public TipoIntermedioImportacaoItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="1", texto = "Importação por Conta Própria" },
            new ItemCaixaCombinacao(){ chaveCaractere="2", texto = "Importação por Conta e Ordem" },
            new ItemCaixaCombinacao(){ chaveCaractere="3", texto = "Importação por Encomenda" },
            };
        }
    }
    /// <summary>
    /// Builds its entries from company parameters, each read through
    /// GerenciadorParametros.ObterParametro for Titanium.Login.EmpresaRegistrada. The list reflects
    /// the settings at the moment of construction, so a later parameter change shows only in a new
    /// instance. The possible results are keys [0,1], [0,1,2] or [0,1,2,3].
    /// </summary>
    public class TipoPrecoPadraoItem
    {
        /// <summary>
        /// Entries here set chaveSbyte rather than chaveCaractere, so code reading the selection
        /// must use that key field.
        /// </summary>
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public TipoPrecoPadraoItem()
        {
            // Caption for key 1. A null or empty parameter falls back to "Preço UNITÁRIO"; any
            // other value gets the prefix, so "Varejo" yields "Preço de Varejo".
            string defDescricaoPreco1 = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_1);
            if (string.IsNullOrEmpty(defDescricaoPreco1))
                defDescricaoPreco1 = "Preço UNITÁRIO";
            else
                defDescricaoPreco1 = "Preço de " + defDescricaoPreco1;

            // usarPreco2 is true only when E_UTILIZA_TRES_PRECOS_PRODUTO_SN is exactly "S". The
            // string == comparison is ordinal and case-sensitive, so "s", "N" or empty all count
            // as false.
            bool usarPreco2 = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_TRES_PRECOS_PRODUTO_SN) == "S";
            // usarPreco3 is true when E_UTILIZA_DOIS_PRECOS_PRODUTO_SN is "S" or when usarPreco2
            // already is. For example, DOIS="N" and TRES="S" give usarPreco2=true and
            // usarPreco3=true, while DOIS="S" and TRES="N" give usarPreco3=true and
            // usarPreco2=false.
            bool usarPreco3 = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_DOIS_PRECOS_PRODUTO_SN) == "S" || usarPreco2;
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveSbyte=0, texto = "Preço Informado" },
                new ItemCaixaCombinacao(){ chaveSbyte=1, texto = defDescricaoPreco1 },
            };

            // Adds key 2 when usarPreco3 is set. This block runs before the usarPreco2 block, and
            // usarPreco2 implies usarPreco3, so key 3 never appears without key 2 and always
            // follows it.
            if (usarPreco3)
            {
                // Unlike key 1 there is no empty fallback: the caption is "Preço de " followed by
                // whatever E_DESCRICAO_PRECO_2 returns.
                var defDescricaoPreco2 = "Preço de " + Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_2);
                ListaItens.Add(new ItemCaixaCombinacao(){ chaveSbyte=2, texto = defDescricaoPreco2 });
            }

            // Key 3 is added only when usarPreco2, read from E_UTILIZA_TRES_PRECOS_PRODUTO_SN, is
            // set. With both flags off the list stops at two entries, keys 0 and 1.
            if (usarPreco2)
            {
                // Caption built the same way as key 2's, from E_DESCRICAO_PRECO_3 with the "Preço
                // de " prefix and no empty fallback.
                var defDescricaoPreco3 = "Preço de " + Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_3);
                ListaItens.Add(new ItemCaixaCombinacao(){ chaveSbyte=3, texto = defDescricaoPreco3 });
            }
        }
    }
    /// <summary>
    /// Five service-order states keyed by letters. "Z" (Serviço Autorizado) is listed before "S"
    /// (Serviço Concluído), so display order follows the list rather than the alphabet, and a
    /// stored key must be matched by value, not by position.
    /// </summary>
    public class SituacaoOrdemServicoEquipamentoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public SituacaoOrdemServicoEquipamentoItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="A", texto = "Aguardando Aprovação" },
            new ItemCaixaCombinacao(){ chaveCaractere="E", texto = "Executando Serviço" },
            
            new ItemCaixaCombinacao(){ chaveCaractere="Z", texto = "Serviço Autorizado" },
            new ItemCaixaCombinacao(){ chaveCaractere="S", texto = "Serviço Concluído" },
            new ItemCaixaCombinacao(){ chaveCaractere="N", texto = "NÃO AUTORIZADO" },
            };
        }
    }
    /// <summary>
    /// Besides "A" and "E", the list has a "T" entry captioned TODAS, so code that stores or
    /// filters on the selection must handle "T" as well.
    /// </summary>
    public class SituacaoEntregaOrdemServicoEquipamentoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public SituacaoEntregaOrdemServicoEquipamentoItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="A", texto = "A Entregar" },
            new ItemCaixaCombinacao(){ chaveCaractere="E", texto = "ENTREGUE" },
            new ItemCaixaCombinacao(){ chaveCaractere="T", texto = "TODAS" },
            };
        }
    }
    /// <summary>
    /// Two measurement types keyed "D" and "A", the initials of their captions.
    /// </summary>
    public class TipoMedicaoCombustivelItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public TipoMedicaoCombustivelItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="D", texto = "DIGITAL" },
            new ItemCaixaCombinacao(){ chaveCaractere="A", texto = "ANALÓGICO" },
            
            
            };
        }
    }
    /// <summary>
    /// Two application modes keyed "P" and "B", the initials of their captions, with "P" listed
    /// first.
    /// </summary>
    public class ModoAplicacaoLaserItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public ModoAplicacaoLaserItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="P", texto = "PROFISSIONAL" },
            new ItemCaixaCombinacao(){ chaveCaractere="B", texto = "BÁSICO" },
            };
        }
    }
    /// <summary>
    /// Eleven entries: six single types keyed "01" to "06" and five in-between types whose key
    /// joins the two neighbouring digits, e.g. "23" for II/III. The list interleaves them so each
    /// combined entry sits between its neighbours. Sorting by key would break that order, putting
    /// "12" after "06".
    /// </summary>
    public class FototipoPeleItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public FototipoPeleItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveCaractere="01", texto = "I" },
            new ItemCaixaCombinacao(){ chaveCaractere="12", texto = "I/II" },
            
            new ItemCaixaCombinacao(){ chaveCaractere="02", texto = "II" },
            new ItemCaixaCombinacao(){ chaveCaractere="23", texto = "II/III" },
            
            new ItemCaixaCombinacao(){ chaveCaractere="03", texto = "III" },
            new ItemCaixaCombinacao(){ chaveCaractere="34", texto = "III/IV" },
            
            new ItemCaixaCombinacao(){ chaveCaractere="04", texto = "IV" },
            new ItemCaixaCombinacao(){ chaveCaractere="45", texto = "IV/V" },

            new ItemCaixaCombinacao(){ chaveCaractere="05", texto = "V" },
            new ItemCaixaCombinacao(){ chaveCaractere="56", texto = "V/VI" },

            new ItemCaixaCombinacao(){ chaveCaractere="06", texto = "VI" },
            
            };
        }
    }
    /// <summary>
    /// Generates the frequency options 1 to 50 in a loop instead of a literal table, keyed by
    /// chaveSbyte.
    /// </summary>
    public class FrequenciaAplicacaoLaserItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public FrequenciaAplicacaoLaserItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>();
            // The loop variable is sbyte, whose maximum is 127, so the bound of 50 stays in range
            // and the loop runs 50 times. A bound of 127 or more would never end, because i++
            // would wrap to -128 before the condition failed.
            for (sbyte i = 1; i <= 50; i++)
            {
                // Key and caption carry the same number (chaveSbyte 7 with texto "7"), so the
                // selected key can be used directly as the frequency value.
                ListaItens.Add(new ItemCaixaCombinacao() { chaveSbyte = i, texto = i.ToString() });
            }
        }
    }
    /// <summary>
    /// Generates speed options from 1 to 4 in steps of 0.1. Unlike the other lists, the entries set
    /// chaveDecimal.
    /// </summary>
    public class VelocidadeAplicacaoLaserItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public VelocidadeAplicacaoLaserItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>();
            // decimal arithmetic keeps each 0.1 step exact, so after 30 additions i equals exactly
            // 4.0 and the bound is met. The list therefore holds 31 entries: 1, 1.1, … 3.9, 4.0.
            // With double, accumulated rounding could push the last value past the bound and drop
            // it.
            for (decimal i = 1m; i <= 4; i += 0.1m)
            {
                // texto comes from decimal.ToString with the current culture, and every value
                // after the first keeps the one-decimal scale of 0.1m. The first caption is "1",
                // but the later whole numbers show as "2.0", "3.0" and "4.0", using the culture's
                // decimal separator (a comma under pt-BR).
                ListaItens.Add(new ItemCaixaCombinacao() { chaveDecimal = i, texto = i.ToString() });
            }
        }
    }
    /// <summary>
    /// Only two pulse options, keyed by chaveSbyte 1 and 2 with matching captions, written as a
    /// literal list unlike the generated frequency and speed lists.
    /// </summary>
    public class PulsoAplicacaoLaserItem
    {
        public List<ItemCaixaCombinacao> ListaItens { set; get; }
        //==============================================================================================================

        public PulsoAplicacaoLaserItem()
        {
            //==========================================================================================================
            ListaItens = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao(){ chaveSbyte=1, texto = "1" },
            new ItemCaixaCombinacao(){ chaveSbyte=2, texto = "2" },
            
            };
        }
    }
    
}
