using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="ralritor_mapa_bomba_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_mapa_bomba_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto ralritor_mapa_bomba_item novo.
        /// </summary>
        /// <param name="codi_mapa_bomba_item">Valor inicial da propriedade codi_mapa_bomba_item.</param>
        /// <param name="qtde_leitura_anterior">Valor inicial da propriedade qtde_leitura_anterior.</param>
        /// <param name="qtde_leitura_atual">Valor inicial da propriedade qtde_leitura_atual.</param>
        /// <param name="prec_unitario">Valor inicial da propriedade prec_unitario.</param>
        /// <param name="qtde_saida_litros">Valor inicial da propriedade qtde_saida_litros.</param>
        /// <param name="valo_total_saida">Valor inicial da propriedade valo_total_saida.</param>
        public static ralritor_mapa_bomba_item Createralritor_mapa_bomba_item(global::System.Int32 codi_mapa_bomba_item, global::System.Decimal qtde_leitura_anterior, global::System.Decimal qtde_leitura_atual, global::System.Decimal prec_unitario, global::System.Decimal qtde_saida_litros, global::System.Decimal valo_total_saida)
        {
            ralritor_mapa_bomba_item ralritor_mapa_bomba_item = new ralritor_mapa_bomba_item();
            ralritor_mapa_bomba_item.codi_mapa_bomba_item = codi_mapa_bomba_item;
            ralritor_mapa_bomba_item.qtde_leitura_anterior = qtde_leitura_anterior;
            ralritor_mapa_bomba_item.qtde_leitura_atual = qtde_leitura_atual;
            ralritor_mapa_bomba_item.prec_unitario = prec_unitario;
            ralritor_mapa_bomba_item.qtde_saida_litros = qtde_saida_litros;
            ralritor_mapa_bomba_item.valo_total_saida = valo_total_saida;
            return ralritor_mapa_bomba_item;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_mapa_bomba_item
        {
            get
            {
                return _codi_mapa_bomba_item;
            }
            set
            {
                if (_codi_mapa_bomba_item != value)
                {
                    Oncodi_mapa_bomba_itemChanging(value);
                    ReportPropertyChanging("codi_mapa_bomba_item");
                    _codi_mapa_bomba_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_mapa_bomba_item");
                    ReportPropertyChanged("codi_mapa_bomba_item");
                    Oncodi_mapa_bomba_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_mapa_bomba_item;
        partial void Oncodi_mapa_bomba_itemChanging(global::System.Int32 value);
        partial void Oncodi_mapa_bomba_itemChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_mapa_bomba
        {
            get
            {
                return _codi_mapa_bomba;
            }
            set
            {
                Oncodi_mapa_bombaChanging(value);
                ReportPropertyChanging("codi_mapa_bomba");
                _codi_mapa_bomba = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_mapa_bomba");
                ReportPropertyChanged("codi_mapa_bomba");
                Oncodi_mapa_bombaChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_mapa_bomba;
        partial void Oncodi_mapa_bombaChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_mapa_bombaChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                Oncodi_bomba_combustivelChanging(value);
                ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                ReportPropertyChanged("codi_bomba_combustivel");
                Oncodi_bomba_combustivelChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_bomba_combustivel;
        partial void Oncodi_bomba_combustivelChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_bomba_combustivelChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_leitura_anterior
        {
            get
            {
                return _qtde_leitura_anterior;
            }
            set
            {
                Onqtde_leitura_anteriorChanging(value);
                ReportPropertyChanging("qtde_leitura_anterior");
                _qtde_leitura_anterior = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_leitura_anterior");
                ReportPropertyChanged("qtde_leitura_anterior");
                Onqtde_leitura_anteriorChanged();
            }
        }
        private global::System.Decimal _qtde_leitura_anterior;
        partial void Onqtde_leitura_anteriorChanging(global::System.Decimal value);
        partial void Onqtde_leitura_anteriorChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_leitura_atual
        {
            get
            {
                return _qtde_leitura_atual;
            }
            set
            {
                Onqtde_leitura_atualChanging(value);
                ReportPropertyChanging("qtde_leitura_atual");
                _qtde_leitura_atual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_leitura_atual");
                ReportPropertyChanged("qtde_leitura_atual");
                Onqtde_leitura_atualChanged();
            }
        }
        private global::System.Decimal _qtde_leitura_atual;
        partial void Onqtde_leitura_atualChanging(global::System.Decimal value);
        partial void Onqtde_leitura_atualChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal prec_unitario
        {
            get
            {
                return _prec_unitario;
            }
            set
            {
                Onprec_unitarioChanging(value);
                ReportPropertyChanging("prec_unitario");
                _prec_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "prec_unitario");
                ReportPropertyChanged("prec_unitario");
                Onprec_unitarioChanged();
            }
        }
        private global::System.Decimal _prec_unitario;
        partial void Onprec_unitarioChanging(global::System.Decimal value);
        partial void Onprec_unitarioChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal qtde_saida_litros
        {
            get
            {
                return _qtde_saida_litros;
            }
            set
            {
                Onqtde_saida_litrosChanging(value);
                ReportPropertyChanging("qtde_saida_litros");
                _qtde_saida_litros = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_saida_litros");
                ReportPropertyChanged("qtde_saida_litros");
                Onqtde_saida_litrosChanged();
            }
        }
        private global::System.Decimal _qtde_saida_litros;
        partial void Onqtde_saida_litrosChanging(global::System.Decimal value);
        partial void Onqtde_saida_litrosChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_total_saida
        {
            get
            {
                return _valo_total_saida;
            }
            set
            {
                Onvalo_total_saidaChanging(value);
                ReportPropertyChanging("valo_total_saida");
                _valo_total_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_saida");
                ReportPropertyChanged("valo_total_saida");
                Onvalo_total_saidaChanged();
            }
        }
        private global::System.Decimal _valo_total_saida;
        partial void Onvalo_total_saidaChanging(global::System.Decimal value);
        partial void Onvalo_total_saidaChanged();

        #endregion
    }
}
