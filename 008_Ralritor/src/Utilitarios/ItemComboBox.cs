/*
 * Builds fixed lists of key-and-text entries, one list per class, each filled in its constructor
 * and exposed through a settable ListaItens property. The classes share no state, and each new
 * instance creates its own list, so changing one instance's list leaves other instances untouched.
 * Each entry carries either a signed-byte key (chaveSbyte) or a string key (chaveCaractere), never
 * both, plus its text. List order is the order written here, not key order.
 */
using Ralritor;
using System.Collections.Generic;

namespace Ralritor.Utilitarios
{
    /// <summary>
    /// Holds seven entries with byte keys. Keys 9 and 8 come first, ahead of 0 through 4, so the
    /// position of an entry in the list does not match its key.
    /// </summary>
    public class SituacaoManifestacaoNfeItem
    {
        /// <summary>
        /// Backing field for ListaItens. It stays null until the constructor assigns the list
        /// through the property.
        /// </summary>
        private List<Titanium.Controles.ItemCaixaCombinacao> list;
        /// <summary>
        /// The setter accepts any list, including null, and replaces the one built by the
        /// constructor.
        /// </summary>
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get => list; set => list = value; }

        public SituacaoManifestacaoNfeItem()
        {
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>
            {
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 9, texto = "TODOS" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 8, texto = "Sem Manif. ou Ciência" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 0, texto = "Sem Manifestação" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 1, texto = "Ciência da Operação" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 2, texto = "Confirmação da Operação" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 3, texto = "Desconhecimento da Operação" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 4, texto = "Operação não Realizada" }
            };
        }
    }

    /// <summary>
    /// Uses single-letter string keys (D, R, V) in chaveCaractere instead of byte keys, so code
    /// reading these entries must use that key field.
    /// </summary>
    public class StatusImovelItem
    {
        private List<Titanium.Controles.ItemCaixaCombinacao> list;
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get => list; set => list = value; }

        public StatusImovelItem()
        {
            // Exactly three entries, in the order D, R, V.
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>
            {
                new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "D", texto = "DISPONÍVEL" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "R", texto = "RESERVADO" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveCaractere = "V", texto = "VENDIDO" }
            };
        }
    }

    /// <summary>
    /// Byte keys climb from 1 up to 10 in list order, but they are not one per entry: "1.3" and
    /// "1.4" both carry 2, and every entry from "EV-Elét" to the end carries 10. A key alone
    /// therefore cannot single out one of those entries; only the text tells them apart.
    /// </summary>
    public class TipoMotorVeiculoItem
    {
        private List<Titanium.Controles.ItemCaixaCombinacao> list;
        public List<Titanium.Controles.ItemCaixaCombinacao> ListaItens { get => list; set => list = value; }

        public TipoMotorVeiculoItem()
        {
            // The list is rebuilt for each new instance, so all 27 entries are allocated again
            // every time.
            ListaItens = new List<Titanium.Controles.ItemCaixaCombinacao>
            {
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 1, texto = "1.0" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 2, texto = "1.3" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 2, texto = "1.4" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 3, texto = "1.5" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 4, texto = "1.6" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 5, texto = "1.8 8V" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 6, texto = "1.8 16V" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 7, texto = "2.0 8V" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 8, texto = "2.0 16V" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 9, texto = "3.0 WD" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "EV-Elét" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "0.5" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "50 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "100 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "125 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "150 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "200 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "250 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "400 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "450 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "450 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "500 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "600 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "650 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "750 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "1100 cil" },
                new Titanium.Controles.ItemCaixaCombinacao { chaveSbyte = 10, texto = "1200 cil" }
            };
        }
    }
}
