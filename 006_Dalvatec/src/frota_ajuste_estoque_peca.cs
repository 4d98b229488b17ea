/*
 * Holds one row of the DalvatecModelo entity frota_ajuste_estoque_peca as an Entity Framework
 * EntityObject. It has an int key, a nullable date, three nullable strings, a nullable decimal and
 * a nullable short. Each setter calls the Changing hook, reports the change to the base class,
 * stores the value through StructuralObject.SetValidValue, reports the completed change and then
 * calls the Changed hook, in that order. Only the key setter skips same-value assignments. The
 * factory fills the key and leaves every other column null.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_ajuste_estoque_peca")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_ajuste_estoque_peca : EntityObject
    {
        /// <summary>
        /// Returns a new, untracked instance whose key is the given value. For example, passing 7
        /// gives key 7, and the date, strings, value and short code all start as null.
        /// </summary>
        public static frota_ajuste_estoque_peca Createfrota_ajuste_estoque_peca(int codi_ajuste_estoque_peca)
        {
            frota_ajuste_estoque_peca frota_ajuste_estoque_peca = new frota_ajuste_estoque_peca();
            frota_ajuste_estoque_peca.codi_ajuste_estoque_peca = codi_ajuste_estoque_peca;
            return frota_ajuste_estoque_peca;
        }
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_ajuste_estoque_peca
        {
            get
            {
                return _codi_ajuste_estoque_peca;
            }
            set
            {
                // Assigning the key its current value is a no-op: no hooks run and no change is
                // reported. Any different value goes through the full notification sequence.
                if (_codi_ajuste_estoque_peca != value)
                {
                    Oncodi_ajuste_estoque_pecaChanging(value);
                    ReportPropertyChanging("codi_ajuste_estoque_peca");
                    _codi_ajuste_estoque_peca = StructuralObject.SetValidValue(value, "codi_ajuste_estoque_peca");
                    ReportPropertyChanged("codi_ajuste_estoque_peca");
                    Oncodi_ajuste_estoque_pecaChanged();
                }
            }
        }
        private int _codi_ajuste_estoque_peca;
        partial void Oncodi_ajuste_estoque_pecaChanging(int value);
        partial void Oncodi_ajuste_estoque_pecaChanged();

        /// <summary>
        /// This column is a nullable date. The setter does no range check, so any DateTime or null
        /// is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_ajuste
        {
            get
            {
                return _data_ajuste;
            }
            set
            {
                // The Changing hook sees the incoming value while the field still holds the old
                // one.
                Ondata_ajusteChanging(value);
                ReportPropertyChanging("data_ajuste");
                _data_ajuste = StructuralObject.SetValidValue(value, "data_ajuste");
                ReportPropertyChanged("data_ajuste");
                Ondata_ajusteChanged();
            }
        }
        private Nullable<System.DateTime> _data_ajuste;
        partial void Ondata_ajusteChanging(Nullable<System.DateTime> value);
        partial void Ondata_ajusteChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_ajuste
        {
            get
            {
                return _tipo_ajuste;
            }
            set
            {
                Ontipo_ajusteChanging(value);
                ReportPropertyChanging("tipo_ajuste");
                // The true argument tells SetValidValue that this string column accepts null. If
                // it were false, assigning null would be rejected with an exception.
                _tipo_ajuste = StructuralObject.SetValidValue(value, true, "tipo_ajuste");
                ReportPropertyChanged("tipo_ajuste");
                Ontipo_ajusteChanged();
            }
        }
        private string _tipo_ajuste;
        partial void Ontipo_ajusteChanging(string value);
        partial void Ontipo_ajusteChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                Onnume_documentoChanging(value);
                ReportPropertyChanging("nume_documento");
                // No length limit is enforced in this setter, so a string longer than its database
                // column only fails later, when it is saved.
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
                Onnume_documentoChanged();
            }
        }
        private string _nume_documento;
        partial void Onnume_documentoChanging(string value);
        partial void Onnume_documentoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_ajuste
        {
            get
            {
                return _obse_ajuste;
            }
            set
            {
                Onobse_ajusteChanging(value);
                ReportPropertyChanging("obse_ajuste");
                // Like the other string columns here, null is allowed, and an empty string is
                // stored as it is rather than being turned into null.
                _obse_ajuste = StructuralObject.SetValidValue(value, true, "obse_ajuste");
                ReportPropertyChanged("obse_ajuste");
                Onobse_ajusteChanged();
            }
        }
        private string _obse_ajuste;
        partial void Onobse_ajusteChanging(string value);
        partial void Onobse_ajusteChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_ajuste
        {
            get
            {
                return _valo_ajuste;
            }
            set
            {
                Onvalo_ajusteChanging(value);
                ReportPropertyChanging("valo_ajuste");
                // The decimal is stored unchanged; no rounding or sign check happens in this
                // class.
                _valo_ajuste = StructuralObject.SetValidValue(value, "valo_ajuste");
                ReportPropertyChanged("valo_ajuste");
                Onvalo_ajusteChanged();
            }
        }
        private Nullable<decimal> _valo_ajuste;
        partial void Onvalo_ajusteChanging(Nullable<decimal> value);
        partial void Onvalo_ajusteChanged();

        /// <summary>
        /// This column has the same name and short type as the key of frota_almoxarifado. A value
        /// outside -32768..32767 needs an explicit cast, which in an unchecked context wraps; for
        /// example, (short)40000 becomes -25536.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_almoxarifado
        {
            get
            {
                return _codi_almoxarifado;
            }
            set
            {
                Oncodi_almoxarifadoChanging(value);
                ReportPropertyChanging("codi_almoxarifado");
                _codi_almoxarifado = StructuralObject.SetValidValue(value, "codi_almoxarifado");
                ReportPropertyChanged("codi_almoxarifado");
                Oncodi_almoxarifadoChanged();
            }
        }
        /// <summary>
        /// Writing this field instead of the property bypasses the change reports and both hooks.
        /// </summary>
        private Nullable<short> _codi_almoxarifado;
        partial void Oncodi_almoxarifadoChanging(Nullable<short> value);
        partial void Oncodi_almoxarifadoChanged();

        #endregion
    }
}
