/*
 * Supplies the NCM field panel and the IDetalheGrid hooks that a detail host calls. The
 * constructor binds the panel to contexto.fiscal_ncm and takes that collection's default view,
 * which InicializaNovo adds to and AntesDeGravar reads the current item from. While a code is
 * typed, the percentage boxes are filled from a matching record or from fixed fallback texts, and
 * leaving the code field warns about short codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Cadastro.TabelasFiscais.Ncm
{
    /// <summary>
    /// Interaction logic for Ncm.xaml
    /// </summary>
    public partial class GridDetalheNcm : IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each GridDetalheNcm keeps the view of its own collection.
        /// </summary>
        private BindingListCollectionView _view;
        public RalritorEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_NcmTL; }
        }

        public BindingListCollectionView ViewAtual
        {
            get { return _view; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return codigoNcmTextBox; }
        }

        public List<string> ErrosValidacao { get; set; }

        public GridDetalheNcm(RalritorEntidades contexto)
        {
            Contexto = contexto;

            DataContext = contexto.fiscal_ncm;
            InitializeComponent();
            ErrosValidacao = new List<string>();

            _view = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates the new row and makes it current. Only a previous item whose
            // description is exactly NFEE seeds its code into the new row, locks the code field
            // and moves focus to the description.
            var itemNovo = (fiscal_ncm)_view.AddNew();
            var item = itemPrevio as fiscal_ncm;
            if (item != null && item.desc_ncm == "NFEE")
            {
                itemNovo.nume_codigo_ncm = item.nume_codigo_ncm;
                if (item.desc_ncm == "NFEE") itemNovo.desc_ncm = "CADASTRADO AUTOMATICAMENTE PELA IMPORTAÇÃO DO XML DA NF DE ENTRADA";
                itemNovo.stat_inclusao_manual = true;
                codigoNcmTextBox.IsEnabled = false;
                descricaoNcmTextBox.Focus();
            }
        }

        public bool AntesDeGravar()
        {
            var itemAtual = _view.CurrentItem as fiscal_ncm;
            // Any other record, told apart by codi_ncm, that has the typed code makes this return
            // false with an alert. The record being edited does not count against itself.
            if (Contexto.fiscal_ncm.Any(p => p.nume_codigo_ncm == codigoNcmTextBox.Text && p.codi_ncm != itemAtual.codi_ncm))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Código já Cadastrado!", CorFundo.Alerta);
                codigoNcmTextBox.Focus();
                return false;
            }
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, Object item)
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

        //buscar o código inserido - caso esteja cadastrado demonstra o percentual
        private void codigoNcmTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // TextChanged can fire while InitializeComponent is still loading the XAML, before
            // _view and the percentage boxes are set, so these checks skip that case.
            if (ViewAtual == null || percImpNacTextBox == null || percImpImpTextBox == null) return;
            var texto = sender as Titanium.Controles.TextBox;
            // Typing 8471 picks the first record whose code starts with 8471, and an empty box
            // matches the first record of the set. With no match, or a null percentage, each box
            // gets its fixed fallback text.
            var ncm = Contexto.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm.StartsWith(texto.Text));
            percImpNacTextBox.Text = (ncm != null && ncm.perc_imposto_nacional != null) ? ncm.perc_imposto_nacional : "31,45";
            percImpImpTextBox.Text = (ncm != null && ncm.perc_imposto_importacao != null) ? ncm.perc_imposto_importacao : "36,20";
            percImpEstTextBox.Text = (ncm != null && ncm.perc_imposto_estadual != null) ? ncm.perc_imposto_estadual : "17,00";
        }

        private void verificaCodigoDigitado(object sender, RoutedEventArgs e)
        {
            // Only a length below 8 triggers the alert and the refocus. Nothing is returned to the
            // caller.
            if(codigoNcmTextBox.Text.Length < 8)
            {
                codigoNcmTextBox.Focus();
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Código deve ter 8 dígitos válidos!", CorFundo.Amarelo);
            }
        }
    }
}
