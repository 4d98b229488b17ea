using Titanium.Controles;
using System;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Cash.Movimento.ContaCliente
{
    public class DetalheContaCliente : UserControl
    {
        private const string Titulo = "Conta Corrente de Cliente";

        private GridDetalheContaCliente detalhe;
        /// <summary>
        /// This view is public and static, so it holds the view of the last screen that was built.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheContaCliente(CashEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_conta_cliente);
            // The item is made current before the grid is built, because the grid reads
            // View.CurrentItem.
            View.MoveCurrentTo(ItemEdicao);

            // Cria o objeto grid que será usado nesta tela de dados.
            detalhe = new GridDetalheContaCliente(contexto, View);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            //Insere Título
            detalheBase.Titulo = Titulo;

            //Chama Ajuste de Origem de Dados
            detalheBase.inicializaBanco(contexto, View);

            // Se não passou nenhum item como parâmetro, inicia uma inclusão.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                // Viewing starts with Alterar hidden; it is shown again only for entries that pass
                // the edit rule below.
                detalheBase.iniciaVisualizacao(ItemEdicao);

                // Desabilita botão alterar p/ iniciar a visualização no botão cancelar
                detalheBase.alterarButton.Visibility = System.Windows.Visibility.Collapsed;
                detalheBase.cancelarButton.Focus();

                var contaCliente = ItemEdicao as cash_conta_cliente;
                // Editing is allowed only for manual entries with no destination that are neither
                // reversed nor a reversal.
                if (contaCliente.tipo_origem_movimento.Equals("M") &&
                     contaCliente.tipo_destino_movimento.Equals("N") &&
                    (contaCliente.codi_conta_estornado == 0 && contaCliente.codi_conta_estorno == 0))
                {
                    // Habilita Alteração
                    detalheBase.alterarButton.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }
    }
}
