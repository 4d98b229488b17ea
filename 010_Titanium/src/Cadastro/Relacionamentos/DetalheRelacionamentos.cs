/*
 * Builds the detail screen for one relationship record and starts it in view or insertion mode. A
 * default view over geral_relacionamento, narrowed to the edited record's code (or to code 0 when
 * there is none), goes into the static View and is passed with the context to a DetalheBase
 * hosting a GridDetalheRelacionamentos. The title comes from the static filter last set by
 * ListaRelacionamentos.
 */
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium.Controles;

namespace Titanium.Cadastro.Relacionamentos
{
    public class DetalheRelacionamentos : UserControl
    {
        private string Titulo = "Relacionamento";
        public GridDetalheRelacionamentos detalhe;
        /// <summary>
        /// Static, so each new detail screen replaces the view left by the previous one.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheRelacionamentos(TitaniumEntidades contexto, object itemEdicao)
        {
            if (itemEdicao != null)
            {
                short codigoItemEdicao = ((geral_relacionamento)itemEdicao).codi_relacionamento;
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.geral_relacionamento.Where(p => p.codi_relacionamento == codigoItemEdicao));
                // Makes the edited record current, so the view starts positioned on it.
                View.MoveCurrentTo(itemEdicao);
            }
            else
            {
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.geral_relacionamento.Where(p => p.codi_relacionamento == 0));
            }
            detalhe = new GridDetalheRelacionamentos(contexto);
            // Filters other than 'C' or 'F', such as 'T', keep the default title.
            switch (ListaRelacionamentos.FiltroRelacionamentoTipo)
            {
                case 'C':
                    Titulo = "Cadastro de Cliente";
                    break;
                case 'F':
                    Titulo = "Cadastro de Fornecedor";
                    break;
            }
            
            detalheBase = new DetalheBase();
            AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (itemEdicao == null)
            {
                detalheBase.iniciaInsercao();
            }
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);
                var item = (geral_relacionamento)itemEdicao;
                // The available limit is colored by its sign: 0 is blue, 250.00 is green and
                // -80.00 is red.
                if (item.limi_disponivel == 0)
                    detalhe.limiteDisponivelTextBox.Foreground = Brushes.Blue;
                else if (item.limi_disponivel > 0)
                    detalhe.limiteDisponivelTextBox.Foreground = Brushes.Green;
                else if (item.limi_disponivel < 0)
                    detalhe.limiteDisponivelTextBox.Foreground = Brushes.Red;

                // Records with a reduced code below 11 (1 to 10, for example) cannot be altered
                // unless the login is "TPS". In that case the alter button is hidden and focus
                // moves to cancel.
                if (item.nume_codigo_reduzido < 11 && Login.UsuarioRegistrado.logi_usuario != "TPS")
                {
                    detalheBase.alterarButton.Visibility = System.Windows.Visibility.Collapsed;
                    detalheBase.cancelarButton.Focus();
                }

            }
        }
    }
}
