namespace Cash.Cadastro.MeioPagamento
{
    using System;
    using System.Collections.Generic;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Cash.Utilitarios;
    using Titanium;
    using Titanium.Controles;
    using Titanium.Utilitarios;
    using static Titanium.Login;

    public class ListaMeioPagamento : UserControl, ILista
    {
        private const string Titulo = "Meios de Pagamentos Eletrônicos";
        public CashEntidades Contexto;

        public ListaMeioPagamento()
        {
            // Each list screen gets its own context, built from the Cash connection string; the
            // rows created and saved below go through it.
            Contexto = new CashEntidades(ConexaoStringCash);

            // Both columns show converted values, the modality description and the managing
            // institutions, not raw codes; 0.2 and 0.8 are the width arguments passed to
            // ColunaTexto.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Meio de Pagamento Eletrônico",
                    new Binding("nume_modalidade") {Converter = new ConversorMeioDePagamentoDescricao()}, 0.2),
                new ColunaTexto("Instituição Financeira Gestora",
                    new Binding("codi_meio_pagamento") {Converter = new ConversorInstituicoesMeioPagamento()}, 0.8)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof (DetalheMeioPagamento)
            };

            // Manual inclusion is hidden, and rows come only from the loop below.
            ListaBaseTela.OcultaBotaoIncluir = true;
            ListaBaseTela.OcultaBotaoIncluir = true;
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);

            var enumValues = Enum.GetValues(typeof (TipoMeioDePagamento));

            // Enum.GetValues yields boxed enum values, and each one unboxes to int here so it can
            // be compared with the casts in the condition.
            foreach (int meioPagamento in enumValues)
            {
                /*Cria automaticamente na empresa atual todos os meios de pagamento, caso o desenvolvedor crie uma nova*/
                if (meioPagamento == (int) TipoMeioDePagamento.Boleto ||
                    meioPagamento == (int) TipoMeioDePagamento.PreAutorizado ||
                    meioPagamento == (int) TipoMeioDePagamento.Tef ||
                    meioPagamento == (int) TipoMeioDePagamento.AndamentoProcessamentoVenda ||
                    meioPagamento == (int) TipoMeioDePagamento.ValeCombustivel ||
                    meioPagamento == (int) TipoMeioDePagamento.CarneLoja ||
                    meioPagamento == (int) TipoMeioDePagamento.PixTransferencia ||
                    meioPagamento == (int) TipoMeioDePagamento.PixDinamico ||
                    meioPagamento == (int) TipoMeioDePagamento.PixCarne)
                    if (
                        Contexto.cash_meio_pagamento.Any(
                            p => p.nume_modalidade == meioPagamento && p.codi_empresa == EmpresaRegistrada.codi_empresa) ==
                        false)
                        Contexto.cash_meio_pagamento.AddObject(new cash_meio_pagamento
                        {
                            codi_empresa = EmpresaRegistrada.codi_empresa,
                            nume_modalidade = (short) meioPagamento
                        });
            }

            // One SaveChanges persists every row added in the loop; it also runs when nothing was
            // added.
            Contexto.SaveChanges();


            ListaBaseTela.AtualizaLista(false);
        }

        /*Interface*/

        public Enum PermissaoTela
        {
            get { return Cash.Permissoes.Cash_Cadastro_BancosEContasDeCaixaTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                // The query is restricted to the registered company and ordered by
                // nume_modalidade.
                var source = Contexto.cash_meio_pagamento
                    .Where(p => p.codi_empresa == EmpresaRegistrada.codi_empresa).OrderBy(p => p.nume_modalidade);

                // With a Filtro it returns a lazily evaluated sequence; without one the query runs
                // here and a list is returned.
                return Filtro != null ? source.Where(Filtro) : source.ToList();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var item = (cash_meio_pagamento) ListaBaseTela.ItemSelecionado;

            // An empty string means nothing blocks the deletion. Any other text is shown as the
            // reason and the row is kept.
            var bloqueio = GerenciadorExclusao.SolicitarExclusao(item);

            if (bloqueio != "")
            {
                MensagemAlerta.Exibe(bloqueio, CorFundo.Alerta);
                return;
            }

            if (MensagemAlerta.ConfirmaExclusao("o Meio de Pagamento selecioonado") == false)
                return;

            (ListaBaseTela.Contexto as CashEntidades).cash_meio_pagamento.DeleteObject(
                (cash_meio_pagamento) ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Meio de Pagamento foi excluído com sucesso", CorFundo.Sucesso);
        }

        /// <summary>
        /// A blank search matches every row. Otherwise the text is compared with the numeric
        /// modality code, so a search for "3" matches modality 3 and also 13.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            var pesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var meioPagamento = ((cash_meio_pagamento) o).nume_modalidade.ToString();


            return string.IsNullOrWhiteSpace(pesquisa) || meioPagamento.Contains(pesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
