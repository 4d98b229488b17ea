/*
 * Opens the detail screen for one sawn-timber group, either for viewing an existing record or for
 * inserting a new one. It points the context's default collection view at the item, places the
 * field grid inside a DetalheBase, hands DetalheBase the context and view, and then sets where
 * focus lands when the screen loads.
 */
using System;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.GruposMadeiraSerrada
{
    /// <summary>
    /// Tela de detalhe dos Grupos de Madeira Serrada
    /// </summary>
    public class DetalheGruposMadeiraSerrada : UserControl
    {
        private const string Titulo = "Grupos de Madeira Serrada";
        GridDetalheGruposMadeiraSerrada detalhe;

        /// <summary>
        /// Static, so every instance shares one view, and each new screen's constructor overwrites
        /// it.
        /// </summary>
        public static BindingListCollectionView View;

        DetalheBase detalheBase;

        public DetalheGruposMadeiraSerrada(FrotaEntidades contexto, Object itemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_grupo_madeira_serrada);
            // When itemEdicao is null (insert mode), the view is left with no current item.
            View.MoveCurrentTo(itemEdicao);

            detalhe = new GridDetalheGruposMadeiraSerrada(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            //Adiconado o seguinte codigo aqui e necessario para que o evendo Loaded seja ativado primeiro que o Loaded do DetalheBase 
            this.Loaded += delegate(object sender, RoutedEventArgs e)
            {
                if (detalheBase.EstaEditando)

                    detalhe.PrimeiroCampo.Focus();

                else
                    detalheBase.alterarButton.Focus();
            };

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            // A null itemEdicao selects insert mode; any other value opens that record read-only.
            if (itemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
                detalhe.PrimeiroCampo.Focus();
            }
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);
                detalheBase.alterarButton.Focus();
            }

            // This second handler is added after the first, so on Loaded it runs after it and
            // picks focus from itemEdicao rather than from EstaEditando.
            this.Loaded += delegate(object sender, RoutedEventArgs e)
            {
                if (itemEdicao == null)
                    detalhe.PrimeiroCampo.Focus();
                else
                    detalheBase.alterarButton.Focus();
            };

        }
    }
}
