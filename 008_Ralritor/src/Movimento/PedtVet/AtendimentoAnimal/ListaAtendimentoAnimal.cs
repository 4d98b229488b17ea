/*
 * Lists animal service records in a ListaBase frame that opens DetalheAtendimentoAnimal and a
 * report window. The date range and service type come from static fields of
 * SelecaoFiltroAtendimentoAnimal, which the Colecao getter reads, seeding a default range whenever
 * Filtro is null. After each successful composite search the handler stores the dialog's filter
 * and refreshes. It then deletes listed records whose sale has situ_venda "C" and refreshes again
 * if any were removed. AplicaPesquisa matches typed text against fields picked by the search
 * combo, and the delete handler refuses records linked to a sale.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;
using System.Data.Objects;
using Ralritor.Utilitarios;

namespace Ralritor.Movimento.PedtVet.AtendimentoAnimal
{
    public class ListaAtendimentoAnimal : System.Windows.Controls.UserControl, ILista
    {
        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_AtendimentoPetVetTL;

        public ListaBase ListaBaseTela { get; private set; }
        /// <summary>
        /// Static and overwritten by each new instance, so it holds the context of the most
        /// recently built list.
        /// </summary>
        public static RalritorEntidades Contexto;
        private RalritorEntidades contextoLista;
        private const string Titulo = "Atendimentos a Animais";

        public ListaAtendimentoAnimal()
        {

            // Order matters: the search handler hides Colunas[7] (Qt.Usada) and Colunas[9]
            // (Retorno) by index, so inserting or moving a column changes what gets hidden. Saldo
            // binds "." so its converter receives the row object itself.
            var Colunas = new List<DataGridColumn>()
            {
                new ColunaTexto("Nº At.", new Binding(nameof(ralritor_animal_atendimento.codi_animal_atendimento)){  }, 0.1, AlinhamentoColuna.Centro),
                new ColunaTexto("  Data   ", new Binding(nameof(ralritor_animal_atendimento.data_atendimento)){StringFormat="{0:d}" }, 0.17, AlinhamentoColuna.Direita),
                new ColunaTexto(" Hora   ", new Binding(nameof(ralritor_animal_atendimento.hora_atendimento)){  }, 0.17, AlinhamentoColuna.Direita),
                new ColunaTexto("Animal", new Binding(nameof(ralritor_animal_atendimento.ralritor_animal)+"."+nameof(ralritor_animal.nome_animal)), 0.30, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Produto", new Binding(nameof(ralritor_animal_atendimento.codi_produto)){Converter=new ConversorNomeProduto()}, 0.40, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Atendimento", new Binding(nameof(ralritor_animal_atendimento.tipo_atendimento)){Converter=new ConversorTipoAtendimentoAnimal() }, 0.20, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Qt.Crédito", new Binding(nameof(ralritor_animal_atendimento.qtde_credito_produto)){Converter=new ConversorOcultaSeZero() }, 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto(("Qt.Usada"), new Binding(nameof(ralritor_animal_atendimento.qtde_produto_usado)){Converter=new ConversorOcultaSeZero() }, 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto("Saldo", new Binding("."){Converter = new ConversorSaldoBanhoETosa(), StringFormat ="{0:n0}"}, 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("Retorno", new Binding(nameof(ralritor_animal_atendimento.data_retorno)){Converter=new ConversorDataNulo() }, 0.17, AlinhamentoColuna.Direita),
                new ColunaTexto("Observações", new Binding(nameof(ralritor_animal_atendimento.obse_atendimento)){  }, 0.40, AlinhamentoColuna.Esquerda)
            };
            // The 480-second timeout applies to the context used by Colecao, the sale lookups and
            // the cleanup deletions.
            contextoLista = new RalritorEntidades(Login.ConexaoStringRalritor) { CommandTimeout = 480 };
            Contexto = contextoLista;
            ListaBaseTela = new ListaBase(Titulo, contextoLista, Colecao, Colunas)
            {
                TipoJanelaRelatorio = typeof(Ralritor.Movimento.PetVet.AtendimentoAnimal.Relatorios.RelatorioWindowAsync),
                TipoTelaDetalhe = typeof(DetalheAtendimentoAnimal),
                JanelaPesquisaComposta = new SelecaoFiltroAtendimentoAnimal()
            };
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (sender, e) =>
            {
                // Qt.Usada shows only when the current type is a substring of "BO", such as "B" or
                // "O"; "A" or "T" collapses it.
                Colunas[7].Visibility = "BO".Contains(SelecaoFiltroAtendimentoAnimal.TipoAtendimentoAtual) ? Visibility.Visible : Visibility.Collapsed;
                // Retorno also needs a selected animal with a code above zero, so type "B" with no
                // animal still hides it.
                Colunas[9].Visibility = SelecaoFiltroAtendimentoAnimal.CodigoAnimalAtual > 0 && "BO".Contains(SelecaoFiltroAtendimentoAnimal.TipoAtendimentoAtual) ? Visibility.Visible : Visibility.Collapsed;
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                bool atualizaBanco = false;
                // Only rows now in the refreshed grid are checked, so records outside the active
                // range or filter keep their sale link.
                var vendasCanceladas = ListaBaseTela.GridPesquisa.Items.Cast<ralritor_animal_atendimento>().Where(p => p.codi_venda > 0);
                vendasCanceladas.ToList().ForEach(q =>
                 {
                     var venda = contextoLista.ralritor_venda.FirstOrDefault(r => r.codi_venda == q.codi_venda);
                     // The record is only marked for deletion in the context; nothing is written
                     // until SaveChanges below.
                     if (venda.situ_venda == "C")
                     {
                         contextoLista.ralritor_animal_atendimento.DeleteObject(q);
                         atualizaBanco = true;
                     }
                 });
                // The save and the second refresh run only when something was deleted, so the
                // removed rows leave the grid.
                if (atualizaBanco)
                {
                    contextoLista.SaveChanges();
                    ListaBaseTela.AtualizaLista(false);
                }

                exibeFiltrosAtivos();
            };
            ListaBaseTela.AbrePrimeiroJanelaPesquisaComposta = true;
            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", nameof(ralritor_animal_atendimento.codi_animal_atendimento), "A");
            ListaBaseTela.AdicionaParametroPesquisa("Data", nameof(ralritor_animal_atendimento.data_atendimento));
            ListaBaseTela.AdicionaParametroPesquisa("Retorno", nameof(ralritor_animal_atendimento.data_retorno));
            ListaBaseTela.AdicionaParametroPesquisa("Animal", nameof(ralritor_animal_atendimento.ralritor_animal) + "." + nameof(ralritor_animal.nome_animal));

            // Two fixed captions, each followed by a blank coloured label, which
            // exibeFiltrosAtivos fills through positions 1 and 3.
            ListaBaseTela.AdicionaNovoTituloFiltro("Tipo Atend.:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.DarkMagenta);
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Converts the type code with the same converter the Atendimento column uses, so the label
        /// matches the grid text.
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            var ConversorTAT = new ConversorTipoAtendimentoAnimal();
            object TAT = ConversorTAT.Convert(SelecaoFiltroAtendimentoAnimal.TipoAtendimentoAtual, null, null, null);
            ListaBaseTela.ObterTituloFiltro(1).Content = TAT;
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroAtendimentoAnimal.DataInicialAtual.ToShortDateString();
            // Equal start and end show one short date; otherwise the label reads "start a end".
            ListaBaseTela.ObterTituloFiltro(3).Content += (SelecaoFiltroAtendimentoAnimal.DataInicialAtual == SelecaoFiltroAtendimentoAnimal.DataFinalAtual
                                                  ? "" : " a " + SelecaoFiltroAtendimentoAnimal.DataFinalAtual.ToShortDateString());
        }
        /// <summary>
        /// Blocks records created by a sale, asks for confirmation, then deletes the selected
        /// record and saves at once.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var Item = (ralritor_animal_atendimento)ListaBaseTela.ItemSelecionado;
            // EstaNuloOuZero treats a null or zero sale code as unlinked, and only such records
            // get past this check.
            if (!Item.codi_venda.EstaNuloOuZero())
            {
                MensagemAlerta.Exibe("Hum. Esse lançamento foi gerado AUTOMATICAMENTE pela Venda .\nNão pode ser Excluído.");
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao("o Atendimento nº " + Item.codi_animal_atendimento)) return;
            (ListaBaseTela.Contexto as RalritorEntidades).ralritor_animal_atendimento.DeleteObject((ralritor_animal_atendimento)ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", atendimento excluído com sucesso", CorFundo.Sucesso);
        }
        public IEnumerable<object> Colecao
        {
            get
            {
                // The local name hides the static Contexto field, so reads go through this
                // instance's context.
                var Contexto = contextoLista;
                if (Filtro == null)
                {
                    // With no filter, a default range is derived. The start is the first of the
                    // current month, pulled back to the earliest type "A" date if one exists. It
                    // moves to the latest record date when nothing falls on or after it. The end
                    // is the latest record date.
                    var dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    var dataFinal = DateTime.Today;
                    if (Contexto.ralritor_animal_atendimento.Any())
                    {
                        if (Contexto.ralritor_animal_atendimento.Any(p => p.tipo_atendimento == "A"))
                            dataInicial = Contexto.ralritor_animal_atendimento.Where(p => p.tipo_atendimento == "A").Min(p => p.data_atendimento) ?? DateTime.Today;
                        if (!Contexto.ralritor_animal_atendimento.Any(p => p.data_atendimento >= dataInicial))
                            dataInicial = Contexto.ralritor_animal_atendimento.Max(p => p.data_atendimento) ?? DateTime.Today;
                        dataFinal = Contexto.ralritor_animal_atendimento.Max(p => p.data_atendimento) ?? DateTime.Today;
                    }
                    SelecaoFiltroAtendimentoAnimal.DataInicialAtual = dataInicial;
                    // The end is capped at today, so future-dated records fall outside the
                    // default; if the newest record is three days old, the range ends three days
                    // ago. The type is reset to "A".
                    SelecaoFiltroAtendimentoAnimal.DataFinalAtual = dataFinal < DateTime.Today ? dataFinal : DateTime.Today;
                    SelecaoFiltroAtendimentoAnimal.TipoAtendimentoAtual = "A";
                }
                // Type "T" passes every tipo_atendimento; any other value must equal it exactly.
                // Rows are ordered by record number.
                var tItensLctos = Contexto.ralritor_animal_atendimento.Where(p => p.data_atendimento >= SelecaoFiltroAtendimentoAnimal.DataInicialAtual &&
               p.data_atendimento <= SelecaoFiltroAtendimentoAnimal.DataFinalAtual &&
               (SelecaoFiltroAtendimentoAnimal.TipoAtendimentoAtual == "T" || SelecaoFiltroAtendimentoAnimal.TipoAtendimentoAtual == p.tipo_atendimento)).OrderBy(q => q.codi_animal_atendimento);
                // Without a filter the query runs at once into a list. Filtro is a Func, not an
                // expression, so Where binds to LINQ to Objects: the date and type query is loaded
                // and Filtro is applied in memory when the result is enumerated.
                return Filtro == null ? tItensLctos.ToList() : tItensLctos.Where(Filtro);
            }

        }
        /// <summary>
        /// Set from the composite dialog on each successful search; while it is null, every read of
        /// Colecao reseeds the default range and type.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }
        /// <summary>
        /// Row match for the search text. Both sides have accents removed; the row text is
        /// upper-cased before the substring test.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            var campoPesquisa = o as ralritor_animal_atendimento;
            string txtPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            // The baseline text is the record number joined to the animal name with "_", and it
            // stays unchanged for combo positions other than 0, 1 and 2.
            string campo = campoPesquisa.codi_animal_atendimento.ToString();
            if (campoPesquisa.ralritor_animal != null) campo += "_" + campoPesquisa.ralritor_animal.nome_animal;
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    {
                        // Non-numeric text or "0" leaves numero at 0, and the date is appended. A
                        // nonzero number narrows the text to the record number alone, so "12"
                        // matches records 12, 112 or 120.
                        Int32.TryParse(txtPesquisa, out int numero);
                        campo = numero == 0 ? campo + "_" + campoPesquisa.data_atendimento : campoPesquisa.codi_animal_atendimento.ToString();
                        break;
                    }

                case 1:
                case 2:
                    {
                        // Position 1 uses the record date and position 2 the return date, as
                        // ToString formats them.
                        campo = ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex == 1 ? campoPesquisa.data_atendimento.ToString() : campoPesquisa.data_retorno.ToString();

                        DateTime.TryParse(txtPesquisa, out DateTime data);
                        // A failed parse leaves data at DateTime.MinValue; the animal name and
                        // number are then appended so text that is not a date can still match.
                        if (data == DateTime.MinValue)
                        {
                            if (campoPesquisa.ralritor_animal != null) campo += "_" + campoPesquisa.ralritor_animal.nome_animal;
                            campo += "_" + campoPesquisa.codi_animal_atendimento.ToString();
                        }
                        break;
                    }
            }
            return (TrataString.RemoveAcentos(campo).ToUpper().Contains(txtPesquisa));
        }
    }
}
