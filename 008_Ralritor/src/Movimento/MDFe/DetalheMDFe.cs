using System.Windows;
using Titanium.Controles;
using System.Windows.Controls;
using System.Windows.Data;
using System;

namespace Ralritor.Movimento.MDFe
{
    /// <summary>
    /// Classe com a apresentação do título e toobar para
    /// o usuário e o usercontrol para a inserção dos dados
    /// na View.
    /// </summary>
    public class DetalheMDFe : UserControl
    {
        public GridDetalheMDFe detalhe;
        /// <summary>
        /// Static, so every new screen replaces the view shared with all other instances.
        /// </summary>
        public static BindingListCollectionView View;
        public DetalheBase detalheBase;

        /// <summary>
        /// Construtor que recebe o item que se quer editar já preenchido os dados.
        /// </summary>
        public DetalheMDFe(RalritorEntidades contexto, object ItemEdicao)
        {
            Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*";
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_mdfe);
            // Sets the current item before the base control receives the view.
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheMDFe(contexto);
            detalheBase = new DetalheBase();

            this.AddChild(detalheBase);
            this.detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = "Manifesto de Documento Fiscal Eletrônico (MDF-e)";
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
            {
                // New entries close the screen once saved.
                detalheBase.FechaAposInsercao = true;
                detalheBase.iniciaInsercao(null);
            }
            else
            {
                fiscal_mdfe itemAtual = ItemEdicao as fiscal_mdfe;

                // "n0" adds group separators with no decimals, in the current culture: 1234 shows
                // as "1,234" or "1.234".
                detalheBase.Titulo = "MDF-e nº " + String.Format("{0:n0}", itemAtual.ide_nMDF);

                detalheBase.iniciaVisualizacao(ItemEdicao);

                string situacao = (ItemEdicao as fiscal_mdfe).situ_mdfe;
                // Substring match: a status hides the edit button if it is any part of this text,
                // so a whole value such as "ENCERRADO" counts, and so does a fragment of one.
                if (!string.IsNullOrEmpty(situacao) && "CANCELADO_ENCERRADO_TRANSMITIDO_DENEGADO".Contains(situacao))
                    detalheBase.alterarButton.Visibility = Visibility.Collapsed;
            }
        }
    }
}
