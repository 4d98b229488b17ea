/*
 * Maps one ralritor_atend_medico_item row to an Entity Framework EntityObject: an int key, a
 * nullable parent code, a nullable procedure code and five nullable decimals. The class has no
 * navigation properties; its only tie to other entities is the scalar codes. Each setter brackets
 * the field write with ReportPropertyChanging and ReportPropertyChanged so the change tracker
 * records it. Only the key setter skips equal values. None of the amount setters reads any other
 * field, so quantity, unit value, total and discount values are stored exactly as assigned.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Ralritor
{
    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "RalritorModelo", Name = "ralritor_atend_medico_item")]
    public class ralritor_atend_medico_item : EntityObject {
        /// <summary>
        /// Entity key; 0 until assigned, for example through the factory method.
        /// </summary>
        private int _codi_atend_medico_item;
        /// <summary>
        /// Nullable parent key, so the item can exist before it is linked to a visit; this class
        /// has no navigation back to ralritor_atend_medico.
        /// </summary>
        private Nullable<int> _codi_atend_medico;
        /// <summary>
        /// Plain nullable code with no navigation property in this class.
        /// </summary>
        private Nullable<int> _codi_procedimento;
        private Nullable<decimal> _qtde_procedimento;
        private Nullable<decimal> _valo_unitario;
        private Nullable<decimal> _valo_total;
        private Nullable<decimal> _valo_desconto;
        /// <summary>
        /// The two discount fields are stored separately, and neither is derived from the other
        /// here.
        /// </summary>
        private Nullable<decimal> _perc_desconto;

        /// <summary>
        /// Creates an item with only its key set; the parent code and all amounts start as null.
        /// </summary>
        public static ralritor_atend_medico_item Createsupra_atend_medico_item(int codi_atend_medico_item)
        {
            return new ralritor_atend_medico_item { codi_atend_medico_item = codi_atend_medico_item };
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int codi_atend_medico_item
        {
            get { return _codi_atend_medico_item; }
            set
            {
                // Re-assigning the same key returns without writing or raising events.
                if (_codi_atend_medico_item != value)
                {
                    ReportPropertyChanging("codi_atend_medico_item");
                    _codi_atend_medico_item = StructuralObject.SetValidValue(value, "codi_atend_medico_item");
                    ReportPropertyChanged("codi_atend_medico_item");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> codi_atend_medico
        {
            get { return _codi_atend_medico; }
            set
            {
                // This setter only records the code; it does not add the item to the parent's
                // collection of items.
                ReportPropertyChanging("codi_atend_medico");
                _codi_atend_medico = StructuralObject.SetValidValue(value, "codi_atend_medico");
                ReportPropertyChanged("codi_atend_medico");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> codi_procedimento
        {
            get { return _codi_procedimento; }
            set
            {
                ReportPropertyChanging("codi_procedimento");
                // Any int or null is accepted, with no lookup against a procedure entity in this
                // class.
                _codi_procedimento = StructuralObject.SetValidValue(value, "codi_procedimento");
                ReportPropertyChanged("codi_procedimento");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> qtde_procedimento
        {
            get { return _qtde_procedimento; }
            set
            {
                ReportPropertyChanging("qtde_procedimento");
                // No total is computed. For example, setting qtde_procedimento to 2 and
                // valo_unitario to 15.50 leaves valo_total at its previous value instead of 31.00.
                _qtde_procedimento = StructuralObject.SetValidValue(value, "qtde_procedimento");
                ReportPropertyChanged("qtde_procedimento");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> valo_unitario
        {
            get { return _valo_unitario; }
            set
            {
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> valo_total
        {
            get { return _valo_total; }
            set
            {
                ReportPropertyChanging("valo_total");
                // Written as given; it is not recomputed from quantity, unit value or discount.
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> valo_desconto
        {
            get { return _valo_desconto; }
            set
            {
                ReportPropertyChanging("valo_desconto");
                // Stored independently of perc_desconto; setting one does not update the other.
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> perc_desconto
        {
            get { return _perc_desconto; }
            set
            {
                ReportPropertyChanging("perc_desconto");
                // Unlike the key setter, this setter reports a change even when the new value
                // equals the old one.
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
    }
}
