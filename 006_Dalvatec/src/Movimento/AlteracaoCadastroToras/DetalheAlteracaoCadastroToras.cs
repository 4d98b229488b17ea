/*
 * Hosts GridDetalheAlteracaoCadastroToras inside a DetalheBase frame over the default view of
 * dalvatec_alteracao_tora. The static View is assigned and positioned before the grid is built,
 * because the grid's constructor reads it. A null item opens insertion; otherwise the record is
 * only viewed.
 */
using System.Windows.Controls;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Windows;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows.Data;
using Titanium;

namespace Dalvatec.Movimento.AlteracaoCadastroToras
{
    public class DetalheAlteracaoCadastroToras : UserControl
    {
        const string Titulo = "Alteração do Cadastro de Tora";
        private GridDetalheAlteracaoCadastroToras detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheAlteracaoCadastroToras(DalvatecEntidades contexto, object ItemEdicao)
        {
            // Static and shared with the grid; opening another instance replaces it for both.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.dalvatec_alteracao_tora);
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheAlteracaoCadastroToras(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                // Existing change records are view-only here, since the alter button is hidden.
                detalheBase.alterarButton.Visibility = Visibility.Collapsed;
            }
        }        
    }
}
