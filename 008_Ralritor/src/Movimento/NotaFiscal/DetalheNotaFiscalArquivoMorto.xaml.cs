/*
 * Shows a read-only detail screen for one archived fiscal note. It builds a view filtered to the
 * chosen note's code, places a detail grid inside a DetalheBase host, and gives the host the
 * context and view before display starts. The title depends on the static type and model read from
 * ListaNotasFiscaisArquivoMorto, so those must be set before this control is built. For outgoing
 * notes, the linked sale number is looked up first among current sales, then among archived ones.
 */
using Gma.QrCodeNet.Encoding;
using System.Data.Entity.Validation;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Ralritor;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.NotaFiscal;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.NotaFiscal
{
    public sealed class DetalheNotaFiscalArquivoMorto : UserControl
    {
        public GridDetalheNotaFiscalArquivoMorto detalhe;
        /// <summary>
        /// Static field, so each new instance replaces the view seen by every other instance.
        /// </summary>
        public static BindingListCollectionView View;
        public DetalheBase detalheBase;

        public DetalheNotaFiscalArquivoMorto(RalritorEntidades contexto, object itemEdicao)
        {
            ListaProduto.TipoProdutoMercadoria = "*";

            // With no item given, the view is filtered on code 0 instead of a chosen note's code.
            if (itemEdicao != null)
            {
                int codigo = (itemEdicao as fiscal_nfe_arquivo).codi_nfe;
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_nfe_arquivo.Where(x => x.codi_nfe == codigo));
                View.MoveCurrentTo(itemEdicao);
            }
            else
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_nfe_arquivo.Where(x => x.codi_nfe == 0));

            detalhe = new GridDetalheNotaFiscalArquivoMorto(contexto);

            this.detalheBase = new DetalheBase(){NotificaGravacaoSucesso = true};
            this.AddChild(this.detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            // Type "S" with model "55" gives "Nota Fiscal de Saída (NF-e)", and any other model
            // gives NFC-e. Other types give Entrada, where "T" means issued by third parties and
            // anything else means own issue.
            detalheBase.Titulo = ListaNotasFiscaisArquivoMorto.TipoNotaFiscal == "S" ? "Nota Fiscal de Saída " + (ListaNotasFiscaisArquivoMorto.ModeloNotaFiscal == "55" ? "(NF-e)" : "(NFC-e)") : "Nota Fiscal de Entrada - " + (ListaNotasFiscaisArquivoMorto.TipoNotaFiscal == "T" ? "Emitida por Terceiros" : "Emissão Própria");
            detalheBase.Titulo += " [ARQUIVO MORTO]";
            detalheBase.inicializaBanco(contexto, View);
            detalheBase.iniciaVisualizacao(itemEdicao);


            var itemAtual = itemEdicao as fiscal_nfe_arquivo;

            if (ListaNotasFiscaisArquivoMorto.TipoNotaFiscal == "S" && itemAtual != null)
            {
                bool ehNfce = ListaNotasFiscaisArquivoMorto.ModeloNotaFiscal == "65";

                // With model "65" the note is matched against the sale's NFC-e code, otherwise
                // against its NF-e code.
                var vendaNota = contexto.ralritor_venda.FirstOrDefault(p =>
                    itemAtual.codi_nfe == (ehNfce ? p.codi_nfce : p.codi_nfe));

                int numero = 0;
                if (vendaNota != null)
                    numero = vendaNota.nume_venda_empresa;
                else
                {
                    // Among archived sales, a company number of 0 falls back to the sale code, so
                    // 0 and 812 gives 812.
                    var vendaArquivo = contexto.ralritor_venda_arquivo.FirstOrDefault(p =>
                        itemAtual.codi_nfe == (ehNfce ? p.codi_nfce : p.codi_nfe));

                    if (vendaArquivo != null)
                        numero = vendaArquivo.nume_venda_empresa > 0 ? vendaArquivo.nume_venda_empresa : vendaArquivo.codi_venda;
                }

                // When no sale matches, numero stays 0 and the title is left unchanged.
                if (numero > 0)
                    detalheBase.Titulo += " VENDA Nº " + numero;
            }

            // Permite somente cancelar esta tela e voltar a tela de consulta dos itens 
            detalheBase.alterarButton.Visibility = Visibility.Collapsed;
            detalheBase.cancelarButton.Focus();
        }
    }
}
