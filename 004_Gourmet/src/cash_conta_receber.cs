/*
 * Defines the receivable-account entity that the ObjectContext-style Entity Framework binds to the
 * cash_conta_receber type of the GourmetModelo model, with links to cash_conta_receber_rateio and
 * gourmet_mesa_controle_parcela rows. A static factory builds a new instance by pushing the seven
 * non-nullable values through the public setters. Scalar setters share one sequence (the key only
 * when its value differs): partial Changing hook, ReportPropertyChanging, SetValidValue and store
 * into a private backing field, ReportPropertyChanged, partial Changed hook. This sequence is what
 * lets a tracking context and PropertyChanged listeners see assignments. Navigation properties
 * keep no fields; they read and initialize collections held by the inherited RelationshipManager.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Gourmet
{
    #region Entidades
    [EdmEntityTypeAttribute(NamespaceName="GourmetModelo", Name="cash_conta_receber")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_conta_receber : EntityObject
    {
        #region Método de fábrica
    
        /// <summary>
        /// Criar um novo objeto de cash_conta_receber.
        /// </summary>
        /// <param name="codi_conta_receber">Valor inicial da propriedade codi_conta_receber.</param>
        /// <param name="stat_perdida">Valor inicial da propriedade stat_perdida.</param>
        /// <param name="codi_pedido_venda_semente">Valor inicial da propriedade codi_pedido_venda_semente.</param>
        /// <param name="codi_venda_grao_comercial">Valor inicial da propriedade codi_venda_grao_comercial.</param>
        /// <param name="nume_nfe">Valor inicial da propriedade nume_nfe.</param>
        /// <param name="valo_duplicata">Valor inicial da propriedade valo_duplicata.</param>
        /// <param name="stat_marcada">Valor inicial da propriedade stat_marcada.</param>
        public static cash_conta_receber Createcash_conta_receber(global::System.Int32 codi_conta_receber, global::System.Boolean stat_perdida, global::System.Int32 codi_pedido_venda_semente, global::System.Int16 codi_venda_grao_comercial, global::System.Int32 nume_nfe, global::System.Decimal valo_duplicata, global::System.Boolean stat_marcada)
        {
            // Creates the object with the parameterless constructor, then assigns through the
            // public setters rather than the backing fields, so the same validation and hooks run
            // as for any later assignment. Only the non-nullable members are taken here: every
            // nullable number, date and string starts as null, and the two navigation collections
            // are left for the RelationshipManager to create on first read.
            cash_conta_receber cash_conta_receber = new cash_conta_receber();
            // The key setter skips its body when the value already equals the field. Example:
            // Createcash_conta_receber(0, …) leaves codi_conta_receber at its default 0 with no
            // hooks or notifications fired for it, while Createcash_conta_receber(15, …) runs the
            // full sequence once and stores 15.
            cash_conta_receber.codi_conta_receber = codi_conta_receber;
            // Unlike the key, this and the following setters have no equality guard, so each of
            // these lines raises change notifications even when the argument equals the default
            // false, 0 or 0m.
            cash_conta_receber.stat_perdida = stat_perdida;
            cash_conta_receber.codi_pedido_venda_semente = codi_pedido_venda_semente;
            // codi_venda_grao_comercial is an Int16, so callers must supply a value within -32768
            // to 32767; the neighbouring codes are Int32 and take far larger numbers.
            cash_conta_receber.codi_venda_grao_comercial = codi_venda_grao_comercial;
            cash_conta_receber.nume_nfe = nume_nfe;
            // valo_duplicata is the only amount the factory requires; the other decimal amounts
            // such as valo_documento, valo_liquido and valo_aberto stay null until set separately.
            cash_conta_receber.valo_duplicata = valo_duplicata;
            cash_conta_receber.stat_marcada = stat_marcada;
            // The returned object is attached to no context yet; it reaches the database only
            // after a context adds it and saves changes.
            return cash_conta_receber;
        }
        #endregion
        #region Propriedades simples
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_conta_receber no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                // Comparing first means that assigning the current key again does nothing: no
                // hooks, no notifications and no write. Only this property has such a guard; every
                // other setter in the class reports a change on every assignment.
                if (_codi_conta_receber != value)
                {
                    // The Changing hook sees the proposed value while _codi_conta_receber still
                    // holds the old one; the Changed hook runs after the store, so it can read the
                    // new value through the getter.
                    Oncodi_conta_receberChanging(value);
                    // The string literal has to match the model member name;
                    // ReportPropertyChanging and ReportPropertyChanged identify the member by it,
                    // so renaming the property means changing these strings with it.
                    ReportPropertyChanging("codi_conta_receber");
                    // An Int32 has no null to reject, so SetValidValue returns the value unchanged
                    // and the assignment simply stores it.
                    _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                    // Raised only after the field holds the new value, so a listener reading the
                    // property in response already sees the updated key.
                    ReportPropertyChanged("codi_conta_receber");
                    Oncodi_conta_receberChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the key; DataContract serialization reads and writes it through the
        /// DataMember-marked property above.
        /// </summary>
        private global::System.Int32 _codi_conta_receber;
        /// <summary>
        /// Partial hook declarations: when no other part of this partial class supplies a body, C#
        /// removes the calls, and the setter behaves as if they were absent. The Changing hook
        /// returns void and gets a copy, so it cannot alter the value stored, but an exception
        /// thrown from it stops the assignment before the field changes.
        /// </summary>
        partial void Oncodi_conta_receberChanging(global::System.Int32 value);
        partial void Oncodi_conta_receberChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_empresa no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // No equality guard here: writing the same codi_empresa again still runs both
                // hooks and both reports, so change-tracking code sees an assignment even when
                // nothing differs.
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                // Nullable Int16: null is a valid value and clears the stored number;
                // SetValidValue returns it unchanged.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        /// <summary>
        /// Holds a 16-bit code, so values outside -32768 to 32767 can't be represented; null until
        /// something is assigned.
        /// </summary>
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_agrupamento no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_agrupamento
        {
            get
            {
                return _codi_agrupamento;
            }
            set
            {
                // If this Changing hook throws, ReportPropertyChanging has not run yet and the
                // field keeps its earlier value, so nothing is reported for the failed assignment.
                Oncodi_agrupamentoChanging(value);
                ReportPropertyChanging("codi_agrupamento");
                // Nullable Int32, wider than the Int16 codes such as codi_empresa; null is stored
                // as given.
                _codi_agrupamento = StructuralObject.SetValidValue(value, "codi_agrupamento");
                ReportPropertyChanged("codi_agrupamento");
                Oncodi_agrupamentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_agrupamento;
        partial void Oncodi_agrupamentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_agrupamentoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_provisao no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_provisao
        {
            get
            {
                return _codi_provisao;
            }
            set
            {
                Oncodi_provisaoChanging(value);
                ReportPropertyChanging("codi_provisao");
                // ReportPropertyChanging is raised before the store so that a tracking context can
                // capture the original codi_provisao before it is overwritten; moving the
                // assignment above it would lose that original value.
                _codi_provisao = StructuralObject.SetValidValue(value, "codi_provisao");
                ReportPropertyChanged("codi_provisao");
                Oncodi_provisaoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_provisao;
        partial void Oncodi_provisaoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_provisaoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_venda_ralritor no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda_ralritor
        {
            get
            {
                return _codi_venda_ralritor;
            }
            set
            {
                Oncodi_venda_ralritorChanging(value);
                ReportPropertyChanging("codi_venda_ralritor");
                // Stored exactly as given, including null; no check here links the number to any
                // other record.
                _codi_venda_ralritor = StructuralObject.SetValidValue(value, "codi_venda_ralritor");
                ReportPropertyChanged("codi_venda_ralritor");
                Oncodi_venda_ralritorChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_venda_ralritor;
        partial void Oncodi_venda_ralritorChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_venda_ralritorChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade tipo_origem no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_origem
        {
            get
            {
                return _tipo_origem;
            }
            set
            {
                Ontipo_origemChanging(value);
                ReportPropertyChanging("tipo_origem");
                // The true argument declares the member nullable, so null is stored; with false,
                // SetValidValue would reject null with a ConstraintException. No length or content
                // check happens, so any string passes.
                _tipo_origem = StructuralObject.SetValidValue(value, true, "tipo_origem");
                ReportPropertyChanged("tipo_origem");
                Ontipo_origemChanged();
            }
        }
        private global::System.String _tipo_origem;
        partial void Ontipo_origemChanging(global::System.String value);
        partial void Ontipo_origemChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_carteira_cobranca no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_carteira_cobranca
        {
            get
            {
                return _codi_carteira_cobranca;
            }
            set
            {
                Oncodi_carteira_cobrancaChanging(value);
                ReportPropertyChanging("codi_carteira_cobranca");
                // Nullable Int16 code: an unset wallet code is null rather than 0, so readers
                // should test HasValue before using Value.
                _codi_carteira_cobranca = StructuralObject.SetValidValue(value, "codi_carteira_cobranca");
                ReportPropertyChanged("codi_carteira_cobranca");
                Oncodi_carteira_cobrancaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_carteira_cobranca;
        partial void Oncodi_carteira_cobrancaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_carteira_cobrancaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade nume_documento no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                Onnume_documentoChanging(value);
                ReportPropertyChanging("nume_documento");
                // Kept as text, so leading zeros and non-digit characters survive, unlike
                // nume_nfe, which is an Int32.
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
                Onnume_documentoChanged();
            }
        }
        private global::System.String _nume_documento;
        partial void Onnume_documentoChanging(global::System.String value);
        partial void Onnume_documentoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade nume_parcela_atual no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_parcela_atual
        {
            get
            {
                return _nume_parcela_atual;
            }
            set
            {
                // No rule ties nume_parcela_atual to nume_parcela_total here; for instance a
                // current number of 5 with a total of 3 is stored without complaint, so any such
                // check must run before the assignment.
                Onnume_parcela_atualChanging(value);
                ReportPropertyChanging("nume_parcela_atual");
                _nume_parcela_atual = StructuralObject.SetValidValue(value, "nume_parcela_atual");
                ReportPropertyChanged("nume_parcela_atual");
                Onnume_parcela_atualChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_parcela_atual;
        partial void Onnume_parcela_atualChanging(Nullable<global::System.Int16> value);
        partial void Onnume_parcela_atualChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade nume_parcela_total no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_parcela_total
        {
            get
            {
                return _nume_parcela_total;
            }
            set
            {
                Onnume_parcela_totalChanging(value);
                ReportPropertyChanging("nume_parcela_total");
                // Also a nullable Int16; a null total alongside a non-null current number is
                // accepted as well.
                _nume_parcela_total = StructuralObject.SetValidValue(value, "nume_parcela_total");
                ReportPropertyChanged("nume_parcela_total");
                Onnume_parcela_totalChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_parcela_total;
        partial void Onnume_parcela_totalChanging(Nullable<global::System.Int16> value);
        partial void Onnume_parcela_totalChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade tipo_documento no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_documento
        {
            get
            {
                return _tipo_documento;
            }
            set
            {
                Ontipo_documentoChanging(value);
                ReportPropertyChanging("tipo_documento");
                // Null is accepted, as for every string member of this class, and an empty string
                // is stored as given too.
                _tipo_documento = StructuralObject.SetValidValue(value, true, "tipo_documento");
                ReportPropertyChanged("tipo_documento");
                Ontipo_documentoChanged();
            }
        }
        private global::System.String _tipo_documento;
        partial void Ontipo_documentoChanging(global::System.String value);
        partial void Ontipo_documentoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade obse_documento no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_documento
        {
            get
            {
                return _obse_documento;
            }
            set
            {
                Onobse_documentoChanging(value);
                ReportPropertyChanging("obse_documento");
                _obse_documento = StructuralObject.SetValidValue(value, true, "obse_documento");
                ReportPropertyChanged("obse_documento");
                Onobse_documentoChanged();
            }
        }
        private global::System.String _obse_documento;
        partial void Onobse_documentoChanging(global::System.String value);
        partial void Onobse_documentoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade data_emissao no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_emissao
        {
            get
            {
                return _data_emissao;
            }
            set
            {
                Ondata_emissaoChanging(value);
                ReportPropertyChanging("data_emissao");
                // Stored as given, time part and DateTime.Kind included; nothing here truncates it
                // to a date or compares it with data_vencimento.
                _data_emissao = StructuralObject.SetValidValue(value, "data_emissao");
                ReportPropertyChanged("data_emissao");
                Ondata_emissaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_emissao;
        partial void Ondata_emissaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_emissaoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade data_vencimento no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
                Ondata_vencimentoChanging(value);
                ReportPropertyChanging("data_vencimento");
                // No check that the due date falls on or after data_emissao; a due date before the
                // issue date is stored unchanged.
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
                Ondata_vencimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade data_recebimento no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_recebimento
        {
            get
            {
                return _data_recebimento;
            }
            set
            {
                Ondata_recebimentoChanging(value);
                ReportPropertyChanging("data_recebimento");
                // Null and non-null are both accepted at any time; nothing here sets or clears it
                // when situ_conta or valo_aberto changes, since each setter touches only its own
                // field.
                _data_recebimento = StructuralObject.SetValidValue(value, "data_recebimento");
                ReportPropertyChanged("data_recebimento");
                Ondata_recebimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_recebimento;
        partial void Ondata_recebimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_recebimentoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade valo_documento no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_documento
        {
            get
            {
                return _valo_documento;
            }
            set
            {
                Onvalo_documentoChanging(value);
                ReportPropertyChanging("valo_documento");
                // Decimal amounts are stored without rounding or sign checks; a negative value or
                // one with many decimal places passes SetValidValue as given.
                _valo_documento = StructuralObject.SetValidValue(value, "valo_documento");
                ReportPropertyChanged("valo_documento");
                Onvalo_documentoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_documento;
        partial void Onvalo_documentoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_documentoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade valo_liquido no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            set
            {
                Onvalo_liquidoChanging(value);
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
                Onvalo_liquidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_liquido;
        partial void Onvalo_liquidoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_liquidoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade valo_liquidado no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_liquidado
        {
            get
            {
                return _valo_liquidado;
            }
            set
            {
                Onvalo_liquidadoChanging(value);
                ReportPropertyChanging("valo_liquidado");
                _valo_liquidado = StructuralObject.SetValidValue(value, "valo_liquidado");
                ReportPropertyChanged("valo_liquidado");
                Onvalo_liquidadoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_liquidado;
        partial void Onvalo_liquidadoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_liquidadoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade valo_aberto no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_aberto
        {
            get
            {
                return _valo_aberto;
            }
            set
            {
                Onvalo_abertoChanging(value);
                ReportPropertyChanging("valo_aberto");
                // No computation links valo_aberto to valo_liquido and valo_liquidado: for example
                // liquido 100 and liquidado 40 do not make aberto 60 here, so code that updates
                // one amount must set the others itself.
                _valo_aberto = StructuralObject.SetValidValue(value, "valo_aberto");
                ReportPropertyChanged("valo_aberto");
                Onvalo_abertoChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_aberto;
        partial void Onvalo_abertoChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_abertoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_relacionamento no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                // Nullable Int16 reference code; only the number is kept, with no navigation
                // property in this class that resolves it.
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_safra no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                Oncodi_safraChanging(value);
                ReportPropertyChanging("codi_safra");
                // Nullable Int16 like codi_empresa; 0 and null are distinct states, since nothing
                // here maps one to the other.
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
                Oncodi_safraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_safra;
        partial void Oncodi_safraChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_safraChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_bandeira_cartao no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_bandeira_cartao
        {
            get
            {
                return _codi_bandeira_cartao;
            }
            set
            {
                Oncodi_bandeira_cartaoChanging(value);
                ReportPropertyChanging("codi_bandeira_cartao");
                // Optional, like tipo_operacao_cartao; nothing requires one of the two when the
                // other is set.
                _codi_bandeira_cartao = StructuralObject.SetValidValue(value, "codi_bandeira_cartao");
                ReportPropertyChanged("codi_bandeira_cartao");
                Oncodi_bandeira_cartaoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_bandeira_cartao;
        partial void Oncodi_bandeira_cartaoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_bandeira_cartaoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade tipo_operacao_cartao no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_operacao_cartao
        {
            get
            {
                return _tipo_operacao_cartao;
            }
            set
            {
                Ontipo_operacao_cartaoChanging(value);
                ReportPropertyChanging("tipo_operacao_cartao");
                // Free text with null allowed; it is stored even when codi_bandeira_cartao is
                // null.
                _tipo_operacao_cartao = StructuralObject.SetValidValue(value, true, "tipo_operacao_cartao");
                ReportPropertyChanged("tipo_operacao_cartao");
                Ontipo_operacao_cartaoChanged();
            }
        }
        private global::System.String _tipo_operacao_cartao;
        partial void Ontipo_operacao_cartaoChanging(global::System.String value);
        partial void Ontipo_operacao_cartaoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade situ_conta no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_conta
        {
            get
            {
                return _situ_conta;
            }
            set
            {
                Onsitu_contaChanging(value);
                ReportPropertyChanging("situ_conta");
                // Any string, including null, becomes the status; this class holds no list of
                // allowed values.
                _situ_conta = StructuralObject.SetValidValue(value, true, "situ_conta");
                ReportPropertyChanged("situ_conta");
                Onsitu_contaChanged();
            }
        }
        private global::System.String _situ_conta;
        partial void Onsitu_contaChanging(global::System.String value);
        partial void Onsitu_contaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade nume_fatura no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_fatura
        {
            get
            {
                return _nume_fatura;
            }
            set
            {
                Onnume_faturaChanging(value);
                ReportPropertyChanging("nume_fatura");
                _nume_fatura = StructuralObject.SetValidValue(value, true, "nume_fatura");
                ReportPropertyChanged("nume_fatura");
                Onnume_faturaChanged();
            }
        }
        private global::System.String _nume_fatura;
        partial void Onnume_faturaChanging(global::System.String value);
        partial void Onnume_faturaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade nume_ordem_duplicata no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_ordem_duplicata
        {
            get
            {
                return _nume_ordem_duplicata;
            }
            set
            {
                Onnume_ordem_duplicataChanging(value);
                ReportPropertyChanging("nume_ordem_duplicata");
                // A string, so comparisons and sorting are textual: "10" orders before "9".
                _nume_ordem_duplicata = StructuralObject.SetValidValue(value, true, "nume_ordem_duplicata");
                ReportPropertyChanged("nume_ordem_duplicata");
                Onnume_ordem_duplicataChanged();
            }
        }
        private global::System.String _nume_ordem_duplicata;
        partial void Onnume_ordem_duplicataChanging(global::System.String value);
        partial void Onnume_ordem_duplicataChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade valo_fatura no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_fatura
        {
            get
            {
                return _valo_fatura;
            }
            set
            {
                Onvalo_faturaChanging(value);
                ReportPropertyChanging("valo_fatura");
                // valo_fatura is kept apart from valo_duplicata and valo_documento; none of these
                // amounts is derived from another here.
                _valo_fatura = StructuralObject.SetValidValue(value, "valo_fatura");
                ReportPropertyChanged("valo_fatura");
                Onvalo_faturaChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_fatura;
        partial void Onvalo_faturaChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_faturaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade prac_pagamento no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String prac_pagamento
        {
            get
            {
                return _prac_pagamento;
            }
            set
            {
                Onprac_pagamentoChanging(value);
                ReportPropertyChanging("prac_pagamento");
                // Stored verbatim; any trimming or case normalization is up to the caller.
                _prac_pagamento = StructuralObject.SetValidValue(value, true, "prac_pagamento");
                ReportPropertyChanged("prac_pagamento");
                Onprac_pagamentoChanged();
            }
        }
        private global::System.String _prac_pagamento;
        partial void Onprac_pagamentoChanging(global::System.String value);
        partial void Onprac_pagamentoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_agrupamento_conta_receber_recebimento no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_agrupamento_conta_receber_recebimento
        {
            get
            {
                return _codi_agrupamento_conta_receber_recebimento;
            }
            set
            {
                Oncodi_agrupamento_conta_receber_recebimentoChanging(value);
                ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
                // Independent of codi_agrupamento: setting one leaves the other as it was.
                _codi_agrupamento_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
                ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
                Oncodi_agrupamento_conta_receber_recebimentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_agrupamento_conta_receber_recebimento;
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_agrupamento_conta_receber_recebimentoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade nume_boleto no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_boleto
        {
            get
            {
                return _nume_boleto;
            }
            set
            {
                Onnume_boletoChanging(value);
                ReportPropertyChanging("nume_boleto");
                // Held as text like the other document numbers; info_adicional_boleto is a
                // separate nullable string.
                _nume_boleto = StructuralObject.SetValidValue(value, true, "nume_boleto");
                ReportPropertyChanged("nume_boleto");
                Onnume_boletoChanged();
            }
        }
        private global::System.String _nume_boleto;
        partial void Onnume_boletoChanging(global::System.String value);
        partial void Onnume_boletoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade stat_perdida no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_perdida
        {
            get
            {
                return _stat_perdida;
            }
            set
            {
                Onstat_perdidaChanging(value);
                ReportPropertyChanging("stat_perdida");
                // Non-nullable in the model, hence a required factory argument; an instance
                // created with new instead starts at false.
                _stat_perdida = StructuralObject.SetValidValue(value, "stat_perdida");
                ReportPropertyChanged("stat_perdida");
                Onstat_perdidaChanged();
            }
        }
        private global::System.Boolean _stat_perdida;
        partial void Onstat_perdidaChanging(global::System.Boolean value);
        partial void Onstat_perdidaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_pedido_venda_semente no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_venda_semente
        {
            get
            {
                return _codi_pedido_venda_semente;
            }
            set
            {
                Oncodi_pedido_venda_sementeChanging(value);
                ReportPropertyChanging("codi_pedido_venda_semente");
                // Non-nullable Int32, so an absent order can't be expressed as null; an instance
                // not built by the factory carries 0 until assigned.
                _codi_pedido_venda_semente = StructuralObject.SetValidValue(value, "codi_pedido_venda_semente");
                ReportPropertyChanged("codi_pedido_venda_semente");
                Oncodi_pedido_venda_sementeChanged();
            }
        }
        private global::System.Int32 _codi_pedido_venda_semente;
        partial void Oncodi_pedido_venda_sementeChanging(global::System.Int32 value);
        partial void Oncodi_pedido_venda_sementeChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_venda_grao_comercial no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_venda_grao_comercial
        {
            get
            {
                return _codi_venda_grao_comercial;
            }
            set
            {
                Oncodi_venda_grao_comercialChanging(value);
                ReportPropertyChanging("codi_venda_grao_comercial");
                _codi_venda_grao_comercial = StructuralObject.SetValidValue(value, "codi_venda_grao_comercial");
                ReportPropertyChanged("codi_venda_grao_comercial");
                Oncodi_venda_grao_comercialChanged();
            }
        }
        private global::System.Int16 _codi_venda_grao_comercial;
        partial void Oncodi_venda_grao_comercialChanging(global::System.Int16 value);
        partial void Oncodi_venda_grao_comercialChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade nume_nfe no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_nfe
        {
            get
            {
                return _nume_nfe;
            }
            set
            {
                Onnume_nfeChanging(value);
                ReportPropertyChanging("nume_nfe");
                // nume_nfe is an Int32, so it ranges up to 2,147,483,647 and keeps no leading
                // zeros, unlike the string document numbers.
                _nume_nfe = StructuralObject.SetValidValue(value, "nume_nfe");
                ReportPropertyChanged("nume_nfe");
                Onnume_nfeChanged();
            }
        }
        private global::System.Int32 _nume_nfe;
        partial void Onnume_nfeChanging(global::System.Int32 value);
        partial void Onnume_nfeChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade valo_duplicata no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_duplicata
        {
            get
            {
                return _valo_duplicata;
            }
            set
            {
                Onvalo_duplicataChanging(value);
                ReportPropertyChanging("valo_duplicata");
                // Non-nullable decimal: the empty state is 0m, never null, and the factory demands
                // an explicit value.
                _valo_duplicata = StructuralObject.SetValidValue(value, "valo_duplicata");
                ReportPropertyChanged("valo_duplicata");
                Onvalo_duplicataChanged();
            }
        }
        private global::System.Decimal _valo_duplicata;
        partial void Onvalo_duplicataChanging(global::System.Decimal value);
        partial void Onvalo_duplicataChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade info_adicional_boleto no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicional_boleto
        {
            get
            {
                return _info_adicional_boleto;
            }
            set
            {
                Oninfo_adicional_boletoChanging(value);
                ReportPropertyChanging("info_adicional_boleto");
                // Nullable text; no length limit is enforced in this setter.
                _info_adicional_boleto = StructuralObject.SetValidValue(value, true, "info_adicional_boleto");
                ReportPropertyChanged("info_adicional_boleto");
                Oninfo_adicional_boletoChanged();
            }
        }
        private global::System.String _info_adicional_boleto;
        partial void Oninfo_adicional_boletoChanging(global::System.String value);
        partial void Oninfo_adicional_boletoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_atend_medico no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_atend_medico
        {
            get
            {
                return _codi_atend_medico;
            }
            set
            {
                Oncodi_atend_medicoChanging(value);
                ReportPropertyChanging("codi_atend_medico");
                // Nullable Int32 code; the class keeps only the number, with no navigation
                // property for it.
                _codi_atend_medico = StructuralObject.SetValidValue(value, "codi_atend_medico");
                ReportPropertyChanged("codi_atend_medico");
                Oncodi_atend_medicoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_atend_medico;
        partial void Oncodi_atend_medicoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_atend_medicoChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade stat_marcada no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_marcada
        {
            get
            {
                return _stat_marcada;
            }
            set
            {
                Onstat_marcadaChanging(value);
                ReportPropertyChanging("stat_marcada");
                // Required in the model like stat_perdida; the two flags are independent, and no
                // other setter changes either of them.
                _stat_marcada = StructuralObject.SetValidValue(value, "stat_marcada");
                ReportPropertyChanged("stat_marcada");
                Onstat_marcadaChanged();
            }
        }
        private global::System.Boolean _stat_marcada;
        partial void Onstat_marcadaChanging(global::System.Boolean value);
        partial void Onstat_marcadaChanged();
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade codi_contrato_recorrencia no modelo.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_contrato_recorrencia
        {
            get
            {
                return _codi_contrato_recorrencia;
            }
            set
            {
                Oncodi_contrato_recorrenciaChanging(value);
                ReportPropertyChanging("codi_contrato_recorrencia");
                // Nullable Int32, null until assigned; set through the same hook and report
                // sequence as the other members.
                _codi_contrato_recorrencia = StructuralObject.SetValidValue(value, "codi_contrato_recorrencia");
                ReportPropertyChanged("codi_contrato_recorrencia");
                Oncodi_contrato_recorrenciaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_contrato_recorrencia;
        partial void Oncodi_contrato_recorrenciaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_contrato_recorrenciaChanged();
        #endregion
    
    
        #region propriedades de Navegação
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade cash_conta_recebercash_conta_receber_rateio no modelo.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber_rateio")]
        public EntityCollection<cash_conta_receber_rateio> cash_conta_receber_rateio
        {
            get
            {
                // Nothing is cached on the entity: each read asks the RelationshipManager for the
                // collection named by the association and target role, which creates it on first
                // use. Both strings must match the association and end names in GourmetModelo.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_receber_rateio>("GourmetModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber_rateio");
            }
            set
            {
                // A null assignment is ignored, so the collection can't be cleared this way. A
                // non-null collection, such as one produced by DataContract deserialization, is
                // wired into this entity's relationship manager under the same names the getter
                // uses.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_receber_rateio>("GourmetModelo.cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber_rateio", value);
                }
            }
        }
    
        /// <summary>
        /// Não há nenhuma documentação para a propriedade cash_conta_recebergourmet_mesa_controle_parcela no modelo.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("GourmetModelo", "cash_conta_recebergourmet_mesa_controle_parcela", "gourmet_mesa_controle_parcela")]
        public EntityCollection<gourmet_mesa_controle_parcela> gourmet_mesa_controle_parcela
        {
            get
            {
                // Same pattern as cash_conta_receber_rateio, for gourmet_mesa_controle_parcela.
                // XmlIgnore and SoapIgnore keep it out of XML and SOAP serialization, while
                // DataMember keeps it in DataContract output, where IsReference=true on the class
                // writes back-references as references rather than nested copies.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<gourmet_mesa_controle_parcela>("GourmetModelo.cash_conta_recebergourmet_mesa_controle_parcela", "gourmet_mesa_controle_parcela");
            }
            set
            {
                // Null is ignored here too; a non-null collection goes to
                // InitializeRelatedCollection with the getter's relationship and role names, so
                // both accessors refer to the same collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<gourmet_mesa_controle_parcela>("GourmetModelo.cash_conta_recebergourmet_mesa_controle_parcela", "gourmet_mesa_controle_parcela", value);
                }
            }
        }
        #endregion

    }
    #endregion
}
