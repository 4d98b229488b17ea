/*
 * A list entry for ComboBox with several typed key slots, a display texto and an optional figura
 * image. ComboBox auto-completes on texto, and on focus loss it copies texto into its edit text
 * when figura is null.
 */
using System;
using System.Windows.Media;

namespace Titanium.Controles
{
    public class ItemCaixaCombinacao
    {
        public string chaveCaractere { get; set; }

        public sbyte chaveSbyte { get; set; }

        /// <summary>
        ///     Alterei o tipo da chave nos itens para short, pois nenhuma chave acessa Id's acima.
        /// </summary>
        public short chaveNumerica { get; set; }

        public int chaveInteira { get; set; }

        public decimal chaveDecimal { get; set; }

        public DateTime chaveData { get; set; }

        public string texto { get; set; }

        public ImageSource figura { get; set; }

        public object chaveObjeto { get; set; }
        public ItemCaixaCombinacao()
        {
        }
        public ItemCaixaCombinacao(string chaveCaractere, short chaveNumerica, string texto)
        {
            this.chaveCaractere = chaveCaractere;
            this.chaveNumerica = chaveNumerica;
            // A null texto is stored as an empty string.
            this.texto = texto ?? "";
        }
    }
}
