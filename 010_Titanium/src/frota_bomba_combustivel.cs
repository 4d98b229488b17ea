/*
 * Maps the frota_bomba_combustivel entity of the TitaniumModelo model onto Entity Framework's
 * ObjectContext API. It holds an Int16 key, a nullable name, a nullable pair of activity dates and
 * a nullable decimal. Createfrota_bomba_combustivel sets only the key, so every other column
 * starts null. Each setter wraps its field write in ReportPropertyChanging and
 * ReportPropertyChanged; only the key setter skips both when the value is unchanged.
 */
namespace Titanium
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// There are no comments for Titanium.frota_bomba_combustivel in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "TitaniumModelo", Name = "frota_bomba_combustivel")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class frota_bomba_combustivel : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new frota_bomba_combustivel object.
        /// </summary>
        /// <param name="codi_bomba_combustivel">Initial value of the codi_bomba_combustivel property.</param>
        public static frota_bomba_combustivel Createfrota_bomba_combustivel(global::System.Int16 codi_bomba_combustivel)
        {
            // A new instance holds 0 in the key and null everywhere else.
            // Createfrota_bomba_combustivel(7) then changes only the key, from 0 to 7.
            frota_bomba_combustivel frota_bomba_combustivel = new frota_bomba_combustivel();
            frota_bomba_combustivel.codi_bomba_combustivel = codi_bomba_combustivel;
            return frota_bomba_combustivel;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property codi_bomba_combustivel in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                // Because of this check, Createfrota_bomba_combustivel(0) raises no notifications,
                // since the field already holds 0.
                if (_codi_bomba_combustivel != value)
                {
                    ReportPropertyChanging("codi_bomba_combustivel");
                    _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                    ReportPropertyChanged("codi_bomba_combustivel");
                }
            }
        }
        private global::System.Int16 _codi_bomba_combustivel;
    
        /// <summary>
        /// There are no comments for Property nome_bomba_combustivel in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String nome_bomba_combustivel
        {
            get
            {
                return _nome_bomba_combustivel;
            }
            set
            {
                ReportPropertyChanging("nome_bomba_combustivel");
                // Passing true lets the name be null; with false, SetValidValue would reject a
                // null value.
                _nome_bomba_combustivel = StructuralObject.SetValidValue(value, true, "nome_bomba_combustivel");
                ReportPropertyChanged("nome_bomba_combustivel");
            }
        }
        private global::System.String _nome_bomba_combustivel;
    
        /// <summary>
        /// There are no comments for Property data_inicio_atividade in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                // data_inicio_atividade and data_final_atividade are set independently; a null end
                // date is accepted and no order between the two is checked.
                ReportPropertyChanging("data_inicio_atividade");
                _data_inicio_atividade = StructuralObject.SetValidValue(value, "data_inicio_atividade");
                ReportPropertyChanged("data_inicio_atividade");
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_atividade;
    
        /// <summary>
        /// There are no comments for Property data_final_atividade in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                ReportPropertyChanged("data_final_atividade");
            }
        }
        private Nullable<global::System.DateTime> _data_final_atividade;
    
        /// <summary>
        /// There are no comments for Property cust_medio_atual in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> cust_medio_atual
        {
            get
            {
                return _cust_medio_atual;
            }
            set
            {
                // The decimal is kept exactly as assigned, so 5.789 stays 5.789, and nothing in
                // this class recalculates it from other columns.
                ReportPropertyChanging("cust_medio_atual");
                _cust_medio_atual = StructuralObject.SetValidValue(value, "cust_medio_atual");
                ReportPropertyChanged("cust_medio_atual");
            }
        }
        private Nullable<global::System.Decimal> _cust_medio_atual;

        #endregion
    }
}
