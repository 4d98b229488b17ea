/*
 * Defines an Entity Framework entity object whose scalar properties mirror the
 * "fiscal_manifestacao_destinatario" type of the DalvatecModelo conceptual model. Each property
 * keeps its value in a private field and wraps each write in ReportPropertyChanging and
 * ReportPropertyChanged, so the EntityObject base class and any tracking context can record the
 * old value and mark the property modified. Callers build instances through the static factory,
 * set the remaining properties, and then attach or add the object to a context.
 */
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Entity Framework maps this CLR type to its model type by the EdmEntityType namespace and
    /// name, so both must match the model exactly. IsReference = true makes DataContractSerializer
    /// keep object identity and shared references instead of writing duplicate copies.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "DalvatecModelo", Name = "fiscal_manifestacao_destinatario")]
    [DataContract(IsReference = true)]
    public class fiscal_manifestacao_destinatario: EntityObject
    {
        /// <summary>
        /// Sets only the key and valo_nfe, the two properties declared with IsNullable = false, and
        /// leaves every nullable property null. For example, a call with (5, 120.50m) yields an
        /// entity whose codi_manifestacao_destinatario is 5, whose valo_nfe is 120.50, and which
        /// has nothing else set.
        /// </summary>
        public static fiscal_manifestacao_destinatario Createfiscal_manifestacao_destinatario(Int32 codi_manifestacao_destinatario, Decimal valo_nfe)
        {
            fiscal_manifestacao_destinatario fiscal_manifestacao_destinatario = new fiscal_manifestacao_destinatario();
            fiscal_manifestacao_destinatario.codi_manifestacao_destinatario = codi_manifestacao_destinatario;
            fiscal_manifestacao_destinatario.valo_nfe = valo_nfe;
            return fiscal_manifestacao_destinatario;
        }

        private Int32 _codi_manifestacao_destinatario;
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember()]
        public Int32 codi_manifestacao_destinatario
        {
            get
            {
                return _codi_manifestacao_destinatario;
            }
            set
            {
                // Only the key setter skips an assignment of an equal value. Reporting a change to
                // a key property of an entity already tracked by a context makes
                // ReportPropertyChanging throw, so reassigning the same key must not reach that
                // call.
                if (_codi_manifestacao_destinatario != value)
                {
                    // The change must be reported before the field is overwritten so the tracker
                    // can capture the original value. Swapping the order would record the new
                    // value as the original.
                    ReportPropertyChanging("codi_manifestacao_destinatario");
                    _codi_manifestacao_destinatario = StructuralObject.SetValidValue(value, "codi_manifestacao_destinatario");
                    ReportPropertyChanged("codi_manifestacao_destinatario");
                }
            }
        }

        private Nullable<Int16> _codi_empresa;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Unlike the key, this setter reports a change even when the new value equals the
                // current one. Assigning the same value therefore still flags codi_empresa as
                // modified on a tracked entity.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }

        private String _chav_nfe;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public String chav_nfe
        {
            get
            {
                return _chav_nfe;
            }
            set
            {
                ReportPropertyChanging("chav_nfe");
                // The true argument declares the string nullable, so SetValidValue accepts null
                // here; with false it would throw a ConstraintException on null.
                _chav_nfe = StructuralObject.SetValidValue(value, true, "chav_nfe");
                ReportPropertyChanged("chav_nfe");
            }
        }

        private String _seri_nfe;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public String seri_nfe
        {
            get
            {
                return _seri_nfe;
            }
            set
            {
                ReportPropertyChanging("seri_nfe");
                _seri_nfe = StructuralObject.SetValidValue(value, true, "seri_nfe");
                ReportPropertyChanged("seri_nfe");
            }
        }

        private Nullable<Int32> _nume_nfe;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<Int32> nume_nfe
        {
            get
            {
                return _nume_nfe;
            }
            set
            {
                ReportPropertyChanging("nume_nfe");
                // The Nullable<Int32> overload passes null through, so clearing the number stores
                // null rather than zero.
                _nume_nfe = StructuralObject.SetValidValue(value, "nume_nfe");
                ReportPropertyChanged("nume_nfe");
            }
        }

        private String _cnpj_cpf_emitente;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public String cnpj_cpf_emitente
        {
            get
            {
                return _cnpj_cpf_emitente;
            }
            set
            {
                ReportPropertyChanging("cnpj_cpf_emitente");
                _cnpj_cpf_emitente = StructuralObject.SetValidValue(value, true, "cnpj_cpf_emitente");
                ReportPropertyChanged("cnpj_cpf_emitente");
            }
        }

        private String _nome_razao_social_emitente;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public String nome_razao_social_emitente
        {
            get
            {
                return _nome_razao_social_emitente;
            }
            set
            {
                ReportPropertyChanging("nome_razao_social_emitente");
                _nome_razao_social_emitente = StructuralObject.SetValidValue(value, true, "nome_razao_social_emitente");
                ReportPropertyChanged("nome_razao_social_emitente");
            }
        }

        private Nullable<DateTime> _data_emissao;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<DateTime> data_emissao
        {
            get
            {
                return _data_emissao;
            }
            set
            {
                ReportPropertyChanging("data_emissao");
                // data_emissao, data_inclusao and data_manifestacao each have their own field and
                // change report, so setting one marks only that property modified.
                _data_emissao = StructuralObject.SetValidValue(value, "data_emissao");
                ReportPropertyChanged("data_emissao");
            }
        }

        private Nullable<DateTime> _data_inclusao;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<DateTime> data_inclusao
        {
            get
            {
                return _data_inclusao;
            }
            set
            {
                ReportPropertyChanging("data_inclusao");
                _data_inclusao = StructuralObject.SetValidValue(value, "data_inclusao");
                ReportPropertyChanged("data_inclusao");
            }
        }

        /// <summary>
        /// Nullable&lt;SByte&gt; limits situ_manifestacao to null or a value from -128 through 127.
        /// A wider value must be cast by the caller, and an unchecked cast wraps around: for
        /// example, (sbyte)200 becomes -56.
        /// </summary>
        private Nullable<SByte> _situ_manifestacao;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<SByte> situ_manifestacao
        {
            get
            {
                return _situ_manifestacao;
            }
            set
            {
                ReportPropertyChanging("situ_manifestacao");
                _situ_manifestacao = StructuralObject.SetValidValue(value, "situ_manifestacao");
                ReportPropertyChanged("situ_manifestacao");
            }
        }

        private Nullable<DateTime> _data_manifestacao;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public Nullable<DateTime> data_manifestacao
        {
            get
            {
                return _data_manifestacao;
            }
            set
            {
                ReportPropertyChanging("data_manifestacao");
                _data_manifestacao = StructuralObject.SetValidValue(value, "data_manifestacao");
                ReportPropertyChanged("data_manifestacao");
            }
        }

        private Decimal _valo_nfe;
        /// <summary>
        /// IsNullable = false matches the non-nullable Decimal field, so valo_nfe is 0 when an
        /// instance is built with new rather than through the factory.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false)]
        [DataMember()]
        public Decimal valo_nfe
        {
            get
            {
                return _valo_nfe;
            }
            set
            {
                ReportPropertyChanging("valo_nfe");
                _valo_nfe = StructuralObject.SetValidValue(value, "valo_nfe");
                ReportPropertyChanged("valo_nfe");
            }
        }

        private String _just_recusa;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember()]
        public String just_recusa
        {
            get
            {
                return _just_recusa;
            }
            set
            {
                ReportPropertyChanging("just_recusa");
                // The setter applies no length or content check, so just_recusa accepts null or a
                // string of any length.
                _just_recusa = StructuralObject.SetValidValue(value, true, "just_recusa");
                ReportPropertyChanged("just_recusa");
            }
        }
    }
}
