/*
 * Opens a CNAE record inside a DetalheBase frame, with a GridDetalheCnae holding the fields. The
 * constructor makes the given record current in the shared default view, connects DetalheBase to
 * the context and that view, and then starts either insertion (null item) or read-only viewing.
 * Focus is set once in the constructor and again when the control loads, and the target depends on
 * whether DetalheBase is editing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Titanium.Controles;

namespace Titanium.Cadastro.TabelasBase.Cnae
{
    public class DetalheCnae : System.Windows.Controls.UserControl
    {

        #region Atributos
        private const string Titulo = "CNAE";
        GridDetalheCnae detalhe;
        #endregion
        #region Propriedades
        /// <summary>
        /// Static, so every DetalheCnae shares it and each new instance replaces the view left by
        /// the one before.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        #endregion
        #region Construtores
        private Titanium.Controles.DetalheBase detalheBase;
        public DetalheCnae(TitaniumEntidades contexto, object ItemEdicao)
        {
            #region Preparação do Contexto
            // The cast throws InvalidCastException if the default view of fiscal_cnae is not a
            // BindingListCollectionView. GridDetalheCnae also asks for the default view of
            // contexto.fiscal_cnae.
            View = (System.Windows.Data.BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_cnae);
            View.MoveCurrentTo(ItemEdicao);
            #endregion
            detalhe = new GridDetalheCnae(contexto);
            detalheBase = new DetalheBase();
            
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            // Runs when the control is loaded and sends focus to the first field while editing, or
            // to the alter button otherwise.
            this.Loaded += (o, args) =>
            {
                if (detalheBase.EstaEditando) detalhe.PrimeiroCampo.Focus(); else detalheBase.alterarButton.Focus();
            };
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto,View);
            
            #region Preparação dos Controles
            if (ItemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
                detalhe.PrimeiroCampo.Focus();
            }
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                // The alter button is hidden, so an existing CNAE opened here can be viewed but
                // not switched into editing from this screen.
                detalheBase.alterarButton.Visibility = System.Windows.Visibility.Hidden;
                detalheBase.cancelarButton.Focus();
            }
            #endregion
        }
        #endregion
        #region Eventos
        #region Eventos de Desenho
        #endregion
        #region Eventos de Mecânica Geral
        #endregion
        #region Eventos de Mecânica de Escrita e Validação
        #endregion
        #endregion

    }
}
