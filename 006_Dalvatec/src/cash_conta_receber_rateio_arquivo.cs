using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Export copy of the allocation row with the same columns, but no navigation properties. It
    /// links to the receivable, cost centre and vehicle only through the raw ids and nothing else.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_receber_rateio_arquivo")]
    public class cash_conta_receber_rateio_arquivo : EntityObject
    {
        /// <summary>
        /// Like the main entity, this sets only the key and the required codi_conta_radar column.
        /// Every nullable column starts as null.
        /// </summary>
        public static cash_conta_receber_rateio_arquivo Createcash_conta_receber_rateio_arquivo(int codi_conta_receber_rateio, int codi_conta_radar)
        {
            return new cash_conta_receber_rateio_arquivo() { codi_conta_receber_rateio=codi_conta_receber_rateio, codi_conta_radar=codi_conta_radar };
        }
        private int _codi_conta_receber_rateio;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int codi_conta_receber_rateio
        {
            get
            {
                return this._codi_conta_receber_rateio;
            }
            set
            {
                // Skips notifications when the key is unchanged, because the key of an attached
                // entity cannot be modified.
                if ((this._codi_conta_receber_rateio != value))
                {
                    this.ReportPropertyChanging("codi_conta_receber_rateio");
                    this._codi_conta_receber_rateio = SetValidValue(value, "codi_conta_receber_rateio");
                    this.ReportPropertyChanged("codi_conta_receber_rateio");
                }
            }
        }
        private Nullable<int> _codi_conta_receber;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> codi_conta_receber
        {
            get
            {
                return this._codi_conta_receber;
            }
            set
            {
                // Without navigation properties, nothing in this class keeps this id consistent
                // with an existing receivable. That rests with the database or the caller.
                this.ReportPropertyChanging("codi_conta_receber");
                this._codi_conta_receber = SetValidValue(value, "codi_conta_receber");
                this.ReportPropertyChanged("codi_conta_receber");
            }
        }
        private Nullable<short> _codi_centro_custo;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_centro_custo
        {
            get
            {
                return this._codi_centro_custo;
            }
            set
            {
                this.ReportPropertyChanging("codi_centro_custo");
                this._codi_centro_custo = SetValidValue(value, "codi_centro_custo");
                this.ReportPropertyChanged("codi_centro_custo");
            }
        }
        private Nullable<short> _codi_safra;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_safra
        {
            get
            {
                return this._codi_safra;
            }
            set
            {
                this.ReportPropertyChanging("codi_safra");
                this._codi_safra = SetValidValue(value, "codi_safra");
                this.ReportPropertyChanged("codi_safra");
            }
        }
        private Nullable<short> _codi_conta_operacional;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_conta_operacional
        {
            get
            {
                return this._codi_conta_operacional;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_operacional");
                this._codi_conta_operacional = SetValidValue(value, "codi_conta_operacional");
                this.ReportPropertyChanged("codi_conta_operacional");
            }
        }
        /// <summary>
        /// Non-nullable and without an equality guard, so assigning the current value still marks
        /// the column as modified.
        /// </summary>
        private int _codi_conta_radar;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int codi_conta_radar
        {
            get
            {
                return this._codi_conta_radar;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_radar");
                this._codi_conta_radar = SetValidValue(value, "codi_conta_radar");
                this.ReportPropertyChanged("codi_conta_radar");
            }
        }
        private Nullable<short> _codi_conta_contabil_debito;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_conta_contabil_debito
        {
            get
            {
                return this._codi_conta_contabil_debito;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_contabil_debito");
                this._codi_conta_contabil_debito = SetValidValue(value, "codi_conta_contabil_debito");
                this.ReportPropertyChanged("codi_conta_contabil_debito");
            }
        }
        private Nullable<short> _codi_conta_contabil_credito;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_conta_contabil_credito
        {
            get
            {
                return this._codi_conta_contabil_credito;
            }
            set
            {
                this.ReportPropertyChanging("codi_conta_contabil_credito");
                this._codi_conta_contabil_credito = SetValidValue(value, "codi_conta_contabil_credito");
                this.ReportPropertyChanged("codi_conta_contabil_credito");
            }
        }
        private Nullable<short> _codi_veiculo_maquina;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_veiculo_maquina
        {
            get
            {
                return this._codi_veiculo_maquina;
            }
            set
            {
                this.ReportPropertyChanging("codi_veiculo_maquina");
                this._codi_veiculo_maquina = SetValidValue(value, "codi_veiculo_maquina");
                this.ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
        /// <summary>
        /// Nullable amount. A null must be handled separately from zero when export values are
        /// summed or formatted.
        /// </summary>
        private Nullable<decimal> _valo_rateio;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_rateio
        {
            get
            {
                return this._valo_rateio;
            }
            set
            {
                this.ReportPropertyChanging("valo_rateio");
                this._valo_rateio = SetValidValue(value, "valo_rateio");
                this.ReportPropertyChanged("valo_rateio");
            }
        }
    }
}
