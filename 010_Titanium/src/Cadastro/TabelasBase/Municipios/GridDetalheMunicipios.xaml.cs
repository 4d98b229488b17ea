/*
 * Implements IDetalheGrid with no behaviour of its own. Each bool hook returns true, the void
 * hooks do nothing, and every data member starts out null.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Collections.Generic;
using Titanium.Controles;


namespace Titanium.Cadastro.TabelasBase.Municipios
{
    public partial class GridDetalheMunicipios : System.Windows.Controls.UserControl, IDetalheGrid
    {
        public GridDetalheMunicipios()
        {
        }

        #region Propriedades
        /// <summary>
        /// Nothing in this class sets it, so it stays null.
        /// </summary>
        public System.Enum PermissaoTela { get; private set; }

        /// <summary>
        /// Never initialised here, so it is null until a caller assigns a list.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        public System.Windows.UIElement PrimeiroCampo
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Like ContainerCampos below, it has a private setter that this class never calls, so it
        /// is always null.
        /// </summary>
        public BindingListCollectionView ViewAtual { get; private set; }

        public Panel ContainerCampos { get; private set; }
        #endregion

        #region Eventos
        public void InicializaNovo(object itemPrevio)
        {
        }

        /// <summary>
        /// This hook and the three that follow return true whatever the input.
        /// </summary>
        public bool AntesDeGravar()
        {
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
            
        }
        #endregion
    }
}
