/*
 * Builds the detail screen for a fiscal_st_pis_cofins record by placing a GridDetalhePisCofins
 * inside a DetalheBase host. The constructor moves the collection's default view to the record,
 * hands the context and view to DetalheBase, then starts insert mode for a null item or view mode
 * otherwise. Focus goes to the first field when inserting or editing, and to the edit button when
 * only viewing.
 */
using System;
using System.Windows.Controls;
using System.Data.Objects;
using System.Windows.Data;
using Titanium;
using System.Windows;
using Titanium.Controles;

namespace Ralritor.Cadastro.TabelasFiscais.PisCofins
{
    public class DetalhePisCofins : UserControl
    {
        private const string Titulo = "ICMS NF";

        private GridDetalhePisCofins detalhe;
        /// <summary>
        /// Static and shared by every instance, so each new detail screen replaces the view held by
        /// the previous one.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalhePisCofins(RalritorEntidades contexto, Object ItemEdicao)
        {
            // WPF keeps one default view per source collection, so moving its current item selects
            // the record that DetalheBase and the grid show.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_st_pis_cofins);
            View.MoveCurrentTo(ItemEdicao);
            
            detalhe = new GridDetalhePisCofins(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            // Focus calls made in the constructor run before the control is loaded, so this
            // handler chooses the target again from EstaEditando once it is.
            this.Loaded += (o, args) =>
            {
                if (detalheBase.EstaEditando) 
                    detalhe.PrimeiroCampo.Focus(); 
                else 
                    detalheBase.alterarButton.Focus();
            };

            detalheBase.Titulo = Titulo;

            detalheBase.inicializaBanco(contexto, View);

            // A null item means a new record: insertion starts with no previous item to copy from.
            if (ItemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
                detalhe.PrimeiroCampo.Focus();
            }
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
                detalheBase.alterarButton.Focus();
            }
        }
    }
}
