/*
 * Shows the logs read from a spreadsheet, with their count and volume totals, and stores them as
 * extraction records once the user picks a cutting date and confirms. The constructor puts the
 * list and the entity context into static fields, and the save handler reads them from there; the
 * save button or F9 runs it. Saving refuses the batch if any row's status is not "Ok" or if the
 * date is outside 2020 through today. Otherwise it inserts every row inside one transaction,
 * raises SelecaoSucesso and closes. On failure it rolls back and detaches what it added.
 */
using Dalvatec;
using Titanium.Controles;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.ExtracaoToras
{
    public partial class SelecaoLeituraPlanilha : Window
    {
        /// <summary>
        /// Raised only after the transaction commits, so listeners see rows that are already
        /// stored.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// Static, so every instance shares the last list passed to a constructor; the save handler
        /// reads this list, not a per-window copy.
        /// </summary>
        public static List<ListaExtracaoToras.ToraPlanilhaItem> ListaPendentes;
        public static DalvatecEntidades Contexto;
        public bool SelecionadoComSucesso;

        /// <summary>
        /// A null list returns right after InitializeComponent, which leaves the grid empty and
        /// keeps the static fields from any earlier window.
        /// </summary>
        public SelecaoLeituraPlanilha(List<ListaExtracaoToras.ToraPlanilhaItem> listaPendentes, DalvatecEntidades contexto)
        {
            InitializeComponent();
            if (listaPendentes == null) return;
            torasPendentesListView.ItemsSource = null;

            dataCorteToraTextBox.Text = DateTime.Today.ToShortDateString();

            ListaPendentes = listaPendentes;
            Contexto = contexto;

            // Formats use the current culture: a count of 1234 shows as "1,234" and a volume of
            // 12.5 as "12.5000 m³" under an English culture.
            totalToras.Content = string.Format("{0:n0}", listaPendentes.Count);
            totalm3Lido.Content = string.Format("{0:n4}", listaPendentes.Sum(p => p.volumeLido)) + " m³";
            totalm3Calc.Content = string.Format("{0:n4}", listaPendentes.Sum(p => p.volumeCalc)) + " m³";

            // Sorting by the status text groups rows that share the same message together.
            torasPendentesListView.ItemsSource = ListaPendentes.OrderBy(p => p.observacao);
            torasPendentesListView.SelectedIndex = 0;
            torasPendentesListView.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }

            // Escape falls through to this check, but its key is not F9, so only F9 reaches the
            // save.
            if (e.Key != Key.F9) return;

            e.Handled = true;
            gravarButton_Click(null, null);
        }

        private void gravarButton_Click(object sender, RoutedEventArgs e)
        {
            // The check is exact and case-sensitive, so one row with any other status text blocks
            // the whole sheet.
            if (ListaPendentes.Any(p => p.observacao != "Ok"))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, existe linha na PLANILHA com erro, corrija e tente importar novamente.", corFundo: CorFundo.Vermelho);
                return;
            }

            DateTime dataEscolhida;
            // A failed parse leaves DateTime.MinValue, which the year check below rejects even
            // without the first test.
            DateTime.TryParse(this.dataCorteToraTextBox.Text, out dataEscolhida);

            // Valid range is 1 January 2020 through today inclusive; a future date or any year
            // before 2020 is refused.
            if (dataEscolhida.EstaNullOuMinValue() || dataEscolhida > DateTime.Today || dataEscolhida.Year < 2020)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Data da Extração não é válida.", corFundo: CorFundo.Laranja);
                return;
            }

            if (MensagemAlerta.Pergunta($"{Login.UsuarioRegistrado.nome_usuario}, você confirma a gravação das TORAS listadas ?",
                corFundoJanela: CorFundo.Azul) == BotaoSelecao.NAO) return;
                   
            // Declared outside the try so the catch can roll back; it is reset to null after the
            // commit so a later failure does not roll back committed work.
            System.Data.Common.DbTransaction transacao = null;
            // Keeps every object added to the context, so a failure can detach them.
            var gravadas = new List<dalvatec_extracao_tora>();
            try
            {
                MensagemStatus.ExibeStatus("Gravando os lançamentos...");

                // One transaction for the whole sheet, so a failure midway rolls back the logs
                // saved before it.
                Contexto.Connection.Open();
                transacao = Contexto.Connection.BeginTransaction();

                foreach (var tora in ListaPendentes)
                {
                    var extracao = new dalvatec_extracao_tora();

                    // Each spreadsheet row creates two records: the extraction and a new
                    // registered log linked to it.
                    extracao.dalvatec_cadastro_tora = new dalvatec_cadastro_tora();
                    var cadastroTora = extracao.dalvatec_cadastro_tora;

                    extracao.data_corte_tora = dataEscolhida;
                    cadastroTora.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
                    cadastroTora.data_cadastro_tora = dataEscolhida;
                    cadastroTora.nume_arvore = tora.numeroArvore;
                    cadastroTora.nume_tora = tora.numeroTora;
                    cadastroTora.larg_tora_metro = tora.largura;
                    cadastroTora.altu_tora_metro = tora.altura;
                    cadastroTora.comp_tora_metro = tora.comprimento;
                    cadastroTora.raio_tora_metro = tora.raio;
                    cadastroTora.metr_cubico_aritmetico = tora.volumeArit;
                    cadastroTora.metr_cubico_geometrico = tora.volumeCalc;
                    cadastroTora.codi_especie_madeira = (short)tora.codigoEspecie;
                    cadastroTora.codi_mato_extracao = (short)tora.codigoMato;
                    cadastroTora.codi_lote_extracao = (short)tora.codigoLote;
                    cadastroTora.codi_cortador_tora = (short)tora.codigoCortador;
                    // Both codes are fixed for every log this import creates.
                    cadastroTora.stat_tora = "M";
                    cadastroTora.tipo_origem_tora = "E";

                    Contexto.dalvatec_extracao_tora.AddObject(extracao);
                    gravadas.Add(extracao);
                    // Saving each log one at a time yields its generated extraction key, which is
                    // copied onto the registered log afterward.
                    Contexto.SaveChanges();

                    // This assignment for a row is stored by the next row's SaveChanges, and for
                    // the last row by the save after the loop.
                    cadastroTora.codi_extracao_tora = extracao.codi_extracao_tora;
                }

                Contexto.SaveChanges();
                transacao.Commit();
                transacao = null;
                Contexto.Connection.Close();

                SelecaoSucesso(null, null);

                Close();
            }
            catch (Exception ex)
            {
                // Null here means either the failure came before BeginTransaction or the work was
                // already committed, so there is nothing to roll back.
                if (transacao != null)
                {
                    transacao.Rollback();
                    Contexto.Connection.Close();
                    // The rolled-back logs leave the shared context, so no later save stores them.
                    gravadas.ForEach(p => { Contexto.Detach(p.dalvatec_cadastro_tora); Contexto.Detach(p); });
                }
                // The full exception text, stack trace included, goes into the message.
                MensagemAlerta.Exibe("Erro:" + ex,
                    corFundo: CorFundo.Laranja);
            }
        }
    }
}
