/*
 * Builds the detail screen for one turno de produção record. It positions the default view of the
 * context's turno set on the given record and hosts a field grid in a DetalheBase container. It
 * then starts insertion or viewing. Focus is set right after the mode starts and set again when
 * the control loads. Insertion focuses the first field, and viewing focuses the alterar button.
 */
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Cadastro.TurnosProducao
{
    public class DetalheTurnosProducao : UserControl
    {
        private const string Titulo = "Turnos de Produção";
        private GridDetalheTurnosProducao detalhe;
        /// <summary>
        /// Static, so each new instance of this screen replaces the view that every other instance
        /// reads through this field.
        /// </summary>
        public static System.Windows.Data.BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheTurnosProducao(DalvatecEntidades contexto, object ItemEdicao)
        {
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.dalvatec_turno_producao);
            View.MoveCurrentTo(ItemEdicao);

            //Grid de campos
            detalhe = new GridDetalheTurnosProducao(contexto);

            //Controle de grid, essa classe adiciona os botões e barra de navegação automaticamente
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            // Focus calls made before the control is loaded may not take effect, so focus is
            // applied again on Loaded. This handler chooses by whether DetalheBase is editing at
            // that moment.
            this.Loaded += (e, o) => { if (detalheBase.EstaEditando) detalhe.PrimeiroCampo.Focus(); else detalheBase.alterarButton.Focus(); };

            //Inicializa o detalheBase
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
                // The form is not loaded yet here; the Loaded handlers repeat this focus once it
                // is.
                detalhe.PrimeiroCampo.Focus();
            }
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                detalheBase.alterarButton.Focus();
            }

            // Runs after the handler above, because Loaded handlers run in subscription order.
            // When the two handlers disagree, this one, which chooses by ItemEdicao, sets the
            // final focus.
            this.Loaded += (e, o) => { if (ItemEdicao == null) detalhe.PrimeiroCampo.Focus(); else detalheBase.alterarButton.Focus(); };
        }
    }
}
