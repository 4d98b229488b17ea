/*
 * Builds the detail screen for a user: a GridDetalheUsuarios is placed inside a DetalheBase frame,
 * which is bound to a view of users filtered by code and then opened either for insertion or for
 * viewing.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Ambiente.Usuarios
{
    public class DetalheUsuarios : UserControl
    {
        private const string Titulo = "Usuário";
        public GridDetalheUsuarios detalhe;
        /// <summary>
        /// Static, so each new DetalheUsuarios replaces the view that every reader of this field
        /// sees.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;
        
        public DetalheUsuarios(TitaniumEntidades contexto, object ItemEdicao)
        {
            detalhe = new GridDetalheUsuarios(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            
            //Buscando o código para filtrar na lista
            sistema_usuario usu = ItemEdicao as sistema_usuario;
            // Anything that is not a sistema_usuario, including null, yields code 0, and the view
            // query filters on that code.
            int cod_usuario = usu?.codi_usuario ?? 0;
            
            //Criando o DataSource
            View = CollectionViewSource.GetDefaultView(contexto.sistema_usuario.Where(p => p.codi_usuario == cod_usuario)) as BindingListCollectionView;
            detalheBase.inicializaBanco(contexto, View);
            if (usu == null)
            {
                //Definindo para inserção
                detalheBase.iniciaInsercao();
            }
            else
            {
                //Inicia visualização
                detalheBase.iniciaVisualizacao(ItemEdicao);
                // When EstaPreenchido reports data_desligamento as filled, the edit button is
                // hidden, leaving the record view-only.
                if (usu.data_desligamento.EstaPreenchido())
                    detalheBase.alterarButton.Visibility = Visibility.Hidden;
            }
        }
    }
}
