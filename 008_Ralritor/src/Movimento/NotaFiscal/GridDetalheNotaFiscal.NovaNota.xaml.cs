/*
 * Sets up a new fiscal_nfe record for data entry, filling its defaults and numbering and adjusting
 * the form's controls to the note type and model. InicializaNovo depends on
 * ListaNotasFiscais.TipoNotaFiscal and ModeloNotaFiscal being set beforehand, and on View and
 * Contexto being ready. Type "T" makes the registered company the destinatário and leaves the
 * number at zero. Other types refresh fiscal_emissor_nf from the database and take the series,
 * next number and additional info from the company's emitter row. The method ends by making the
 * item current, binding it as DataContext and focusing the first field once it becomes visible.
 */
namespace Ralritor.Movimento.NotaFiscal
{
    using System;
    using System.CodeDom.Compiler;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Titanium;
    using Titanium.Controles;
    using Titanium.Utilitarios;
    using Ralritor.Utilitarios;
    using MouseKeyboardLibrary;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using System.Data.SqlClient;
    using System.Text;

    public partial class GridDetalheNotaFiscal : UserControl, IDetalheGrid
    {
        public void InicializaNovo(object itemPrevio)
        {
            // Insert mode is flagged before the new item is created.
            EstaIncluindo = true;

            // AddNew both creates the record and adds it to the view, so the cast assumes the view
            // holds fiscal_nfe items.
            fiscal_nfe Item = (fiscal_nfe)View.AddNew();

            // The chained assignment gives all three dates today's date at midnight.
            Item.ide_dEmi =
            Item.ide_dSaiEnt =
            Item.data_sped = DateTime.Today;

            // The seconds are dropped from the time. For example, 14:05:37 becomes 14:05:00.
            Item.ide_hSaiEnt = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
            Item.situ_nfe = "NOVA";

            // Every ICMSTot total starts at zero instead of null.
            Item.total_ICMSTot_vProd =
            Item.total_ICMSTot_vBC =
            Item.total_ICMSTot_vICMS =
            Item.total_ICMSTot_vBCST =
            Item.total_ICMSTot_vST =
            Item.total_ICMSTot_vDesc =
            Item.total_ICMSTot_vFrete =
            Item.total_ICMSTot_vII =
            Item.total_ICMSTot_vIPI =
            Item.total_ICMSTot_vNF =
            Item.total_ICMSTot_vCOFINS =
            Item.total_ICMSTot_vPIS =
            Item.total_ICMSTot_vOutro =
            Item.total_ICMSTot_vSeg = 0;

            Item.ide_tpAmb = "1";
            // Model "55" gets print type "1", and any other model, for example "65", gets "4".
            Item.ide_tpImp = ListaNotasFiscais.ModeloNotaFiscal == "55" ? "1" : "4";
            Item.tipo_nfe_origem = "M";
            // Keeps the version text before the first 'd' and turns "Versão " into "v". For
            // example, name "X" and version "Versão 3.1d2" give "X Tit v3.1". The result passes
            // through Trunca(20) and then Trim.
            Item.ide_verProc = (Login.NomeSistema + " Tit " + Login.VersaoSistema.Split('d')[0].Replace("Versão ", "v")).Trunca(20).Trim();
            Item.tipo_operacao_presencial = "0";
            Item.ide_procEmi = "0";
            Item.tipo_operacao_presencial = "1";
            Item.ide_tpEmis = "1";
            Item.ide_finNFe = "1";
            Item.tipo_ind_emit = "0";
            Item.ide_indPag = "01";
            Item.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            Item.tipo_nfe_entrada_saida = ListaNotasFiscais.TipoNotaFiscal;
            Item.ide_mod = ListaNotasFiscais.ModeloNotaFiscal;
            Item.tipo_destino_mercadoria = "P";

            // Only type "S" gives "1"; types "E" and "T" give "0".
            Item.ide_tpNF = ListaNotasFiscais.TipoNotaFiscal == "S" ? "1" : "0";

            tipoDestinatarioComboBox.SelectedValue = ListaNotasFiscais.TipoNotaFiscal == "T" ? "E" : "R";

            empresaEmitenteComboBox.SelectedIndex = 0;

            // For entry notes the relationship combo keeps no preselected row.
            if (ListaNotasFiscais.TipoNotaFiscal != "E")
                relacionamentoDestinatarioComboBox.SelectedIndex = 0;

            Item.transp_modFrete = "0";

            // Only outgoing model-55 notes read the default freight parameter; a null or empty
            // parameter keeps "0".
            if (Item.ide_mod == "55" && Item.ide_tpNF == "1")
            {
                string TipoFrete = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Ralritor.Parametros.E_TIPO_FRETE_PADRAO_NFE);

                if (!string.IsNullOrEmpty(TipoFrete))
                {
                    Item.transp_modFrete = TipoFrete;
                }
            }

