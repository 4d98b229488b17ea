using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace Dalvatec {
    /// <summary>
    /// Return header for one sale. IsReference=true lets data-contract serialization keep shared
    /// references and cycles between entities instead of copying them, and Serializable allows
    /// binary serialization of the tracked object.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_devolucao_venda")]
    public class ralritor_devolucao_venda : EntityObject {
        /// <summary>
        /// Factory that sets only the non-nullable key; every other column on this type is nullable
        /// and may stay unset until saved.
        /// </summary>
        public static ralritor_devolucao_venda Createsupra_devolucao_venda(int codi_devolucao_venda) {
            ralritor_devolucao_venda ralritor_devolucao_venda = new ralritor_devolucao_venda();
            ralritor_devolucao_venda.codi_devolucao_venda = codi_devolucao_venda;
            return ralritor_devolucao_venda;
        }
        private int _codi_devolucao_venda;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_devolucao_venda {
            get {
                return _codi_devolucao_venda;
            }
            set {
                // The early return on an unchanged value matters because EF rejects changes to a
                // key property on an attached entity; reassigning the same key is a no-op, while a
                // different value on a tracked object throws inside the change notifications.
                if (_codi_devolucao_venda != value) {
                    // The Changing report must come before the field write and the Changed report
                    // after it, so the state manager can capture the original value and mark the
                    // property modified; writing the field directly would leave the change
                    // unsaved.
                    ReportPropertyChanging("codi_devolucao_venda");
                    // SetValidValue for a non-nullable int only returns the value; the call is
                    // kept so every property goes through the same validation path.
                    _codi_devolucao_venda = StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                    ReportPropertyChanged("codi_devolucao_venda");
                }
            }
        }
        private Nullable<short> _codi_empresa;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_empresa {
            get {
                return _codi_empresa;
            }
            // Unlike the key setter, this setter reports a change even when the new value equals
            // the old one, so assigning the same value still marks the property modified.
            set {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<int> _codi_venda;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_venda {
            get {
                return _codi_venda;
            }
            set {
                ReportPropertyChanging("codi_venda");
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
            }
        }
        private Nullable<int> _codi_venda_parcela;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_venda_parcela {
            get {
                return _codi_venda_parcela;
            }
            set {
                ReportPropertyChanging("codi_venda_parcela");
                _codi_venda_parcela = StructuralObject.SetValidValue(value, "codi_venda_parcela");
                ReportPropertyChanged("codi_venda_parcela");
            }
        }
        private Nullable<short> _codi_usuario_responsavel;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_usuario_responsavel {
            get {
                return _codi_usuario_responsavel;
            }
            set {
                ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
            }
        }
        private Nullable<short> _codi_usuario_impressao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_usuario_impressao {
            get {
                return _codi_usuario_impressao;
            }
            set {
                ReportPropertyChanging("codi_usuario_impressao");
                _codi_usuario_impressao = StructuralObject.SetValidValue(value, "codi_usuario_impressao");
                ReportPropertyChanged("codi_usuario_impressao");
            }
        }
        private String _nome_cliente;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String nome_cliente {
            get {
                return _nome_cliente;
            }
            set {
                ReportPropertyChanging("nome_cliente");
                // The true argument marks the string as nullable, so null is accepted; passing
                // false would make SetValidValue throw on null.
                _nome_cliente = StructuralObject.SetValidValue(value, true, "nome_cliente");
                ReportPropertyChanged("nome_cliente");
            }
        }
        private String _nome_consumidor;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String nome_consumidor {
            get {
                return _nome_consumidor;
            }
            set {
                ReportPropertyChanging("nome_consumidor");
                _nome_consumidor = StructuralObject.SetValidValue(value, true, "nome_consumidor");
                ReportPropertyChanged("nome_consumidor");
            }
        }
        private String _nume_cpf_cnpj_consumidor;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String nume_cpf_cnpj_consumidor {
            get {
                return _nume_cpf_cnpj_consumidor;
            }
            set {
                ReportPropertyChanging("nume_cpf_cnpj_consumidor");
                _nume_cpf_cnpj_consumidor = StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj_consumidor");
                ReportPropertyChanged("nume_cpf_cnpj_consumidor");
            }
        }
        private String _nome_consumidor_devolucao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String nome_consumidor_devolucao {
            get {
                return _nome_consumidor_devolucao;
            }
            set {
                ReportPropertyChanging("nome_consumidor_devolucao");
                _nome_consumidor_devolucao = StructuralObject.SetValidValue(value, true, "nome_consumidor_devolucao");
                ReportPropertyChanged("nome_consumidor_devolucao");
            }
        }
        private String _nume_cpf_cnpj_consumidor_devolucao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String nume_cpf_cnpj_consumidor_devolucao {
            get {
                return _nume_cpf_cnpj_consumidor_devolucao;
            }
            set {
                ReportPropertyChanging("nume_cpf_cnpj_consumidor_devolucao");
                _nume_cpf_cnpj_consumidor_devolucao = StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj_consumidor_devolucao");
                ReportPropertyChanged("nume_cpf_cnpj_consumidor_devolucao");
            }
        }
        /// <summary>
        /// Sale date is stored apart from the return date so the two can differ; either may be
        /// null.
        /// </summary>
        private Nullable<System.DateTime> _data_venda;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_venda {
            get {
                return _data_venda;
            }
            set {
                ReportPropertyChanging("data_venda");
                _data_venda = StructuralObject.SetValidValue(value, "data_venda");
                ReportPropertyChanged("data_venda");
            }
        }
        private Nullable<System.DateTime> _data_devolucao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_devolucao {
            get {
                return _data_devolucao;
            }
            set {
                ReportPropertyChanging("data_devolucao");
                _data_devolucao = StructuralObject.SetValidValue(value, "data_devolucao");
                ReportPropertyChanged("data_devolucao");
            }
        }
        /// <summary>
        /// Time of day of the return is kept in its own TimeSpan column, separate from the return
        /// date; consumers combine the two when both are present.
        /// </summary>
        private Nullable<System.TimeSpan> _hora_devolucao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> hora_devolucao {
            get {
                return _hora_devolucao;
            }
            set {
                ReportPropertyChanging("hora_devolucao");
                _hora_devolucao = StructuralObject.SetValidValue(value, "hora_devolucao");
                ReportPropertyChanged("hora_devolucao");
            }
        }
        private String _situ_devolucao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String situ_devolucao {
            get {
                return _situ_devolucao;
            }
            set {
                ReportPropertyChanging("situ_devolucao");
                _situ_devolucao = StructuralObject.SetValidValue(value, true, "situ_devolucao");
                ReportPropertyChanged("situ_devolucao");
            }
        }
        /// <summary>
        /// Totals are decimal to avoid binary rounding on money; null means not yet computed rather
        /// than zero.
        /// </summary>
        private Nullable<decimal> _valo_total_devolucao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_total_devolucao {
            get {
                return _valo_total_devolucao;
            }
            set {
                ReportPropertyChanging("valo_total_devolucao");
                _valo_total_devolucao = StructuralObject.SetValidValue(value, "valo_total_devolucao");
                ReportPropertyChanged("valo_total_devolucao");
            }
        }
        private Nullable<decimal> _valo_total_troca;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_total_troca {
            get {
                return _valo_total_troca;
            }
            set {
                ReportPropertyChanging("valo_total_troca");
                _valo_total_troca = StructuralObject.SetValidValue(value, "valo_total_troca");
                ReportPropertyChanged("valo_total_troca");
            }
        }
        /// <summary>
        /// Balance between returned and exchanged amounts, held as its own column; nothing here
        /// derives it from the two totals, so callers must keep it in step.
        /// </summary>
        private Nullable<decimal> _valo_saldo_devolucao_troca;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_saldo_devolucao_troca {
            get {
                return _valo_saldo_devolucao_troca;
            }
            set {
                ReportPropertyChanging("valo_saldo_devolucao_troca");
                _valo_saldo_devolucao_troca = StructuralObject.SetValidValue(value, "valo_saldo_devolucao_troca");
                ReportPropertyChanged("valo_saldo_devolucao_troca");
            }
        }
        private Nullable<decimal> _valo_liquidado;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_liquidado {
            get {
                return _valo_liquidado;
            }
            set {
                ReportPropertyChanging("valo_liquidado");
                _valo_liquidado = StructuralObject.SetValidValue(value, "valo_liquidado");
                ReportPropertyChanged("valo_liquidado");
            }
        }
        private String _obse_devolucao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public String obse_devolucao {
            get {
                return _obse_devolucao;
            }
            set {
                ReportPropertyChanging("obse_devolucao");
                _obse_devolucao = StructuralObject.SetValidValue(value, true, "obse_devolucao");
                ReportPropertyChanged("obse_devolucao");
            }
        }
        /// <summary>
        /// Each tax document has both an internal code and a printed number; the same split is
        /// repeated for the NFe and NFC-e exchange documents below.
        /// </summary>
        private Nullable<int> _codi_nfe_devolucao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_nfe_devolucao {
            get {
                return _codi_nfe_devolucao;
            }
            set {
                ReportPropertyChanging("codi_nfe_devolucao");
                _codi_nfe_devolucao = StructuralObject.SetValidValue(value, "codi_nfe_devolucao");
                ReportPropertyChanged("codi_nfe_devolucao");
            }
        }
        private Nullable<int> _nume_nfe_devolucao;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> nume_nfe_devolucao {
            get {
                return _nume_nfe_devolucao;
            }
            set {
                ReportPropertyChanging("nume_nfe_devolucao");
                _nume_nfe_devolucao = StructuralObject.SetValidValue(value, "nume_nfe_devolucao");
                ReportPropertyChanged("nume_nfe_devolucao");
            }
        }
        private Nullable<int> _codi_nfe_troca;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_nfe_troca {
            get {
                return _codi_nfe_troca;
            }
            set {
                ReportPropertyChanging("codi_nfe_troca");
                _codi_nfe_troca = StructuralObject.SetValidValue(value, "codi_nfe_troca");
                ReportPropertyChanged("codi_nfe_troca");
            }
        }
        private Nullable<int> _nume_nfe_troca;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> nume_nfe_troca {
            get {
                return _nume_nfe_troca;
            }
            set {
                ReportPropertyChanging("nume_nfe_troca");
                _nume_nfe_troca = StructuralObject.SetValidValue(value, "nume_nfe_troca");
                ReportPropertyChanged("nume_nfe_troca");
            }
        }
        private Nullable<int> _codi_nfce_troca;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_nfce_troca {
            get {
                return _codi_nfce_troca;
            }
            set {
                ReportPropertyChanging("codi_nfce_troca");
                _codi_nfce_troca = StructuralObject.SetValidValue(value, "codi_nfce_troca");
                ReportPropertyChanged("codi_nfce_troca");
            }
        }
        private Nullable<int> _nume_nfce_troca;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> nume_nfce_troca {
            get {
                return _nume_nfce_troca;
            }
            set {
                ReportPropertyChanging("nume_nfce_troca");
                _nume_nfce_troca = StructuralObject.SetValidValue(value, "nume_nfce_troca");
                ReportPropertyChanged("nume_nfce_troca");
            }
        }
    }
    /// <summary>
    /// One returned line linked to its header through codi_devolucao_venda; that link is nullable
    /// here, so an item can exist without a header until it is set.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_devolucao_venda_item")]
    public class ralritor_devolucao_venda_item : EntityObject {
        /// <summary>
        /// Factory that takes every non-nullable column, so a new item cannot be saved with a
        /// required amount left at its default by oversight.
        /// </summary>
        public static ralritor_devolucao_venda_item Createsupra_devolucao_venda_item(int codi_devolucao_venda_item, decimal qtde_devolucao_produto, decimal valo_unitario, decimal valo_total, decimal cust_unitario, decimal cust_total, decimal valo_desconto, decimal perc_desconto) {
            ralritor_devolucao_venda_item ralritor_devolucao_venda_item = new ralritor_devolucao_venda_item();
            // The key is set first through its guarded setter; the remaining assignments each
            // raise change notifications on a detached object, which has no effect until it is
            // attached.
            ralritor_devolucao_venda_item.codi_devolucao_venda_item = codi_devolucao_venda_item;
            ralritor_devolucao_venda_item.qtde_devolucao_produto = qtde_devolucao_produto;
            ralritor_devolucao_venda_item.valo_unitario = valo_unitario;
            ralritor_devolucao_venda_item.valo_total = valo_total;
            ralritor_devolucao_venda_item.cust_unitario = cust_unitario;
            ralritor_devolucao_venda_item.cust_total = cust_total;
            ralritor_devolucao_venda_item.valo_desconto = valo_desconto;
            ralritor_devolucao_venda_item.perc_desconto = perc_desconto;
            return ralritor_devolucao_venda_item;
        }
        private int _codi_devolucao_venda_item;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_devolucao_venda_item {
            get {
                return _codi_devolucao_venda_item;
            }
            set {
                // Same key guard as on the header: an unchanged key is skipped so an attached item
                // does not fail on reassignment.
                if (_codi_devolucao_venda_item != value) {
                    ReportPropertyChanging("codi_devolucao_venda_item");
                    _codi_devolucao_venda_item = StructuralObject.SetValidValue(value, "codi_devolucao_venda_item");
                    ReportPropertyChanged("codi_devolucao_venda_item");
                }
            }
        }
        /// <summary>
        /// Nullable reference to the header key; nothing here enforces that the referenced return
        /// exists.
        /// </summary>
        private Nullable<int> _codi_devolucao_venda;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_devolucao_venda {
            get {
                return _codi_devolucao_venda;
            }
            set {
                ReportPropertyChanging("codi_devolucao_venda");
                _codi_devolucao_venda = StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                ReportPropertyChanged("codi_devolucao_venda");
            }
        }
        private Nullable<int> _codi_produto;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_produto {
            get {
                return _codi_produto;
            }
            set {
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<short> _codi_combinacao_grade;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_combinacao_grade {
            get {
                return _codi_combinacao_grade;
            }
            set {
                ReportPropertyChanging("codi_combinacao_grade");
                _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                ReportPropertyChanged("codi_combinacao_grade");
            }
        }
        /// <summary>
        /// Piece length held as a decimal alongside the unit of measure; it may be null for items
        /// not sold by length.
        /// </summary>
        private Nullable<decimal> _comp_peca_metro;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> comp_peca_metro {
            get {
                return _comp_peca_metro;
            }
            set {
                ReportPropertyChanging("comp_peca_metro");
                _comp_peca_metro = StructuralObject.SetValidValue(value, "comp_peca_metro");
                ReportPropertyChanged("comp_peca_metro");
            }
        }
        private Nullable<short> _codi_unidade_medida;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_unidade_medida {
            get {
                return _codi_unidade_medida;
            }
            set {
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
            }
        }
        /// <summary>
        /// Quantity is decimal, not integer, so fractional amounts can be returned; it is required
        /// and defaults to 0 if never set.
        /// </summary>
        private decimal _qtde_devolucao_produto;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal qtde_devolucao_produto {
            get {
                return _qtde_devolucao_produto;
            }
            set {
                ReportPropertyChanging("qtde_devolucao_produto");
                _qtde_devolucao_produto = StructuralObject.SetValidValue(value, "qtde_devolucao_produto");
                ReportPropertyChanged("qtde_devolucao_produto");
            }
        }
        private decimal _valo_unitario;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_unitario {
            get {
                return _valo_unitario;
            }
            set {
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
            }
        }
        /// <summary>
        /// Line total is stored, not computed; the code does not tie it to quantity times unit
        /// price, so both must be kept consistent by the caller.
        /// </summary>
        private decimal _valo_total;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_total {
            get {
                return _valo_total;
            }
            set {
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }
        /// <summary>
        /// Unit and total cost are kept with the sale values so the returned goods are valued at
        /// cost as well as at price.
        /// </summary>
        private decimal _cust_unitario;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal cust_unitario {
            get {
                return _cust_unitario;
            }
            set {
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
            }
        }
        private decimal _cust_total;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal cust_total {
            get {
                return _cust_total;
            }
            set {
                ReportPropertyChanging("cust_total");
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
            }
        }
        /// <summary>
        /// Discount is held both as an amount and as a percentage, and neither is derived from the
        /// other here; a change to one does not update the other.
        /// </summary>
        private decimal _valo_desconto;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_desconto {
            get {
                return _valo_desconto;
            }
            set {
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }
        /// <summary>
        /// Required like the other amounts; a zero percentage is a valid value and does not mean
        /// unset.
        /// </summary>
        private decimal _perc_desconto;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal perc_desconto {
            get {
                return _perc_desconto;
            }
            set {
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
    }
}
