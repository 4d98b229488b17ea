/*
 * Each class here builds, in its constructor, a fresh ListaItens list of fixed ItemCaixaCombinacao
 * entries. Each entry pairs a key with display text in texto; the key is either the string
 * chaveCaractere or the number chaveNumerica, and one class uses one kind throughout. A caller
 * creates an instance and reads ListaItens, so nothing is shared between instances.
 * ModeloEtiquetaItem is the exception: its entries depend on Login.PontoDeAcesso as it stands when
 * the constructor runs, and later changes to those settings are not reflected. ChaveCompostaRateio
 * is not a list but a pair of codes.
 */
using System.Collections.Generic;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Holds 28 entries. For every entry but the last, the key equals the text.
    /// </summary>
    public class UfItem
    {

        /// <summary>
        /// Every class here exposes its list with a public setter, so callers can replace or edit
        /// it. Each constructor allocates a new list, so editing one instance's list never touches
        /// another's.
        /// </summary>
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        
        public UfItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // The 27 two-letter entries go in alphabetical key order. "EX" is appended after them,
            // out of that order, and it is the only entry whose text ("EXTERIOR") differs from its
            // key.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "AC", texto = "AC" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "AL", texto = "AL" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "AM", texto = "AM" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "AP", texto = "AP" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "BA", texto = "BA" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "CE", texto = "CE" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "DF", texto = "DF" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "ES", texto = "ES" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "GO", texto = "GO" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "MA", texto = "MA" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "MG", texto = "MG" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "MS", texto = "MS" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "MT", texto = "MT" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "PA", texto = "PA" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "PB", texto = "PB" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "PE", texto = "PE" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "PI", texto = "PI" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "PR", texto = "PR" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "RJ", texto = "RJ" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "RN", texto = "RN" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "RO", texto = "RO" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "RR", texto = "RR" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "RS", texto = "RS" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "SC", texto = "SC" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "SE", texto = "SE" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "SP", texto = "SP" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "TO", texto = "TO" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "EX", texto = "EXTERIOR" });
        }

    }

    /// <summary>
    /// Two entries keyed by the single letters F and J. Only the texts carry the accented words, so
    /// the stored key stays plain ASCII.
    /// </summary>
    public class TipoFisicaJuridicaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public TipoFisicaJuridicaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "F", texto = "FÍSICA" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "J", texto = "JURÍDICA" });
        }
    }

    /// <summary>
    /// Two entries keyed C and N, with texts "Código" and "Nome".
    /// </summary>
    public class PadraoPesquisaRelacionamentoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public PadraoPesquisaRelacionamentoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "C", texto = "Código" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "N", texto = "Nome" });
        }
    }

    public class ModeloImpressoraItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public ModeloImpressoraItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // The keys run out of numeric order (0, 1, 2, 4, 5, 9, 6, 8, 7), and no entry uses 3.
            // Code must match a stored value by chaveNumerica, never by position. For example,
            // list index 3 holds key 4, "INSTALADA NO WINDOWS".
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "NENHUMA" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "BEMATECH MP-4200 TH" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "ELGIN i9" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 4, texto = "INSTALADA NO WINDOWS" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 5, texto = "BEMATECH MP-4200 ADV" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 9, texto = "BEMATECH MP-4200 HS" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 6, texto = "EPSON TM-T20X" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 8, texto = "BEMATECH MP-2500 TH" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 7, texto = "SOMENTE TEXTO" });
        }
    }

    /// <summary>
    /// Keys 0 to 3 are in ascending order and match list positions. Numeric keys here cannot be
    /// compared with PortaComunicacaoItem, whose keys are strings.
    /// </summary>
    public class PortaImpressoraItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public PortaImpressoraItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "NENHUMA" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "USB" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "LPT1" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 3, texto = "REDE" });
        }
    }

    public class ModeloBalancaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public ModeloBalancaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // The key is the same string as the text, including the embedded space in "TOLEDO
            // 8217", so a stored value must match the full text exactly.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "NENHUMA", texto = "NENHUMA" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "TOLEDO 8217", texto = "TOLEDO 8217" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "RODOWT3000I", texto = "RODOWT3000I" });
        }
    }

    /// <summary>
    /// Holds 14 string-keyed entries, with keys equal to texts. The display order puts REDE before
    /// LPT1 and LPT2, unlike PortaImpressoraItem's numeric ordering.
    /// </summary>
    public class PortaComunicacaoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public PortaComunicacaoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "NENHUMA", texto = "NENHUMA" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "USB", texto = "USB" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "REDE", texto = "REDE" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "LPT1", texto = "LPT1" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "LPT2", texto = "LPT2" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "COM1", texto = "COM1" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "COM2", texto = "COM2" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "COM3", texto = "COM3" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "COM4", texto = "COM4" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "COM5", texto = "COM5" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "COM6", texto = "COM6" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "COM7", texto = "COM7" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "COM8", texto = "COM8" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "COM9", texto = "COM9" });
        }
    }

    /// <summary>
    /// Unlike the other classes, the entries depend on four settings on Login.PontoDeAcesso. The
    /// order is gondola (key 1), then the code-bar layout (key 0), then jewellery (key 2), then
    /// packaging (key 3). A placeholder is added only when none of these apply. Only values above
    /// zero count as enabled, so zero and negative values both leave an entry out.
    /// </summary>
    public class ModeloEtiquetaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public ModeloEtiquetaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Only whether layo_etiqueta_gondola is positive matters here; its actual value does
            // not reach the list.
            if (Login.PontoDeAcesso.layo_etiqueta_gondola > 0)
                ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "Identificação em Gôndola (IDG)" });

            // Unlike the other three settings, this value's magnitude matters: it selects which
            // layout text is shown. The switch cases 1 to 13 describe the same layouts as
            // LayoutEtiquetaBarrasItem's keys 1 to 13, so a layout added there needs a matching
            // case here.
            short seletor = Login.PontoDeAcesso.layo_etiqueta_cod_barras;
            // Starts empty so that a positive selector with no matching case still produces an
            // entry, with empty text.
            string textoSeletor = "";
            if (seletor > 0)
            {
                // Trace with seletor = 5: textoSeletor becomes "2 Col x 40 mm x 70mm
                // CONFECÇÕES(40x70)". If jewellery is the only other enabled setting and gondola
                // is not, the final list is key 0 with that text, then key 2.
                switch (seletor)
                {
                    case 1:
                        textoSeletor = "3 Col x 33 mm x 21mm Padrão (3x33)";
                        break;
                    case 2:
                        textoSeletor = "3 Col x 33 mm x 21mm CM.Mod.O1(3x33)";
                        break;
                    case 3:
                        textoSeletor = "3 Col x 33 mm x 21mm CM.Mod.O2(3x33)";
                        break;
                    case 4:
                        textoSeletor = "3 Col x 33 mm x 21mm SEM BARRAS(3x33)";
                        break;
                    case 5:
                        textoSeletor = "2 Col x 40 mm x 70mm CONFECÇÕES(40x70)";
                        break;
                    case 6:
                        textoSeletor = "5 Col x 26 mm x 15mm ATM.LX300(5x26)";
                        break;
                    case 7:
                        textoSeletor = "3 Col x 33 mm x 21mm YAN (3x33)";
                        break;
                    case 8:
                        textoSeletor = "3 Col x 33 mm x 21mm ATM.Stripe(3x33)";
                        break;
                    case 9:
                        textoSeletor = "3 Col x 70 mm x 30mm PAPEL A4(70x30)";
                        break;
                    case 10:
                        textoSeletor = "6 Col x 31 mm x 17mm PIMACO Mod.348 A4";
                        break;
                    case 11:
                        textoSeletor = "3 Col x 33 mm x 21mm ATM.21mm(3x33)";
                        break;
                    case 12:
                        textoSeletor = "3 Col x 33 mm x 15mm LIS.15mm(3x33)";
                        break;
                    case 13:
                        textoSeletor = "3 Col x 33 mm x 21mm SEM CÓDIGO(3x33)";
                        break;
                }

                // The entry's key is always 0, not the selector value. The key identifies the
                // code-bar kind, and the specific layout appears only in the text.
                ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = textoSeletor });
            }

            // As with gondola, only the sign of layo_etiqueta_joias decides whether the fixed
            // key-2 entry appears.
            if (Login.PontoDeAcesso.layo_etiqueta_joias > 0)
                ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "1 Col X 50mm X ~10mm p/ Jóias (1x50)" });


            // Adds the fixed key-3 entry when layo_etiqueta_embalagem is positive.
            if (Login.PontoDeAcesso.layo_etiqueta_embalagem > 0)
                ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 3, texto = "1 Col x 80 mm x ~35mm (1x80)" });

            // Runs only when all four settings are zero or negative. The list therefore never
            // comes back empty, and key 0 is never used twice, because the code-bar entry and this
            // placeholder cannot both be present.
            if (ListaItens.Count == 0)
                ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "Ponto de Acesso NÃO CONFIGURADO" });
        }
    }

    /// <summary>
    /// Keys 0 to 13 are contiguous and in ascending order, so each key equals its list index. Key
    /// 0, "Nenhuma", means no code-bar layout, matching the check in ModeloEtiquetaItem that only
    /// values above zero add that entry.
    /// </summary>
    public class LayoutEtiquetaBarrasItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        
        public LayoutEtiquetaBarrasItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "Nenhuma" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "3x33x~21 Padrão" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "3x33x~21 CM.Mod.O1" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 3, texto = "3x33x~21 CM.Mod.O2" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 4, texto = "3x33x~21 SEM BARRAS" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 5, texto = "2x40x~70 CONFECÇÕES" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 6, texto = "5x26x~15 ATM.Lx300" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 7, texto = "3x33x~21 YAN" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 8, texto = "3x33x~21 ATM.Z-Stripe" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 9, texto = "3x70x~30 PAPEL A4" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 10, texto = "6x31x17 PIMACO 348 A4" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 11, texto = "3x33x~21 ATM.21mm" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 12, texto = "3x33x~15 LIS.15mm" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 13, texto = "3x33x~21 SEM CÓDIGO" });
        }
    }

    /// <summary>
    /// Two entries: key 0, "Nenhuma", and key 1, the single layout. The key equals the index.
    /// </summary>
    public class LayoutEtiquetaJoiasItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public LayoutEtiquetaJoiasItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "Nenhuma" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "1x50x~10 Padrão" });
        }
    }

    /// <summary>
    /// Same shape as the jewellery list. Key 0 means no layout, and a positive value is what
    /// ModeloEtiquetaItem tests to offer the gondola entry.
    /// </summary>
    public class LayoutEtiquetaGondolaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public LayoutEtiquetaGondolaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "Nenhuma" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "1x90x~28 Padrão" });
        }
    }

    /// <summary>
    /// Same shape again. A positive stored value is what makes ModeloEtiquetaItem offer the key-3
    /// packaging entry.
    /// </summary>
    public class LayoutEtiquetaEmbalagemItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public LayoutEtiquetaEmbalagemItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "Nenhuma" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "1x80x~35 Padrão" });
        }
    }

    /// <summary>
    /// Built with a collection initializer rather than Add calls; the result is the same. Keys 0, 1
    /// and 2 match their positions.
    /// </summary>
    public class LayoutReciboItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public LayoutReciboItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>
            {
                new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "Papel A4" },
                new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "Bobina 80mm Impressão Direta" },
                new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "Bobina 80mm Crystal/Windows" }
            };
        }
    }

    /// <summary>
    /// Two entries, keys 0 and 1, matching their positions.
    /// </summary>
    public class LayoutTicketItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public LayoutTicketItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>
            {
                new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "Papel A4" },
                new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "Bobina 80mm" }
            };
        }
    }

    /// <summary>
    /// Key 0, "Nenhum", and key 1, the single provider. The key equals the index.
    /// </summary>
    public class ProvedorTefItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public ProvedorTefItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>
            {
                new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "Nenhum" },
                new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "TEF Elgin" }
            };
        }
    }

    /// <summary>
    /// The keys are 0 and 2, with no 1. The second entry sits at index 1 but carries key 2, so
    /// selection and lookup must use chaveNumerica, not position.
    /// </summary>
    public class LayoutDanfceItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public LayoutDanfceItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>
            {
                new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "Papel A4" },
                new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "Bobina 80mm" }
            };
        }
    }

    /// <summary>
    /// Seventeen numeric entries whose keys are not positional: 13 is listed before 12, and the
    /// sequence jumps from 16 to 18. Lookups must go by chaveNumerica. Index 0 holds key 1, so
    /// index and key differ from the very first entry.
    /// </summary>
    public class SoftwareValrazoItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public SoftwareValrazoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>
            {
                new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "Ralritor Titanium" },
                new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "Ralritor PDV Titanium        " },
                new ItemCaixaCombinacao() { chaveNumerica = 3, texto = "Dalvatec Titanium" },
                new ItemCaixaCombinacao() { chaveNumerica = 4, texto = "G-Doc Titanium" },
                new ItemCaixaCombinacao() { chaveNumerica = 5, texto = "Cash Titanium" },
                new ItemCaixaCombinacao() { chaveNumerica = 6, texto = "Gourmet Titanium" },
                new ItemCaixaCombinacao() { chaveNumerica = 7, texto = "Farm-S Titanium" },
                new ItemCaixaCombinacao() { chaveNumerica = 8, texto = "Personal Titanium" },
                new ItemCaixaCombinacao() { chaveNumerica = 9, texto = "MultiTaxi Titanium" },
                new ItemCaixaCombinacao() { chaveNumerica = 10, texto = "Frota Titanium" },
                new ItemCaixaCombinacao() { chaveNumerica = 11, texto = "TEF" },
                new ItemCaixaCombinacao() { chaveNumerica = 13, texto = "Dalvatec DOS" },
                new ItemCaixaCombinacao() { chaveNumerica = 12, texto = "Cash DOS" },
                new ItemCaixaCombinacao() { chaveNumerica = 14, texto = "Personal DOS" },
                new ItemCaixaCombinacao() { chaveNumerica = 15, texto = "e-Park Titanium" },
                new ItemCaixaCombinacao() { chaveNumerica = 16, texto = "ContaCerta Titanium" },
                new ItemCaixaCombinacao() { chaveNumerica = 18, texto = "GpsFacil" }
            };
        }
    }

    /// <summary>
    /// Five single-letter keys (M, A, F, S, D), in that display order rather than alphabetical
    /// order. "F" here means a different thing from "F" in TipoFisicaJuridicaItem, so keys are
    /// meaningful only within their own list.
    /// </summary>
    public class TipoLicencaSoftwareItem
    { 
        public List<ItemCaixaCombinacao> ListaItens { get; set; } 

        public TipoLicencaSoftwareItem() 
        { 
            ListaItens = new List<ItemCaixaCombinacao> 
            { 
                new ItemCaixaCombinacao() { chaveCaractere = "M", texto = "Mensal" }, 
                new ItemCaixaCombinacao() { chaveCaractere = "A", texto = "Anual" }, 
                new ItemCaixaCombinacao() { chaveCaractere = "F", texto = "Flutuante30" },
                new ItemCaixaCombinacao() { chaveCaractere = "S", texto = "Semestral" },
                new ItemCaixaCombinacao() { chaveCaractere = "D", texto = "Definitiva" }
            }; 
        } 
    } 
 
    /// <summary>
    /// Reuses the keys M and A with the same texts as TipoLicencaSoftwareItem, as a two-entry
    /// subset of it.
    /// </summary>
    public class TipoRecorrenciaItem
    { 
        public List<ItemCaixaCombinacao> ListaItens { get; set; } 

        public TipoRecorrenciaItem() 
        { 
            ListaItens = new List<ItemCaixaCombinacao> 
            { 
                new ItemCaixaCombinacao() { chaveCaractere = "M", texto = "Mensal" },
                new ItemCaixaCombinacao() { chaveCaractere = "A", texto = "Anual" }
            }; 
        } 
    }

    /// <summary>
    /// Seven single-letter keys, shown in the order D, G, Z, A, F, P, C. The letters do not follow
    /// the texts' initials in every case (Z is "COMPRA AUTORIZADA", A is "AGUARDANDO ENTREGA"), so
    /// code must compare keys and never infer a key from the text.
    /// </summary>
    public class StatusPedidoCompraItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public StatusPedidoCompraItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>
            {
                new ItemCaixaCombinacao() { chaveCaractere = "D", texto = "Em DIGITAÇÃO" },
                new ItemCaixaCombinacao() { chaveCaractere = "G", texto = "AGUARDANDO AUTORIZAÇÃO" },
                new ItemCaixaCombinacao() { chaveCaractere = "Z", texto = "COMPRA AUTORIZADA" },
                new ItemCaixaCombinacao() { chaveCaractere = "A", texto = "AGUARDANDO ENTREGA" },
                new ItemCaixaCombinacao() { chaveCaractere = "F", texto = "FINALIZADO" },
                new ItemCaixaCombinacao() { chaveCaractere = "P", texto = "ENTREGA PARCIAL" },
                new ItemCaixaCombinacao() { chaveCaractere = "C", texto = "CANCELADO" }
            };
        }
    }

    /// <summary>
    /// A mutable pair of public short fields. As a class with no Equals or GetHashCode overrides,
    /// two instances holding the same codes are unequal by default, so a dictionary or set keyed on
    /// it matches by reference, not by the two codes.
    /// </summary>
    public class ChaveCompostaRateio
    {
        public short CodigoContaOperacional;
        public short CodigoCentroDeCustos;
    }
}
