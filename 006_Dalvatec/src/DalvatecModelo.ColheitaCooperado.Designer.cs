using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Dalvatec
{
    #region Entities
    
    /// <summary>
    /// No Metadoc comments were found for this item.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_colheita_cooperado")]
    [Serializable(), DataContractAttribute(IsReference=true)]
    public partial class farms_colheita_cooperado : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new farms_colheita_cooperado object.
        /// </summary>
        /// <param name="codi_colheita_cooperado">Initial value of the codi_colheita_cooperado property.</param>
        public static farms_colheita_cooperado Createfarms_colheita_cooperado(global::System.Int32 codi_colheita_cooperado)
        {
            farms_colheita_cooperado farms_colheita_cooperado = new farms_colheita_cooperado();
            farms_colheita_cooperado.codi_colheita_cooperado = codi_colheita_cooperado;
            return farms_colheita_cooperado;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_colheita_cooperado
        {
            get
            {
                return _codi_colheita_cooperado;
            }
            set
            {
                if (_codi_colheita_cooperado != value)
                {
                    Oncodi_colheita_cooperadoChanging(value);
                    ReportPropertyChanging("codi_colheita_cooperado");
                    _codi_colheita_cooperado = StructuralObject.SetValidValue(value, "codi_colheita_cooperado");
                    ReportPropertyChanged("codi_colheita_cooperado");
                    Oncodi_colheita_cooperadoChanged();
                }
            }
        }
        private global::System.Int32 _codi_colheita_cooperado;
        partial void Oncodi_colheita_cooperadoChanging(global::System.Int32 value);
        partial void Oncodi_colheita_cooperadoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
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
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
                Oncodi_safraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_safra;
        partial void Oncodi_safraChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_safraChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_variedade
        {
            get
            {
                return _codi_variedade;
            }
            set
            {
                Oncodi_variedadeChanging(value);
                ReportPropertyChanging("codi_variedade");
                _codi_variedade = StructuralObject.SetValidValue(value, "codi_variedade");
                ReportPropertyChanged("codi_variedade");
                Oncodi_variedadeChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_variedade;
        partial void Oncodi_variedadeChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_variedadeChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> nume_colheita_cooperado
        {
            get
            {
                return _nume_colheita_cooperado;
            }
            set
            {
                Onume_colheita_cooperadoChanging(value);
                ReportPropertyChanging("nume_colheita_cooperado");
                _nume_colheita_cooperado = StructuralObject.SetValidValue(value, "nume_colheita_cooperado");
                ReportPropertyChanged("nume_colheita_cooperado");
                Onume_colheita_cooperadoChanged();
            }
        }
        private Nullable<global::System.Int16> _nume_colheita_cooperado;
        partial void Onume_colheita_cooperadoChanging(Nullable<global::System.Int16> value);
        partial void Onume_colheita_cooperadoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_ticket_balanca
        {
            get
            {
                return _nume_ticket_balanca;
            }
            set
            {
                Onume_ticket_balancaChanging(value);
                ReportPropertyChanging("nume_ticket_balanca");
                _nume_ticket_balanca = StructuralObject.SetValidValue(value, true, "nume_ticket_balanca");
                ReportPropertyChanged("nume_ticket_balanca");
                Onume_ticket_balancaChanged();
            }
        }
        private global::System.String _nume_ticket_balanca;
        partial void Onume_ticket_balancaChanging(global::System.String value);
        partial void Onume_ticket_balancaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_colheita_cooperado
        {
            get
            {
                return _data_colheita_cooperado;
            }
            set
            {
                Odata_colheita_cooperadoChanging(value);
                ReportPropertyChanging("data_colheita_cooperado");
                _data_colheita_cooperado = StructuralObject.SetValidValue(value, "data_colheita_cooperado");
                ReportPropertyChanged("data_colheita_cooperado");
                Odata_colheita_cooperadoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_colheita_cooperado;
        partial void Odata_colheita_cooperadoChanging(Nullable<global::System.DateTime> value);
        partial void Odata_colheita_cooperadoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_cooperado
        {
            get
            {
                return _codi_cooperado;
            }
            set
            {
                Oncodi_cooperadoChanging(value);
                ReportPropertyChanging("codi_cooperado");
                _codi_cooperado = StructuralObject.SetValidValue(value, "codi_cooperado");
                ReportPropertyChanged("codi_cooperado");
                Oncodi_cooperadoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_cooperado;
        partial void Oncodi_cooperadoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_cooperadoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_nota_fiscal
        {
            get
            {
                return _nume_nota_fiscal;
            }
            set
            {
                Onume_nota_fiscalChanging(value);
                ReportPropertyChanging("nume_nota_fiscal");
                _nume_nota_fiscal = StructuralObject.SetValidValue(value, "nume_nota_fiscal");
                ReportPropertyChanged("nume_nota_fiscal");
                Onume_nota_fiscalChanged();
            }
        }
        private Nullable<global::System.Int32> _nume_nota_fiscal;
        partial void Onume_nota_fiscalChanging(Nullable<global::System.Int32> value);
        partial void Onume_nota_fiscalChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_armazem_proprio
        {
            get
            {
                return _codi_armazem_proprio;
            }
            set
            {
                Oncodi_armazem_proprioChanging(value);
                ReportPropertyChanging("codi_armazem_proprio");
                _codi_armazem_proprio = StructuralObject.SetValidValue(value, "codi_armazem_proprio");
                ReportPropertyChanged("codi_armazem_proprio");
                Oncodi_armazem_proprioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_armazem_proprio;
        partial void Oncodi_armazem_proprioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_armazem_proprioChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_bruto_carga
        {
            get
            {
                return _peso_bruto_carga;
            }
            set
            {
                Opeso_bruto_cargaChanging(value);
                ReportPropertyChanging("peso_bruto_carga");
                _peso_bruto_carga = StructuralObject.SetValidValue(value, "peso_bruto_carga");
                ReportPropertyChanged("peso_bruto_carga");
                Opeso_bruto_cargaChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_bruto_carga;
        partial void Opeso_bruto_cargaChanging(Nullable<global::System.Decimal> value);
        partial void Opeso_bruto_cargaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_tara_caminhao
        {
            get
            {
                return _peso_tara_caminhao;
            }
            set
            {
                Opeso_tara_caminhaoChanging(value);
                ReportPropertyChanging("peso_tara_caminhao");
                _peso_tara_caminhao = StructuralObject.SetValidValue(value, "peso_tara_caminhao");
                ReportPropertyChanged("peso_tara_caminhao");
                Opeso_tara_caminhaoChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_tara_caminhao;
        partial void Opeso_tara_caminhaoChanging(Nullable<global::System.Decimal> value);
        partial void Opeso_tara_caminhaoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_bruto_colhido
        {
            get
            {
                return _peso_bruto_colhido;
            }
            set
            {
                Opeso_bruto_colhidoChanging(value);
                ReportPropertyChanging("peso_bruto_colhido");
                _peso_bruto_colhido = StructuralObject.SetValidValue(value, "peso_bruto_colhido");
                ReportPropertyChanged("peso_bruto_colhido");
                Opeso_bruto_colhidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_bruto_colhido;
        partial void Opeso_bruto_colhidoChanging(Nullable<global::System.Decimal> value);
        partial void Opeso_bruto_colhidoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                Oncodi_transportadorChanging(value);
                ReportPropertyChanging("codi_transportador");
                _codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
                ReportPropertyChanged("codi_transportador");
                Oncodi_transportadorChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_transportador;
        partial void Oncodi_transportadorChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_transportadorChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> fret_tonelada
        {
            get
            {
                return _fret_tonelada;
            }
            set
            {
                Ofret_toneladaChanging(value);
                ReportPropertyChanging("fret_tonelada");
                _fret_tonelada = StructuralObject.SetValidValue(value, "fret_tonelada");
                ReportPropertyChanged("fret_tonelada");
                Ofret_toneladaChanged();
            }
        }
        private Nullable<global::System.Decimal> _fret_tonelada;
        partial void Ofret_toneladaChanging(Nullable<global::System.Decimal> value);
        partial void Ofret_toneladaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                Oncodi_veiculo_maquinaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_maquinaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_umidade
        {
            get
            {
                return _perc_umidade;
            }
            set
            {
                Operc_umidadeChanging(value);
                ReportPropertyChanging("perc_umidade");
                _perc_umidade = StructuralObject.SetValidValue(value, "perc_umidade");
                ReportPropertyChanged("perc_umidade");
                Operc_umidadeChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_umidade;
        partial void Operc_umidadeChanging(Nullable<global::System.Decimal> value);
        partial void Operc_umidadeChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto_umidade
        {
            get
            {
                return _perc_desconto_umidade;
            }
            set
            {
                Operc_desconto_umidadeChanging(value);
                ReportPropertyChanging("perc_desconto_umidade");
                _perc_desconto_umidade = StructuralObject.SetValidValue(value, "perc_desconto_umidade");
                ReportPropertyChanged("perc_desconto_umidade");
                Operc_desconto_umidadeChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_umidade;
        partial void Operc_desconto_umidadeChanging(Nullable<global::System.Decimal> value);
        partial void Operc_desconto_umidadeChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_desconto_umidade
        {
            get
            {
                return _peso_desconto_umidade;
            }
            set
            {
                Opeso_desconto_umidadeChanging(value);
                ReportPropertyChanging("peso_desconto_umidade");
                _peso_desconto_umidade = StructuralObject.SetValidValue(value, "peso_desconto_umidade");
                ReportPropertyChanged("peso_desconto_umidade");
                Opeso_desconto_umidadeChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_umidade;
        partial void Opeso_desconto_umidadeChanging(Nullable<global::System.Decimal> value);
        partial void Opeso_desconto_umidadeChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_impureza
        {
            get
            {
                return _perc_impureza;
            }
            set
            {
                Operc_impurezaChanging(value);
                ReportPropertyChanging("perc_impureza");
                _perc_impureza = StructuralObject.SetValidValue(value, "perc_impureza");
                ReportPropertyChanged("perc_impureza");
                Operc_impurezaChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_impureza;
        partial void Operc_impurezaChanging(Nullable<global::System.Decimal> value);
        partial void Operc_impurezaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto_impureza
        {
            get
            {
                return _perc_desconto_impureza;
            }
            set
            {
                Operc_desconto_impurezaChanging(value);
                ReportPropertyChanging("perc_desconto_impureza");
                _perc_desconto_impureza = StructuralObject.SetValidValue(value, "perc_desconto_impureza");
                ReportPropertyChanged("perc_desconto_impureza");
                Operc_desconto_impurezaChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_impureza;
        partial void Operc_desconto_impurezaChanging(Nullable<global::System.Decimal> value);
        partial void Operc_desconto_impurezaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_desconto_impureza
        {
            get
            {
                return _peso_desconto_impureza;
            }
            set
            {
                Opeso_desconto_impurezaChanging(value);
                ReportPropertyChanging("peso_desconto_impureza");
                _peso_desconto_impureza = StructuralObject.SetValidValue(value, "peso_desconto_impureza");
                ReportPropertyChanged("peso_desconto_impureza");
                Opeso_desconto_impurezaChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_impureza;
        partial void Opeso_desconto_impurezaChanging(Nullable<global::System.Decimal> value);
        partial void Opeso_desconto_impurezaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_percevejo
        {
            get
            {
                return _perc_percevejo;
            }
            set
            {
                Operc_percevejoChanging(value);
                ReportPropertyChanging("perc_percevejo");
                _perc_percevejo = StructuralObject.SetValidValue(value, "perc_percevejo");
                ReportPropertyChanged("perc_percevejo");
                Operc_percevejoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_percevejo;
        partial void Operc_percevejoChanging(Nullable<global::System.Decimal> value);
        partial void Operc_percevejoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto_percevejo
        {
            get
            {
                return _perc_desconto_percevejo;
            }
            set
            {
                Operc_desconto_percevejoChanging(value);
                ReportPropertyChanging("perc_desconto_percevejo");
                _perc_desconto_percevejo = StructuralObject.SetValidValue(value, "perc_desconto_percevejo");
                ReportPropertyChanged("perc_desconto_percevejo");
                Operc_desconto_percevejoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_percevejo;
        partial void Operc_desconto_percevejoChanging(Nullable<global::System.Decimal> value);
        partial void Operc_desconto_percevejoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_desconto_percevejo
        {
            get
            {
                return _peso_desconto_percevejo;
            }
            set
            {
                Opeso_desconto_percevejoChanging(value);
                ReportPropertyChanging("peso_desconto_percevejo");
                _peso_desconto_percevejo = StructuralObject.SetValidValue(value, "peso_desconto_percevejo");
                ReportPropertyChanged("peso_desconto_percevejo");
                Opeso_desconto_percevejoChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_percevejo;
        partial void Opeso_desconto_percevejoChanging(Nullable<global::System.Decimal> value);
        partial void Opeso_desconto_percevejoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_ardido
        {
            get
            {
                return _perc_ardido;
            }
            set
            {
                Operc_ardidoChanging(value);
                ReportPropertyChanging("perc_ardido");
                _perc_ardido = StructuralObject.SetValidValue(value, "perc_ardido");
                ReportPropertyChanged("perc_ardido");
                Operc_ardidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_ardido;
        partial void Operc_ardidoChanging(Nullable<global::System.Decimal> value);
        partial void Operc_ardidoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto_ardido
        {
            get
            {
                return _perc_desconto_ardido;
            }
            set
            {
                Operc_desconto_ardidoChanging(value);
                ReportPropertyChanging("perc_desconto_ardido");
                _perc_desconto_ardido = StructuralObject.SetValidValue(value, "perc_desconto_ardido");
                ReportPropertyChanged("perc_desconto_ardido");
                Operc_desconto_ardidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_ardido;
        partial void Operc_desconto_ardidoChanging(Nullable<global::System.Decimal> value);
        partial void Operc_desconto_ardidoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_desconto_ardido
        {
            get
            {
                return _peso_desconto_ardido;
            }
            set
            {
                Opeso_desconto_ardidoChanging(value);
                ReportPropertyChanging("peso_desconto_ardido");
                _peso_desconto_ardido = StructuralObject.SetValidValue(value, "peso_desconto_ardido");
                ReportPropertyChanged("peso_desconto_ardido");
                Opeso_desconto_ardidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_ardido;
        partial void Opeso_desconto_ardidoChanging(Nullable<global::System.Decimal> value);
        partial void Opeso_desconto_ardidoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_grao_quebrado
        {
            get
            {
                return _perc_grao_quebrado;
            }
            set
            {
                Operc_grao_quebradoChanging(value);
                ReportPropertyChanging("perc_grao_quebrado");
                _perc_grao_quebrado = StructuralObject.SetValidValue(value, "perc_grao_quebrado");
                ReportPropertyChanged("perc_grao_quebrado");
                Operc_grao_quebradoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_grao_quebrado;
        partial void Operc_grao_quebradoChanging(Nullable<global::System.Decimal> value);
        partial void Operc_grao_quebradoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto_grao_quebrado
        {
            get
            {
                return _perc_desconto_grao_quebrado;
            }
            set
            {
                Operc_desconto_grao_quebradoChanging(value);
                ReportPropertyChanging("perc_desconto_grao_quebrado");
                _perc_desconto_grao_quebrado = StructuralObject.SetValidValue(value, "perc_desconto_grao_quebrado");
                ReportPropertyChanged("perc_desconto_grao_quebrado");
                Operc_desconto_grao_quebradoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_grao_quebrado;
        partial void Operc_desconto_grao_quebradoChanging(Nullable<global::System.Decimal> value);
        partial void Operc_desconto_grao_quebradoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_desconto_grao_quebrado
        {
            get
            {
                return _peso_desconto_grao_quebrado;
            }
            set
            {
                Opeso_desconto_grao_quebradoChanging(value);
                ReportPropertyChanging("peso_desconto_grao_quebrado");
                _peso_desconto_grao_quebrado = StructuralObject.SetValidValue(value, "peso_desconto_grao_quebrado");
                ReportPropertyChanged("peso_desconto_grao_quebrado");
                Opeso_desconto_grao_quebradoChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_grao_quebrado;
        partial void Opeso_desconto_grao_quebradoChanging(Nullable<global::System.Decimal> value);
        partial void Opeso_desconto_grao_quebradoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_grao_verde
        {
            get
            {
                return _perc_grao_verde;
            }
            set
            {
                Operc_grao_verdeChanging(value);
                ReportPropertyChanging("perc_grao_verde");
                _perc_grao_verde = StructuralObject.SetValidValue(value, "perc_grao_verde");
                ReportPropertyChanged("perc_grao_verde");
                Operc_grao_verdeChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_grao_verde;
        partial void Operc_grao_verdeChanging(Nullable<global::System.Decimal> value);
        partial void Operc_grao_verdeChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto_grao_verde
        {
            get
            {
                return _perc_desconto_grao_verde;
            }
            set
            {
                Operc_desconto_grao_verdeChanging(value);
                ReportPropertyChanging("perc_desconto_grao_verde");
                _perc_desconto_grao_verde = StructuralObject.SetValidValue(value, "perc_desconto_grao_verde");
                ReportPropertyChanged("perc_desconto_grao_verde");
                Operc_desconto_grao_verdeChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_grao_verde;
        partial void Operc_desconto_grao_verdeChanging(Nullable<global::System.Decimal> value);
        partial void Operc_desconto_grao_verdeChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_desconto_grao_verde
        {
            get
            {
                return _peso_desconto_grao_verde;
            }
            set
            {
                Opeso_desconto_grao_verdeChanging(value);
                ReportPropertyChanging("peso_desconto_grao_verde");
                _peso_desconto_grao_verde = StructuralObject.SetValidValue(value, "peso_desconto_grao_verde");
                ReportPropertyChanged("peso_desconto_grao_verde");
                Opeso_desconto_grao_verdeChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_grao_verde;
        partial void Opeso_desconto_grao_verdeChanging(Nullable<global::System.Decimal> value);
        partial void Opeso_desconto_grao_verdeChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_avariado
        {
            get
            {
                return _perc_avariado;
            }
            set
            {
                Operc_avariadoChanging(value);
                ReportPropertyChanging("perc_avariado");
                _perc_avariado = StructuralObject.SetValidValue(value, "perc_avariado");
                ReportPropertyChanged("perc_avariado");
                Operc_avariadoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_avariado;
        partial void Operc_avariadoChanging(Nullable<global::System.Decimal> value);
        partial void Operc_avariadoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_desconto_avariado
        {
            get
            {
                return _perc_desconto_avariado;
            }
            set
            {
                Operc_desconto_avariadoChanging(value);
                ReportPropertyChanging("perc_desconto_avariado");
                _perc_desconto_avariado = StructuralObject.SetValidValue(value, "perc_desconto_avariado");
                ReportPropertyChanged("perc_desconto_avariado");
                Operc_desconto_avariadoChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_desconto_avariado;
        partial void Operc_desconto_avariadoChanging(Nullable<global::System.Decimal> value);
        partial void Operc_desconto_avariadoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_desconto_avariado
        {
            get
            {
                return _peso_desconto_avariado;
            }
            set
            {
                Opeso_desconto_avariadoChanging(value);
                ReportPropertyChanging("peso_desconto_avariado");
                _peso_desconto_avariado = StructuralObject.SetValidValue(value, "peso_desconto_avariado");
                ReportPropertyChanged("peso_desconto_avariado");
                Opeso_desconto_avariadoChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_avariado;
        partial void Opeso_desconto_avariadoChanging(Nullable<global::System.Decimal> value);
        partial void Opeso_desconto_avariadoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_desconto_total
        {
            get
            {
                return _peso_desconto_total;
            }
            set
            {
                Opeso_desconto_totalChanging(value);
                ReportPropertyChanging("peso_desconto_total");
                _peso_desconto_total = StructuralObject.SetValidValue(value, "peso_desconto_total");
                ReportPropertyChanged("peso_desconto_total");
                Opeso_desconto_totalChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_desconto_total;
        partial void Opeso_desconto_totalChanging(Nullable<global::System.Decimal> value);
        partial void Opeso_desconto_totalChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_liquido_colhido
        {
            get
            {
                return _peso_liquido_colhido;
            }
            set
            {
                Opeso_liquido_colhidoChanging(value);
                ReportPropertyChanging("peso_liquido_colhido");
                _peso_liquido_colhido = StructuralObject.SetValidValue(value, "peso_liquido_colhido");
                ReportPropertyChanged("peso_liquido_colhido");
                Opeso_liquido_colhidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_liquido_colhido;
        partial void Opeso_liquido_colhidoChanging(Nullable<global::System.Decimal> value);
        partial void Opeso_liquido_colhidoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_saco_carga
        {
            get
            {
                return _qtde_saco_carga;
            }
            set
            {
                Oqtde_saco_cargaChanging(value);
                ReportPropertyChanging("qtde_saco_carga");
                _qtde_saco_carga = StructuralObject.SetValidValue(value, "qtde_saco_carga");
                ReportPropertyChanged("qtde_saco_carga");
                Oqtde_saco_cargaChanged();
            }
        }
        private Nullable<global::System.Decimal> _qtde_saco_carga;
        partial void Oqtde_saco_cargaChanging(Nullable<global::System.Decimal> value);
        partial void Oqtde_saco_cargaChanged();

        #endregion

    }
    
    /// <summary>
    /// No Metadoc comments were found for this item.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_colheita_cooperado_colheitadeira_item")]
    [Serializable(), DataContractAttribute(IsReference=true)]
    public partial class farms_colheita_cooperado_colheitadeira_item : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new farms_colheita_cooperado_colheitadeira_item object.
        /// </summary>
        /// <param name="codi_colheita_cooperado_colheitadeira_item">Initial value of the codi_colheita_cooperado_colheitadeira_item property.</param>
        public static farms_colheita_cooperado_colheitadeira_item Createfarms_colheita_cooperado_colheitadeira_item(global::System.Int32 codi_colheita_cooperado_colheitadeira_item)
        {
            farms_colheita_cooperado_colheitadeira_item farms_colheita_cooperado_colheitadeira_item = new farms_colheita_cooperado_colheitadeira_item();
            farms_colheita_cooperado_colheitadeira_item.codi_colheita_cooperado_colheitadeira_item = codi_colheita_cooperado_colheitadeira_item;
            return farms_colheita_cooperado_colheitadeira_item;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_colheita_cooperado_colheitadeira_item
        {
            get
            {
                return _codi_colheita_cooperado_colheitadeira_item;
            }
            set
            {
                if (_codi_colheita_cooperado_colheitadeira_item != value)
                {
                    Oncodi_colheita_cooperado_colheitadeira_itemChanging(value);
                    ReportPropertyChanging("codi_colheita_cooperado_colheitadeira_item");
                    _codi_colheita_cooperado_colheitadeira_item = StructuralObject.SetValidValue(value, "codi_colheita_cooperado_colheitadeira_item");
                    ReportPropertyChanged("codi_colheita_cooperado_colheitadeira_item");
                    Oncodi_colheita_cooperado_colheitadeira_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_colheita_cooperado_colheitadeira_item;
        partial void Oncodi_colheita_cooperado_colheitadeira_itemChanging(global::System.Int32 value);
        partial void Oncodi_colheita_cooperado_colheitadeira_itemChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_colheita_cooperado
        {
            get
            {
                return _codi_colheita_cooperado;
            }
            set
            {
                Oncodi_colheita_cooperadoChanging(value);
                ReportPropertyChanging("codi_colheita_cooperado");
                _codi_colheita_cooperado = StructuralObject.SetValidValue(value, "codi_colheita_cooperado");
                ReportPropertyChanged("codi_colheita_cooperado");
                Oncodi_colheita_cooperadoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_colheita_cooperado;
        partial void Oncodi_colheita_cooperadoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_colheita_cooperadoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> peso_colhido
        {
            get
            {
                return _peso_colhido;
            }
            set
            {
                Opeso_colhidoChanging(value);
                ReportPropertyChanging("peso_colhido");
                _peso_colhido = StructuralObject.SetValidValue(value, "peso_colhido");
                ReportPropertyChanged("peso_colhido");
                Opeso_colhidoChanged();
            }
        }
        private Nullable<global::System.Decimal> _peso_colhido;
        partial void Opeso_colhidoChanging(Nullable<global::System.Decimal> value);
        partial void Opeso_colhidoChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_pagamento_colheita
        {
            get
            {
                return _perc_pagamento_colheita;
            }
            set
            {
                Operc_pagamento_colheitaChanging(value);
                ReportPropertyChanging("perc_pagamento_colheita");
                _perc_pagamento_colheita = StructuralObject.SetValidValue(value, "perc_pagamento_colheita");
                ReportPropertyChanged("perc_pagamento_colheita");
                Operc_pagamento_colheitaChanged();
            }
        }
        private Nullable<global::System.Decimal> _perc_pagamento_colheita;
        partial void Operc_pagamento_colheitaChanging(Nullable<global::System.Decimal> value);
        partial void Operc_pagamento_colheitaChanged();
        
        /// <summary>
        /// No Metadoc comments were found for this item.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                Oncodi_veiculo_maquinaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_maquinaChanged();
        #endregion

    }

    #endregion

}
