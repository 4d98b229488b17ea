/*
 * Provides a fixed list of four visualization types, each a numeric code with a display name,
 * built anew on every call.
 */
using System.Collections.Generic;
using System.Linq;

namespace RalritorComplementos.ControleMensagem
{
    public class TipoVisualizacao
    {
        public int codi_tipo_visualizacao { get; set; }

        public string nome_tipo_visualizacao { get; set; }

        public static List<TipoVisualizacao> listaTipos()
        {
            return new List<TipoVisualizacao>
            {
                new TipoVisualizacao {codi_tipo_visualizacao = 1, nome_tipo_visualizacao = "Imagem Dinâmica"},
                new TipoVisualizacao {codi_tipo_visualizacao = 2, nome_tipo_visualizacao = "Imagem Estática"},
                new TipoVisualizacao {codi_tipo_visualizacao = 3, nome_tipo_visualizacao = "Arquivo"},
                new TipoVisualizacao {codi_tipo_visualizacao = 4, nome_tipo_visualizacao = "HTML"}
            };
        }

        public static TipoVisualizacao getTipo(int codigo)
        {
            // First throws InvalidOperationException when no entry matches, for example
            // getTipo(5).
            return listaTipos().First(a => a.codi_tipo_visualizacao == codigo);
        }
    }
}
