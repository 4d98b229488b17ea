/*
 * Supplies the field panel and the save hooks that DetalheBase calls through IDetalheGrid for
 * pátio/estoque records. The constructor takes the default view of the same entity set the detail
 * screen uses, and GetDefaultView returns one shared view per source. As a result, AddNew and
 * CurrentItem here act on the record DetalheBase navigates. InicializaNovo appends a blank record
 * and displays the next code. AntesDeGravar blocks a save when another record already has the same
 * name, and the other hooks let every step proceed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Cadastro.PatiosEstoques
{
    public partial class GridDetalhePatioEstoqueMadeiraSerrada : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        private DalvatecEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Cadastro_PatioEstoqueTL; } }
        public System.Collections.Generic.List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return camposGrid; } }
        public UIElement PrimeiroCampo { get { return nomePatioEstoqueTextBox; } }

        public GridDetalhePatioEstoqueMadeiraSerrada(DalvatecEntidades contexto)
        {
            DataContext = contexto.dalvatec_patio_estoque_madeira_serrada;
            Contexto = contexto;
            InitializeComponent();

            ErrosValidacao = new System.Collections.Generic.List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends a blank entity to the shared view and makes it the current item,
            // which AntesDeGravar later reads.
            var novo = (dalvatec_patio_estoque_madeira_serrada)View.AddNew();
            // The name box is focused when its visibility changes, because focusing it before it
            // is shown would not take effect.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
            // The displayed code is the highest stored code plus one. The int? cast makes Max
            // return null on an empty set instead of throwing, so an empty table shows 1. For
            // example, codes 3, 7 and 12 give 13. The value only goes to the label and is not
            // assigned to the new record here.
            codigoPatioMadeiraSerradaLabel.Content = (Contexto.dalvatec_patio_estoque_madeira_serrada.Select(p => (int?)p.codi_patio_estoque_madeira_serrada).Max() ?? 0) + 1;
        }

        public bool AntesDeGravar()
        {
            var PatioEstoqueAtual = View.CurrentItem as dalvatec_patio_estoque_madeira_serrada;
            int codigoAtual = 0;

            // The code is turned into text and parsed back; if parsing fails, the duplicate check
            // is skipped and the save goes ahead.
            if (int.TryParse(PatioEstoqueAtual.codi_patio_estoque_madeira_serrada.ToString(), out codigoAtual))
            {
                // A conflict needs an equal name on a different code, so saving an existing record
                // unchanged passes. For example, editing code 5 named "Norte" fails only if
                // another code also holds "Norte".
                if (Contexto.dalvatec_patio_estoque_madeira_serrada.Any(p => p.nome_patio_estoque_madeira_serrada == PatioEstoqueAtual.nome_patio_estoque_madeira_serrada && p.codi_patio_estoque_madeira_serrada != codigoAtual))
                {
                    MensagemAlerta.Exibe("ESSE PÁTIO já foi CADASTRADO.", CorFundo.Vermelha);
                    nomePatioEstoqueTextBox.Focus();
                    // Returning false stops the save, with the cursor left in the name box.
                    return false;
                }
                else
                {
                    return true;
                }
            }

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }
    }
}
