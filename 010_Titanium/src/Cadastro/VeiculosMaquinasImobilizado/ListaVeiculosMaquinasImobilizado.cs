using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.VeiculosMaquinasImobilizado
{
    /// <summary>
    /// Lista dos veículos, máquinas e imobilizados; o filtro informado (por exemplo, sem os baixados) restringe a lista
    /// </summary>
    public class ListaVeiculosMaquinasImobilizado : UserControl, ILista
    {
        private const string Titulo = "Veículos, Máquinas e Imobilizado";
        public TitaniumEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Cadastro_VeiculosMaquinasTL; }
        }

        private ListaBase _listaBase;
        public ListaBase ListaBaseTela
        {
            get { return _listaBase; }
            private set { _listaBase = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                var lista = Contexto.geral_veiculo_maquina.OrderBy(p => p.desc_veiculo_maquina).ToList();
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }

        private Func<object, bool> _filtro;
        public Func<object, bool> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        public ListaVeiculosMaquinasImobilizado(Func<object, bool> filtro = null)
        {
            Filtro = filtro;
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_veiculo_maquina"), 0.08, AlinhamentoColuna.Direita),
                new ColunaTexto("Descrição", new Binding("desc_veiculo_maquina"), 0.35, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Placa", new Binding("plac_veiculo"), 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Patrimônio", new Binding("codi_patrimonio"), 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Modelo", new Binding("mode_veiculo_maquina"), 0.15, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Ano Fab.", new Binding("afab_veiculo_maquina"), 0.08, AlinhamentoColuna.Direita),
                new ColunaTexto("Status", new Binding("stat_veiculo_maquina"), 0.06, AlinhamentoColuna.Centro)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheVeiculosMaquinasImobilizado),
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow)
            };
            ListaBaseTela.AdicionaParametroPesquisa("Descrição", "desc_veiculo_maquina");
            ListaBaseTela.AdicionaParametroPesquisa("Placa", "plac_veiculo");
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var msgErro = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (msgErro != "")
            {
                MensagemAlerta.Exibe(msgErro, CorFundo.VERMELHO);
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao("do Veículo/Máquina selecionado ")) return;
            Contexto.geral_veiculo_maquina.DeleteObject((geral_veiculo_maquina)ListaBaseTela.ItemSelecionado);
            Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Veículo/Máquina excluído com sucesso", CorFundo.ROXO);
        }

        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;
            var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa.Trim().ToUpper());
            var item = (geral_veiculo_maquina)o;
            return TrataString.RemoveAcentos((item.desc_veiculo_maquina ?? "").ToUpper()).Contains(pesquisa)
                || (item.plac_veiculo ?? "").ToUpper().Contains(pesquisa)
                || item.codi_veiculo_maquina.ToString() == pesquisa;
        }
    }
}
