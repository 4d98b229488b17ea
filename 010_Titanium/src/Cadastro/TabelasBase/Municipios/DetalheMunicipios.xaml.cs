/*
 * Declares an empty municipality detail control: its constructor does nothing, so it has no
 * content and loads no data.
 */
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;


namespace Titanium.Cadastro.TabelasBase.Municipios
{
    public class DetalheMunicipios : System.Windows.Controls.UserControl
    {
        #region Atributos

        #endregion
        #region Propriedades

        #endregion
        #region Construtores
        public DetalheMunicipios()
        {

        }
        #endregion

    }
}
