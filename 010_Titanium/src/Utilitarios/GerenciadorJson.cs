/*
 * Cuts a value out of JSON text by plain string search, without parsing.
 */
namespace Titanium.Utilitarios
{
    public class GerenciadorJson
    {



        public static string ExtrairValor(string json, string chave, string delimitadorFinal)
        {
            int inicio = json.IndexOf(chave);
            if (inicio == -1) return "";

            inicio += chave.Length;
            int fim = json.IndexOf(delimitadorFinal, inicio);
            if (fim == -1) fim = json.Length;

            // For example, key "\"id\":" in {"id": 7} with delimiter "," gives "7", since the
            // closing brace is removed.
            return json.Substring(inicio, fim - inicio).Trim().Replace("}", "");
        }
    }
}
