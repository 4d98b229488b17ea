/*
 * Edits one payroll event inside the detail screen, working on the collection view that
 * DetalheEventosFolhaPagamento puts in its static View before it builds this grid. The constructor
 * binds the fields to that view's current item, and InicializaNovo adds a new item to the same
 * view with default values and a proposed event number. AntesDeGravar refuses reserved or
 * duplicate numbers before a save. AoAlterarOuIncluir locks most fields of system-internal events.
 * The SourceUpdated handlers keep the percentage and the fixed value from both being positive, and
 * they set salary-type events to provento.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Cadastro.EventosFolhaPagamento
{
    public partial class GridDetalheEventosFolhaPagamento : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor; it is copied there
        /// from DetalheEventosFolhaPagamento.View, which holds the view of the most recent detail
        /// screen.
        /// </summary>
        private BindingListCollectionView View;
        private CashEntidades Contexto;

        public Enum PermissaoTela => Permissoes.ADM;
        public List<string> ErrosValidacao { get; set; }
        public UIElement PrimeiroCampo => descricaoEventoTextBox;
   
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;


        public GridDetalheEventosFolhaPagamento(CashEntidades contexto)
        {
            Contexto = contexto;
            ErrosValidacao = new List<string>();
            // This must come before reading View.CurrentItem below, because a null static View
            // would make that read throw.
            View = DetalheEventosFolhaPagamento.View;
            InitializeComponent();
            cash_evento_folha_pagamento itemEdicao = View.CurrentItem as cash_evento_folha_pagamento;
            DataContext = itemEdicao;

        }

        /// <summary> Método invocado pelos botões Incluir e Duplicar. O parâmetro itemPrevio traz um item que foi informado para duplicar. 
        /// Nele são copiados os valores para os campos que serão reutilizados da inserção anterior (OPCIONAL).
        /// O foco é dado no primeiro campo editavel. 
        /// Esse método é opcional. Se a tela precisar de inicializações para o evento Incluir, deve-se implementar IDetalheGrid nessa classe.</summary>
        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates the entity and also makes it the view's current item, so
            // AntesDeGravar and the handlers later reach it through View.CurrentItem.
            cash_evento_folha_pagamento novoItem = (cash_evento_folha_pagamento)View.AddNew();

            novoItem.valo_fixo = 0;
            novoItem.hist_padrao = "";
            novoItem.stat_desconto_falta = novoItem.stat_desconto_sindical = novoItem.stat_desconto_inss = novoItem.stat_desconto_irrf = novoItem.stat_decimo_terceiro =
                novoItem.stat_ferias = novoItem.stat_salario_familia= novoItem.stat_pro_labore = novoItem.stat_outros_proventos = novoItem.stat_salario_base =
                novoItem.stat_ocorrencia_unica_periodo= novoItem.stat_agrupa_hollerith=novoItem.stat_evento_fixo=novoItem.stat_interno_sistema = false;
            novoItem.codi_empresa = Login.EmpresaRegistrada.codi_empresa;

            novoItem.nume_evento = (short)(Contexto.cash_evento_folha_pagamento.Max(p => p.nume_evento) + 1);
            // Numbers below 71 are never proposed. For example, if the highest stored number is
            // 40, the result 41 is raised to 71.
            if (novoItem.nume_evento < 71) novoItem.nume_evento = 71;

            // This goes through the static view. It is the same object this grid copied in its
            // constructor, unless a later detail screen has replaced it.
            DetalheEventosFolhaPagamento.View.MoveCurrentTo(novoItem); // seleciona o registro na tela de lista, se voltar a ela
            DataContext = novoItem;
        }
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as cash_evento_folha_pagamento;
            // A number under 70 is refused only when no stored event already uses it. Existing
            // low-numbered events can still be saved, but a new or renumbered one cannot. For
            // example, 12 with no stored event 12 is rejected, while 12 belonging to a stored
            // event passes this check.
            if (itemAtual.nume_evento <70 && !Contexto.cash_evento_folha_pagamento.Any(p=> p.nume_evento == itemAtual.nume_evento)) 
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", eventos de 1 a 70 são RESERVADOS PELO SISTEMA.", CorFundo.Branco);
                // Puts one above the highest stored number into the field as a suggestion, then
                // returns false so the save stops.
                nume_eventoTextBox.Text = (Contexto.cash_evento_folha_pagamento.Max(p => p.nume_evento) + 1).ToString();
                nume_eventoTextBox.Focus();
                return false;
            }

            // The codi_evento test leaves out the record itself, so an edit that keeps its own
            // number passes.
            if (Contexto.cash_evento_folha_pagamento.Any(p=> p.nume_evento == itemAtual.nume_evento && p.codi_evento != itemAtual.codi_evento ))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Código de Evento JÁ ESTÁ CADASTRADO.", CorFundo.Branco);
                nume_eventoTextBox.Focus();
                return false;
            }

            return true;
        }
        public bool DepoisDeGravar(bool isInsercao, object item)
        {       
            return true;
        }
        public void AlteracaoEncerrada()
        {
        }
        public bool AoCancelar()
        {
            return true;
        }
        public bool AoAlterarOuIncluir()
        {
            var atual = View.CurrentItem as cash_evento_folha_pagamento;
            if (atual == null) return true; // Regra não se aplica, não é control dataGrid, está sendo aberto a parte

             // For internal events, every text box, combo box, masked box, check box and search
             // button in camposGrid is first made read-only. Then only the percentage, the fixed
             // value and the default history are made editable again.
             if (atual.stat_interno_sistema)
             {
                foreach (var item in ContainerCampos.FindChildren<Titanium.Controles.TextBox>()) item.defineEditavel(false);
                foreach (var item in ContainerCampos.FindChildren<Titanium.Controles.ComboBox>()) item.defineEditavel(false);
                foreach (var item in ContainerCampos.FindChildren<TextBoxMascarada>()) item.defineEditavel(false);
                foreach (var item in ContainerCampos.FindChildren<Titanium.Controles.CheckBox>()) item.defineEditavel(false);
                foreach (var item in ContainerCampos.FindChildren<PesquisaButton>()) item.defineEditavel(false);
               
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Evento é INTERNO DO SISTEMA. Alterações limitadas", CorFundo.Amarelo);

                // Habilitar campos conhecidamente editáveis
                percSalarioBaseTextBox.defineEditavel(true);
                valorFixoTextBox.defineEditavel(true);
                historico_padraoTextBox.defineEditavel(true);

                percSalarioBaseTextBox.Focus();
             }
             return true;
        }






        private void SalarioCheckBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var atual = View.CurrentItem as cash_evento_folha_pagamento;
            // If any of the salary base, pro-labore, other earnings or family allowance flags is
            // set, the nature becomes P. For internal events, both the fixed value and the
            // percentage are also reset to zero.
            if (atual.stat_salario_base || atual.stat_pro_labore || atual.stat_outros_proventos || atual.stat_salario_familia)
            {
                atual.tipo_provento_desconto = "P";
                if (atual.stat_interno_sistema)
                {
                    atual.valo_fixo = 0;
                    atual.perc_salario_base = 0;
                    historico_padraoTextBox.Focus();
                }               
            }
        }

        private void salarioBaseCheckBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Applies the same rule when the check box loses focus. Nulls are passed because the
            // handler reads only the view's current item.
            SalarioCheckBox_SourceUpdated(null, null);
        }

        private void percSalarioBaseTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var atual = View.CurrentItem as cash_evento_folha_pagamento;
            // The fixed value can be edited only while the percentage is zero. A percentage of 5
            // disables the fixed value, sets it to 0 and moves focus to the history. A percentage
            // of 0 enables the fixed value again and focuses it.
            valorFixoTextBox.IsEnabled = atual.perc_salario_base == 0;
            if (atual.perc_salario_base > 0)
            {
                atual.valo_fixo = 0;
                historico_padraoTextBox.Focus();
            }
            else
            {
                valorFixoTextBox.Focus();
            }
        }

        private void valorFixoTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var atual = View.CurrentItem as cash_evento_folha_pagamento;
            // This is the reverse rule. A positive fixed value sets the percentage to zero, but
            // this handler leaves the percentage field enabled.
            if (atual.valo_fixo >0) atual.perc_salario_base = 0;
        }
    }
}
