using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Cadastro.EmissorNf
{
    /// <summary>
    /// The fields of a fiscal document issuer (fiscal_emissor_nf): the company, its digital
    /// certificate, the series and next numbers of NF-e, NFC-e, MDF-e and CT-e, the NFC-e token and
    /// printer, and the additional information printed on the documents. One issuer per company.
    /// </summary>
    public partial class GridDetalheEmissorNf : UserControl, IDetalheGrid
    {
        private BindingListCollectionView View;
        private RalritorEntidades Contexto;
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_EmissorNfTL; } }
        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual { get { return View; } }
        public UIElement PrimeiroCampo { get { return empresaComboBox; } }
        public Panel ContainerCampos { get { return camposGrid; } }

        public GridDetalheEmissorNf(RalritorEntidades contexto)
        {
            DataContext = contexto.fiscal_emissor_nf;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
            empresaComboBox.ItemsSource = new EmpresasItem().ListaItens;
        }

        public void InicializaNovo(object itemPrevio)
        {
            var item = (fiscal_emissor_nf)View.AddNew();
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
            item.codi_empresa = EmpresaRegistrada.codi_empresa;
            item.nume_proxima_nfe = 1;
            item.nume_proxima_nfce = 1;
            item.nume_proximo_mdfe = 1;
            item.nume_proximo_cte = 1;
        }

        public bool AntesDeGravar()
        {
            var emissorAtual = View.CurrentItem as fiscal_emissor_nf;
            if (emissorAtual.codi_empresa == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", informe a EMPRESA emissora.", CorFundo.Erro);
                empresaComboBox.Focus();
                return false;
            }
            if (Contexto.fiscal_emissor_nf.Any(p => p.codi_empresa == emissorAtual.codi_empresa && p.codi_emissor_nf != emissorAtual.codi_emissor_nf))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", EMPRESA já CADASTRADA como emissora.", CorFundo.Erro);
                empresaComboBox.Focus();
                return false;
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
