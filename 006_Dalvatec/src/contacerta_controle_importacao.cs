/*
 * Maps one contacerta_controle_importacao row of the DalvatecModelo model onto an Entity Framework
 * EntityObject that records an import. It holds when and by whom the import ran, when and by whom
 * it was reversed, a history text, an entry count and debit and credit totals. Each setter reports
 * its change to the tracking object context before and after writing the field. The factory fills
 * only the non-nullable properties and leaves the company, both timestamps and the history text
 * null.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [Serializable, EdmEntityType(NamespaceName="DalvatecModelo", Name="contacerta_controle_importacao")]
    [DataContract(IsReference=true)]
    public class contacerta_controle_importacao : EntityObject
    {
        /// <summary>
        /// Entity key. It stays 0 until the factory or the setter assigns another value.
        /// </summary>
        private int _codi_controle_importacao;
        private short? _codi_empresa;
        /// <summary>
        /// A single DateTime? holds both the date and the time, unlike cash_vale_haver, which
        /// splits them into two properties.
        /// </summary>
        private DateTime? _data_hora_importacao;
        private short _codi_usuario_importacao;
        private string _hist_importacao;
        /// <summary>
        /// The reversal timestamp is nullable, but codi_usuario_reversao is a plain short, so an
        /// instance always carries a reversal user code.
        /// </summary>
        private DateTime? _data_hora_reversao;
        private short _codi_usuario_reversao;
        /// <summary>
        /// An int count that no code here ties to valo_debito or valo_credito.
        /// </summary>
        private int _qtde_lancamentos;
        private decimal _valo_debito;
        private decimal _valo_credito;

        /// <summary>
        /// For example, Createcontacerta_controle_importacao(4, 2, 0, 12, 500m, 500m) yields key 4,
        /// importing user 2, reversal user 0, 12 entries and debit and credit totals of 500 each.
        /// codi_empresa, data_hora_importacao, hist_importacao and data_hora_reversao all stay
        /// null.
        /// </summary>
        public static contacerta_controle_importacao Createcontacerta_controle_importacao(int codi_controle_importacao, short codi_usuario_importacao, short codi_usuario_reversao, int qtde_lancamentos, decimal valo_debito, decimal valo_credito)
        {
            return new contacerta_controle_importacao { codi_controle_importacao = codi_controle_importacao, codi_usuario_importacao = codi_usuario_importacao, codi_usuario_reversao = codi_usuario_reversao, qtde_lancamentos = qtde_lancamentos, valo_debito = valo_debito, valo_credito = valo_credito };
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false), DataMember]
        public int codi_controle_importacao
        {
            get => 
                this._codi_controle_importacao;
            set
            {
                // The equality guard avoids reporting a key change when the same value is assigned
                // again, because Entity Framework refuses key changes on a tracked entity.
                if (this._codi_controle_importacao != value)
                {
                    this.ReportPropertyChanging("codi_controle_importacao");
                    this._codi_controle_importacao = StructuralObject.SetValidValue(value, "codi_controle_importacao");
                    this.ReportPropertyChanged("codi_controle_importacao");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public short? codi_empresa
        {
            get => 
                this._codi_empresa;
            set
            {
                // This setter has no equality guard, so even an unchanged value is reported to the
                // tracker as a change.
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public DateTime? data_hora_importacao
        {
            get => 
                this._data_hora_importacao;
            set
            {
                this.ReportPropertyChanging("data_hora_importacao");
                this._data_hora_importacao = StructuralObject.SetValidValue(value, "data_hora_importacao");
                this.ReportPropertyChanged("data_hora_importacao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public short codi_usuario_importacao
        {
            get => 
                this._codi_usuario_importacao;
            set
            {
                this.ReportPropertyChanging("codi_usuario_importacao");
                this._codi_usuario_importacao = StructuralObject.SetValidValue(value, "codi_usuario_importacao");
                this.ReportPropertyChanged("codi_usuario_importacao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public string hist_importacao
        {
            get => 
                this._hist_importacao;
            set
            {
                this.ReportPropertyChanging("hist_importacao");
                // The true argument lets the history text be null. Empty text also passes, because
                // only null is checked.
                this._hist_importacao = StructuralObject.SetValidValue(value, true, "hist_importacao");
                this.ReportPropertyChanged("hist_importacao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true), DataMember]
        public DateTime? data_hora_reversao
        {
            get => 
                this._data_hora_reversao;
            set
            {
                this.ReportPropertyChanging("data_hora_reversao");
                this._data_hora_reversao = StructuralObject.SetValidValue(value, "data_hora_reversao");
                this.ReportPropertyChanged("data_hora_reversao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public short codi_usuario_reversao
        {
            get => 
                this._codi_usuario_reversao;
            set
            {
                this.ReportPropertyChanging("codi_usuario_reversao");
                // This setter writes the user code with notifications and never looks at
                // data_hora_reversao.
                this._codi_usuario_reversao = StructuralObject.SetValidValue(value, "codi_usuario_reversao");
                this.ReportPropertyChanged("codi_usuario_reversao");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public int qtde_lancamentos
        {
            get => 
                this._qtde_lancamentos;
            set
            {
                this.ReportPropertyChanging("qtde_lancamentos");
                // Any int is accepted, including zero and negative counts.
                this._qtde_lancamentos = StructuralObject.SetValidValue(value, "qtde_lancamentos");
                this.ReportPropertyChanged("qtde_lancamentos");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public decimal valo_debito
        {
            get => 
                this._valo_debito;
            set
            {
                this.ReportPropertyChanging("valo_debito");
                // valo_debito and valo_credito are stored independently, and nothing here compares
                // them or derives a balance.
                this._valo_debito = StructuralObject.SetValidValue(value, "valo_debito");
                this.ReportPropertyChanged("valo_debito");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false), DataMember]
        public decimal valo_credito
        {
            get => 
                this._valo_credito;
            set
            {
                this.ReportPropertyChanging("valo_credito");
                // Like valo_debito, the credit total goes through SetValidValue unchanged, since a
                // decimal value cannot be null.
                this._valo_credito = StructuralObject.SetValidValue(value, "valo_credito");
                this.ReportPropertyChanged("valo_credito");
            }
        }
    }
}
