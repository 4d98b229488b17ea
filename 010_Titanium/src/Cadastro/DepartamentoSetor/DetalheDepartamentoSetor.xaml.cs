/*
 * Builds the department/sector detail screen. It takes the default collection view over the
 * context's department set and places a GridDetalheDepartamentoSetor inside a DetalheBase frame.
 * It then starts insertion when no item is given, or viewing of the given item.
 */
using System.Data.Objects;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Cadastro.DepartamentoSetor.Relatorios;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.DepartamentoSetor
{
    public class DetalheDepartamentoSetor : UserControl
    {
        private const string Titulo = "Departamento/Setor";

        private GridDetalheDepartamentoSetor detalhe;
        /// <summary>
        /// Static, so every construction overwrites the view that other instances see.
        /// </summary>
        public static BindingListCollectionView View;

        private DetalheBase detalheBase;

        public DetalheDepartamentoSetor(TitaniumEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(contexto.geral_departamento_setor);
            detalhe = new GridDetalheDepartamentoSetor(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                // Positions the view on the record before viewing starts, so code that reads the
                // view's current item works on that record.
                View.MoveCurrentTo(ItemEdicao);
                detalheBase.iniciaVisualizacao(ItemEdicao);
            }
        }       
    }
}