            // For type "T" the model is forced to "55" whatever ModeloNotaFiscal says, and the
            // emitter panel stays visible for the user to choose.
            if (ListaNotasFiscais.TipoNotaFiscal == "T")
            {
                dataHoraMovimentoLabel.Content = "Data/Hora Entrada  ";
                tipoRemetenteComboBox.Visibility = Visibility.Collapsed;
                tipoRemetenteComboBox.SelectedValue = "R";
                Item.codi_empresa_destinatario = Login.EmpresaRegistrada.codi_empresa;
                Item.ide_mod = "55";
                Item.ide_emit_crt = Login.EmpresaRegistrada.codi_regime_tributario;
                Item.ide_nNF = 0;
                Item.tipo_destinatario = "E";
            }
            else
            {
                // StoreWins reloads the emitter rows from the database, so the next number and
                // series are not stale cached values.
                Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins,
                    Contexto.fiscal_emissor_nf);

                // First throws InvalidOperationException if the registered company has no emitter
                // row.
                var Emissor = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);

                Item.codi_empresa_emitente = Login.EmpresaRegistrada.codi_empresa;
                empresaEmitenteStackPanel.Visibility = Visibility.Collapsed;

                // A null series or number falls back to "1" or 1. Models other than "55" and "65"
                // leave both unset.
                if (ListaNotasFiscais.ModeloNotaFiscal == "55")
                {
                    Item.ide_serie = Emissor.nume_serie_nfe ?? "1";
                    Item.ide_nNF = Emissor.nume_proxima_nfe ?? 1;
                }
                else if (ListaNotasFiscais.ModeloNotaFiscal == "65")
                {
                    Item.ide_serie = Emissor.nume_serie_nfce ?? "1";
                    Item.ide_nNF = Emissor.nume_proxima_nfce ?? 1;
                }

                relacionamentoDestinatarioComboBox.SelectedValue = null;
                Item.codi_relacionamento_destinatario = 0;

                if (ListaNotasFiscais.TipoNotaFiscal == "E")
                {
                    Item.codi_empresa_destinatario = Login.EmpresaRegistrada.codi_empresa;
                    dataHoraMovimentoLabel.Content = "Data/Hora Entrada";
                    Item.tipo_destinatario = "E";
                }
                else
                {
                    dataHoraMovimentoLabel.Content = "Data/Hora Saída";
                    Item.tipo_destinatario = "R";
                    // Only outgoing notes carry the grain shipment code.
                    Item.codi_embarque_grao_comercial = CodigoEmbarqueGraoComercial;
                }

                Item.ide_emit_crt = Login.EmpresaRegistrada.codi_regime_tributario;

                if (ListaNotasFiscais.ModeloNotaFiscal == "55")
                {
                    Item.infAdic_infCpl = Emissor.info_adicionais_contribuinte;
                    Item.infAdic_infAdFisco = Emissor.info_adicionais_fisco;
                }
                else
                {
                    Item.infAdic_infCpl = Emissor.info_adicionais_nfce;
                    // For models other than "55", a Return key press is simulated right after the
                    // NFC-e info is filled.
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                }

            }

            sistema_municipio sm = Login.EmpresaRegistrada.sistema_municipio;

            // int.Parse throws if the municipality's IBGE code is null or not numeric.
            Item.ide_codi_cMunFG = int.Parse(sm.codi_ibge);
            // The state abbreviation is converted to its code and stored as text.
            Item.ide_cUF = new ConversorUfCodigo().Convert(sm.esta_municipio, null, null, null).ToString();

            // The handler is called directly with null arguments so the controls follow the
            // tipo_destinatario set above.
            tipoDestinatarioComboBox_SourceUpdated(null, null);

            DetalheNotaFiscal.View.MoveCurrentTo(Item);
            DataContext = Item;

            // Focus waits until the field is visible, because a hidden control cannot take focus.
            PrimeiroCampo.IsVisibleChanged +=
                (sender, args) => PrimeiroCampo.Focus();
        }
    }
}
