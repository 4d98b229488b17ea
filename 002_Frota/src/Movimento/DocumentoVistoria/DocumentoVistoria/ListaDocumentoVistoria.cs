using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.DocumentoVistoria.DocumentoVistoria
{
    /// <summary>
    /// List of the documents and inspections of the vehicles/machines (frota_movimentacao_documento)
    /// in the period, expiry period, vehicle and document chosen in SelecaoFiltroDocumentoVistoria;
    /// opens DetalheDocumentacaoVistoria and the report window of the same folder.
    /// </summary>
    public class ListaDocumentoVistoria : UserControl, ILista
    {
        private const string Titulo = "Documentação e Vistoria";

        public FrotaEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Frota_Movimento_DocumentacaoVistoriaTL; } }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                var lista = Contexto.frota_movimentacao_documento
                    .OrderByDescending(p => p.data_movimentacao_documento)
                    .ThenByDescending(p => p.codi_movimentacao_documento);
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaDocumentoVistoria()
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Data", new Binding("data_movimentacao_documento") { StringFormat = "{0:d}" }, 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Veículo/Máquina", new Binding("geral_veiculo_maquina.desc_veiculo_maquina"), 0.3, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Documento/Vistoria", new Binding("frota_documento_vistoria.desc_documento_vistoria"), 0.25, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Vencimento", new Binding("data_validade_documento") { StringFormat = "{0:d}" }, 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Histórico", new Binding("hist_movimentacao_documento"), 0.3, AlinhamentoColuna.Esquerda),
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheDocumentacaoVistoria),
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                JanelaPesquisaComposta = new SelecaoFiltroDocumentoVistoria(),
                AbrePrimeiroJanelaPesquisaComposta = true
            };

            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista(false);
            };

            ListaBaseTela.AdicionaParametroPesquisa("Veículo/Máquina", "geral_veiculo_maquina.desc_veiculo_maquina");
            ListaBaseTela.AdicionaParametroPesquisa("Documento/Vistoria", "frota_documento_vistoria.desc_documento_vistoria");
            ListaBaseTela.AdicionaParametroPesquisa("Histórico", "hist_movimentacao_documento");

            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Vencimento:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Veículo/Máquina:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Documento:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroDocumentoVistoria.DataInicialAtual.ToShortDateString() +
                (SelecaoFiltroDocumentoVistoria.DataInicialAtual == SelecaoFiltroDocumentoVistoria.DataFinalAtual ? "" : " a " + SelecaoFiltroDocumentoVistoria.DataFinalAtual.ToShortDateString());
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroDocumentoVistoria.DataVencimentoInicialAtual.ToShortDateString() +
                (SelecaoFiltroDocumentoVistoria.DataVencimentoInicialAtual == SelecaoFiltroDocumentoVistoria.DataVencimentoFinalAtual ? "" : " a " + SelecaoFiltroDocumentoVistoria.DataVencimentoFinalAtual.ToShortDateString());

            var veiculo = Contexto.geral_veiculo_maquina.FirstOrDefault(p => p.codi_veiculo_maquina == SelecaoFiltroDocumentoVistoria.VeiculoMaquinaAtual);
            ListaBaseTela.ObterTituloFiltro(5).Content = veiculo == null ? "TODOS" : veiculo.desc_veiculo_maquina;

            var documento = Contexto.frota_documento_vistoria.FirstOrDefault(p => p.codi_documento_vistoria == SelecaoFiltroDocumentoVistoria.DocumentoVistoriaAtual);
            ListaBaseTela.ObterTituloFiltro(7).Content = documento == null ? "TODOS" : documento.desc_documento_vistoria;
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var item = (frota_movimentacao_documento)ListaBaseTela.ItemSelecionado;

            if (!MensagemAlerta.ConfirmaExclusao("o Lançamento de Documentação/Vistoria nº " + item.codi_movimentacao_documento)) return;

            Contexto.frota_movimentacao_documento.DeleteObject(item);
            Contexto.SaveChanges();

            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Lançamento nº " + item.codi_movimentacao_documento + " excluído com sucesso.");
        }

        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            var item = (frota_movimentacao_documento)o;
            var texto = (item.geral_veiculo_maquina == null ? "" : item.geral_veiculo_maquina.desc_veiculo_maquina) + "_" +
                        (item.frota_documento_vistoria == null ? "" : item.frota_documento_vistoria.desc_documento_vistoria) + "_" +
                        item.hist_movimentacao_documento;

            return TrataString.RemoveAcentos(texto).ToUpper().Contains(TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa).ToUpper());
        }
    }
}
