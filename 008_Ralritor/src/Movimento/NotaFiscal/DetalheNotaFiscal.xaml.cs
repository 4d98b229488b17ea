/*
 * Builds the detail editor for one nota fiscal. It points a shared view at the matching fiscal_nfe
 * row and places a GridDetalheNotaFiscal inside a DetalheBase. The title comes from the static
 * note type and model in ListaNotasFiscais, and DetalheBase then opens in insert or view mode. The
 * view must exist before inicializaBanco runs, and inicializaBanco must run before iniciaInsercao
 * or iniciaVisualizacao.
 */
#region
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Ralritor.Cadastro.Produto;
using Titanium.Controles;

#endregion

namespace Ralritor.Movimento.NotaFiscal
{
    public sealed class DetalheNotaFiscal : UserControl
    {
        public GridDetalheNotaFiscal detalhe;
        /// <summary>
        /// Static, so each new instance replaces the view held by every other reader of
        /// DetalheNotaFiscal.View.
        /// </summary>
        public static BindingListCollectionView View;
        public DetalheBase detalheBase;
        public DetalheNotaFiscal(RalritorEntidades contexto, object itemEdicao)
        {          

            ListaProduto.TipoProdutoMercadoria = "*";

            if (itemEdicao != null)
            {
                int codigo = ((fiscal_nfe)itemEdicao).codi_nfe;

                // Filtering by codi_nfe limits the view to the edited note, and MoveCurrentTo then
                // makes it the current item.
                View =
                    (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_nfe.Where(x => x.codi_nfe == codigo));

                View.MoveCurrentTo(itemEdicao);
            }
            else
            {
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_nfe.Where(x => x.codi_nfe == 0));
            }

            detalhe = new GridDetalheNotaFiscal(contexto);

            this.AddChild(detalheBase = new DetalheBase { NotificaGravacaoSucesso = true });

            detalheBase.GridDetalheDados.Children.Add(detalhe);

            // Example: type "S" with model "55" gives "Nota Fiscal de Saída (NF-e)", and any other
            // model gives "(NFC-e)". Type "T" gives "Nota Fiscal de Entrada - Emitida por
            // Terceiros", and any other type gives "Emissão Própria".
            detalheBase.Titulo = ListaNotasFiscais.TipoNotaFiscal == "S"
                                    ? "Nota Fiscal de Saída " + (ListaNotasFiscais.ModeloNotaFiscal == "55" ? "(NF-e)" : "(NFC-e)")
                                    : "Nota Fiscal de Entrada - " + (ListaNotasFiscais.TipoNotaFiscal == "T"
                                           ? "Emitida por Terceiros"
                                           : "Emissão Própria");

            detalheBase.inicializaBanco(contexto, View);

            if (itemEdicao == null)
            {
                // Only third-party notes keep the editor open after an insert.
                detalheBase.FechaAposInsercao = ListaNotasFiscais.TipoNotaFiscal != "T";

                detalheBase.iniciaInsercao();
            }
            else
            {
                detalheBase.iniciaVisualizacao(itemEdicao);

                fiscal_nfe itemAtual = itemEdicao as fiscal_nfe;

                if (ListaNotasFiscais.TipoNotaFiscal == "S")
                {
                    bool ehNfce = ListaNotasFiscais.ModeloNotaFiscal == "65";

                    // NFC-e notes (model "65") are matched on the sale's codi_nfce, and the rest
                    // on codi_nfe.
                    var infoComplVenda =
                        contexto.ralritor_venda.FirstOrDefault(
                            p => itemAtual.codi_nfe == (ehNfce ? p.codi_nfce : p.codi_nfe));

                    if (infoComplVenda != null && infoComplVenda.nume_venda_empresa > 0)
                    {
                        detalheBase.Titulo += " VENDA Nº " + infoComplVenda.nume_venda_empresa;
                    }
                }

                // A substring test against one joined string: notes in any of these four states
                // put focus on Cancel, and the rest on Alter.
                if ("CANCELADA_INUTILIZADA_TRANSMITIDA_DENEGADA".Contains(itemAtual.situ_nfe))
                    detalheBase.cancelarButton.Focus();
                else
                    detalheBase.alterarButton.Focus();

            }

        }        
    }
}
