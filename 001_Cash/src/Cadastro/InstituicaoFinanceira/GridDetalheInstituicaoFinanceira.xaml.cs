using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Cadastro.InstituicaoFinanceira
{
    public partial class GridDetalheInstituicaoFinanceira : UserControl, IDetalheGrid
    {
        private BindingListCollectionView View;
        private readonly CashEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Cash_Cadastro_BancosEContasDeCaixaTL;

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        public UIElement PrimeiroCampo => nomeInstituicaoTextBox;

        public GridDetalheInstituicaoFinanceira(CashEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.cash_instituicao_financeira;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = DetalheInstituicaoFinanceira.View;
        }

        public void InicializaNovo(object itemPrevio)
        {
            View.AddNew();
            codigoInstituicaoLabel.Content = "NOVA";
        }

        /// <summary>The name is required, and a CNPJ, when given, must be valid.</summary>
        public bool AntesDeGravar()
        {
            var instituicao = View.CurrentItem as cash_instituicao_financeira;
            if (string.IsNullOrWhiteSpace(instituicao.nome_instituicao_financeira))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe o NOME da Instituição Financeira.");
                nomeInstituicaoTextBox.Focus();
                return false;
            }
            if (new ValidaCNPJ().Validate(instituicao.nume_cnpj, null) != ValidationResult.ValidResult)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o CNPJ informado é inválido!");
                cnpjTextBox.Focus();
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
