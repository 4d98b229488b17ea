/*
 * Represents a ralritor_transferencia_estoque record as an Entity Framework EntityObject mapped to
 * the DalvatecModelo model. It has an Int32 key, two required decimals, and several optional
 * codes, strings and a date. The factory fills the key and both decimals, which are the only
 * non-nullable properties; everything else starts null. Setters wrap each field write in
 * ReportPropertyChanging and ReportPropertyChanged so the change tracker sees old and new values,
 * and only the key setter skips this when the value is unchanged. Each string setter passes true
 * as SetValidValue's nullability flag, so all of them accept null.
 */
namespace Dalvatec
{
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

    
    [Serializable()]
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="ralritor_transferencia_estoque")]
    [DataContract(IsReference=true)]
    public class ralritor_transferencia_estoque : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_transferencia_estoque object.
        /// </summary>
        /// <param name="codi_transferencia">Initial value of the codi_transferencia property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_custo">Initial value of the valo_custo property.</param>
        public static ralritor_transferencia_estoque Createsupra_transferencia_estoque(global::System.Int32 codi_transferencia, global::System.Decimal valo_total, global::System.Decimal valo_custo)
        {
            // New instances hold 0 in the key and both decimals, and null in codi_empresa, the
            // strings and data_transferencia.
            ralritor_transferencia_estoque ralritor_transferencia_estoque = new ralritor_transferencia_estoque();
            ralritor_transferencia_estoque.codi_transferencia = codi_transferencia;
            ralritor_transferencia_estoque.valo_total = valo_total;
            ralritor_transferencia_estoque.valo_custo = valo_custo;
            // valo_total and valo_custo are stored exactly as passed; nothing here relates them to
            // each other or to any item rows.
            return ralritor_transferencia_estoque;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 codi_transferencia
        {
            get
            {
                return _codi_transferencia;
            }
            set
            {
                // Assigning the key it already holds raises no notification, so setting an
                // attached entity's key to the same number does not trip Entity Framework's
                // refusal of key changes.
                if (_codi_transferencia != value)
                {
                    // The changing report has to precede the write so the tracker can record the
                    // original value.
                    ReportPropertyChanging("codi_transferencia");
                    _codi_transferencia = StructuralObject.SetValidValue(value, "codi_transferencia");
                    ReportPropertyChanged("codi_transferencia");
                }
            }
        }
        /// <summary>
        /// Int32 backing field for the entity key; it holds 0 until assigned.
        /// </summary>
        private global::System.Int32 _codi_transferencia;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // This setter reports on every assignment, including one whose value equals the
                // current value.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        /// <summary>
        /// Int16 range is -32768 to 32767; the field is null when unset.
        /// </summary>
        private Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String esto_origem
        {
            get
            {
                return _esto_origem;
            }
            set
            {
                ReportPropertyChanging("esto_origem");
                // Passing true lets null through; SetValidValue throws a ConstraintException for
                // null only when that flag is false.
                _esto_origem = StructuralObject.SetValidValue(value, true, "esto_origem");
                ReportPropertyChanged("esto_origem");
            }
        }
        private global::System.String _esto_origem;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String esto_destino
        {
            get
            {
                return _esto_destino;
            }
            set
            {
                ReportPropertyChanging("esto_destino");
                // Follows the same nullable-string rule as esto_origem, and the two values are
                // never compared, so both may hold the same text.
                _esto_destino = StructuralObject.SetValidValue(value, true, "esto_destino");
                ReportPropertyChanged("esto_destino");
            }
        }
        private global::System.String _esto_destino;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_transferencia
        {
            get
            {
                return _data_transferencia;
            }
            set
            {
                ReportPropertyChanging("data_transferencia");
                // A null date is accepted, because SetValidValue does not reject null for a
                // Nullable DateTime.
                _data_transferencia = StructuralObject.SetValidValue(value, "data_transferencia");
                ReportPropertyChanged("data_transferencia");
            }
        }
        /// <summary>
        /// The DateTime is stored as given, whatever its kind; no conversion to or from UTC happens
        /// here.
        /// </summary>
        private Nullable<global::System.DateTime> _data_transferencia;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                ReportPropertyChanging("nume_documento");
                // Kept as text, so a value with leading zeros such as "00123" is stored exactly as
                // assigned.
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }
        private global::System.String _nume_documento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String obse_transferencia
        {
            get
            {
                return _obse_transferencia;
            }
            set
            {
                ReportPropertyChanging("obse_transferencia");
                // Nullable like the other strings; this setter enforces no length limit.
                _obse_transferencia = StructuralObject.SetValidValue(value, true, "obse_transferencia");
                ReportPropertyChanged("obse_transferencia");
            }
        }
        private global::System.String _obse_transferencia;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                ReportPropertyChanging("valo_total");
                // Non-nullable Decimal, so a default instance holds 0 rather than null.
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }
        private global::System.Decimal _valo_total;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Decimal valo_custo
        {
            get
            {
                return _valo_custo;
            }
            set
            {
                ReportPropertyChanging("valo_custo");
                // Written independently of valo_total, so changing one leaves the other as it was.
                _valo_custo = StructuralObject.SetValidValue(value, "valo_custo");
                ReportPropertyChanged("valo_custo");
            }
        }
        /// <summary>
        /// Last backing field; like valo_total, it defaults to 0.
        /// </summary>
        private global::System.Decimal _valo_custo;

        #endregion
    }
}
