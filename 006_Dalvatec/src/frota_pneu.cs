using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Nenhuma documentação de metadados disponível.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_pneu")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_pneu : EntityObject
    {
        #region Método de Fábrica
    
        /// <summary>
        /// Criar um novo objeto frota_pneu.
        /// </summary>
        /// <param name="codi_pneu">Valor inicial da propriedade codi_pneu.</param>
        public static frota_pneu Createfrota_pneu(global::System.Int16 codi_pneu)
        {
            frota_pneu frota_pneu = new frota_pneu();
            frota_pneu.codi_pneu = codi_pneu;
            return frota_pneu;
        }

        #endregion
        #region Propriedades Primitivas
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_pneu
        {
            get
            {
                return _codi_pneu;
            }
            set
            {
                if (_codi_pneu != value)
                {
                    Oncodi_pneuChanging(value);
                    ReportPropertyChanging("codi_pneu");
                    _codi_pneu = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_pneu");
                    Oncodi_pneuChanged();
                }
            }
        }
        private global::System.Int16 _codi_pneu;
        partial void Oncodi_pneuChanging(global::System.Int16 value);
        partial void Oncodi_pneuChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_pneu
        {
            get
            {
                return _nume_pneu;
            }
            set
            {
                Onnume_pneuChanging(value);
                ReportPropertyChanging("nume_pneu");
                _nume_pneu = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nume_pneu");
                Onnume_pneuChanged();
            }
        }
        private global::System.String _nume_pneu;
        partial void Onnume_pneuChanging(global::System.String value);
        partial void Onnume_pneuChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_marca_fabricante
        {
            get
            {
                return _codi_marca_fabricante;
            }
            set
            {
                Oncodi_marca_fabricanteChanging(value);
                ReportPropertyChanging("codi_marca_fabricante");
                _codi_marca_fabricante = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_marca_fabricante");
                Oncodi_marca_fabricanteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_marca_fabricante;
        partial void Oncodi_marca_fabricanteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_marca_fabricanteChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_medida_pneu
        {
            get
            {
                return _nume_medida_pneu;
            }
            set
            {
                Onnume_medida_pneuChanging(value);
                ReportPropertyChanging("nume_medida_pneu");
                _nume_medida_pneu = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nume_medida_pneu");
                Onnume_medida_pneuChanged();
            }
        }
        private global::System.String _nume_medida_pneu;
        partial void Onnume_medida_pneuChanging(global::System.String value);
        partial void Onnume_medida_pneuChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mode_pneu
        {
            get
            {
                return _mode_pneu;
            }
            set
            {
                Onmode_pneuChanging(value);
                ReportPropertyChanging("mode_pneu");
                _mode_pneu = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("mode_pneu");
                Onmode_pneuChanged();
            }
        }
        private global::System.String _mode_pneu;
        partial void Onmode_pneuChanging(global::System.String value);
        partial void Onmode_pneuChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_tipo_pneu
        {
            get
            {
                return _codi_tipo_pneu;
            }
            set
            {
                Oncodi_tipo_pneuChanging(value);
                ReportPropertyChanging("codi_tipo_pneu");
                _codi_tipo_pneu = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_tipo_pneu");
                Oncodi_tipo_pneuChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_tipo_pneu;
        partial void Oncodi_tipo_pneuChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_tipo_pneuChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_pneu
        {
            get
            {
                return _stat_pneu;
            }
            set
            {
                Onstat_pneuChanging(value);
                ReportPropertyChanging("stat_pneu");
                _stat_pneu = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("stat_pneu");
                Onstat_pneuChanged();
            }
        }
        private global::System.String _stat_pneu;
        partial void Onstat_pneuChanging(global::System.String value);
        partial void Onstat_pneuChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_cadastro
        {
            get
            {
                return _data_cadastro;
            }
            set
            {
                Ondata_cadastroChanging(value);
                ReportPropertyChanging("data_cadastro");
                _data_cadastro = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("data_cadastro");
                Ondata_cadastroChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_cadastro;
        partial void Ondata_cadastroChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_cadastroChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_usuario_cadastro
        {
            get
            {
                return _nome_usuario_cadastro;
            }
            set
            {
                Onnome_usuario_cadastroChanging(value);
                ReportPropertyChanging("nome_usuario_cadastro");
                _nome_usuario_cadastro = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nome_usuario_cadastro");
                Onnome_usuario_cadastroChanged();
            }
        }
        private global::System.String _nome_usuario_cadastro;
        partial void Onnome_usuario_cadastroChanging(global::System.String value);
        partial void Onnome_usuario_cadastroChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                Ondata_movimentoChanging(value);
                ReportPropertyChanging("data_movimento");
                _data_movimento = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("data_movimento");
                Ondata_movimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_movimento;
        partial void Ondata_movimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_movimentoChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_baixa_pneu
        {
            get
            {
                return _data_baixa_pneu;
            }
            set
            {
                Ondata_baixa_pneuChanging(value);
                ReportPropertyChanging("data_baixa_pneu");
                _data_baixa_pneu = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("data_baixa_pneu");
                Ondata_baixa_pneuChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_baixa_pneu;
        partial void Ondata_baixa_pneuChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_baixa_pneuChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_usuario_baixa
        {
            get
            {
                return _nome_usuario_baixa;
            }
            set
            {
                Onnome_usuario_baixaChanging(value);
                ReportPropertyChanging("nome_usuario_baixa");
                _nome_usuario_baixa = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nome_usuario_baixa");
                Onnome_usuario_baixaChanged();
            }
        }
        private global::System.String _nome_usuario_baixa;
        partial void Onnome_usuario_baixaChanging(global::System.String value);
        partial void Onnome_usuario_baixaChanged();
    
        /// <summary>
        /// Nenhuma documentação de metadados disponível.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_pneu
        {
            get
            {
                return _obse_pneu;
            }
            set
            {
                Onobse_pneuChanging(value);
                ReportPropertyChanging("obse_pneu");
                _obse_pneu = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("obse_pneu");
                Onobse_pneuChanged();
            }
        }
        private global::System.String _obse_pneu;
        partial void Onobse_pneuChanging(global::System.String value);
        partial void Onobse_pneuChanged();

        #endregion
    }
}
