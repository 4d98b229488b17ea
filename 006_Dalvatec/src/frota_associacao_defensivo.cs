/*
 * Holds one row of the DalvatecModelo entity frota_associacao_defensivo as an Entity Framework
 * EntityObject. It has an int key, a nullable int with the same name and type as a column of
 * frota_ajuste_estoque_defensivo_fertilizante_item, two nullable strings and a nullable decimal.
 * Each setter calls a Changing hook, reports the change, stores the value through
 * StructuralObject.SetValidValue, reports completion and calls a Changed hook. Only the key setter
 * ignores same-value assignments, and the factory assigns nothing but the key.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_associacao_defensivo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_associacao_defensivo : EntityObject
    {
        /// <summary>
        /// Returns an untracked instance whose key is the argument. For example, passing 5 gives
        /// key 5, with the product code, both strings and the quantity all null.
        /// </summary>
        public static frota_associacao_defensivo Createfrota_associacao_defensivo(int codi_associacao_defensivo)
        {
            frota_associacao_defensivo frota_associacao_defensivo = new frota_associacao_defensivo();
            frota_associacao_defensivo.codi_associacao_defensivo = codi_associacao_defensivo;
            return frota_associacao_defensivo;
        }
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_associacao_defensivo
        {
            get
            {
                return _codi_associacao_defensivo;
            }
            set
            {
                // An equal key value leaves the entity untouched and raises nothing; any other
                // value goes through both hooks and both reports.
                if (_codi_associacao_defensivo != value)
                {
                    Oncodi_associacao_defensivoChanging(value);
                    ReportPropertyChanging("codi_associacao_defensivo");
                    _codi_associacao_defensivo = StructuralObject.SetValidValue(value, "codi_associacao_defensivo");
                    ReportPropertyChanged("codi_associacao_defensivo");
                    Oncodi_associacao_defensivoChanged();
                }
            }
        }
        private int _codi_associacao_defensivo;
        partial void Oncodi_associacao_defensivoChanging(int value);
        partial void Oncodi_associacao_defensivoChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_defensivo_fertilizante
        {
            get
            {
                return _codi_defensivo_fertilizante;
            }
            set
            {
                // The value is nullable and stored unchecked, so this class does not ensure that
                // it refers to an existing row.
                Oncodi_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("codi_defensivo_fertilizante");
                _codi_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_defensivo_fertilizante");
                ReportPropertyChanged("codi_defensivo_fertilizante");
                Oncodi_defensivo_fertilizanteChanged();
            }
        }
        private Nullable<int> _codi_defensivo_fertilizante;
        partial void Oncodi_defensivo_fertilizanteChanging(Nullable<int> value);
        partial void Oncodi_defensivo_fertilizanteChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nume_codigo_barras
        {
            get
            {
                return _nume_codigo_barras;
            }
            set
            {
                Onnume_codigo_barrasChanging(value);
                ReportPropertyChanging("nume_codigo_barras");
                // The value is kept as a string, so a code such as 0789 keeps its leading zero,
                // which an integer column would drop. The true argument allows null.
                _nume_codigo_barras = StructuralObject.SetValidValue(value, true, "nume_codigo_barras");
                ReportPropertyChanged("nume_codigo_barras");
                Onnume_codigo_barrasChanged();
            }
        }
        private string _nume_codigo_barras;
        partial void Onnume_codigo_barrasChanging(string value);
        partial void Onnume_codigo_barrasChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_produto_nf
        {
            get
            {
                return _nome_produto_nf;
            }
            set
            {
                Onnome_produto_nfChanging(value);
                ReportPropertyChanging("nome_produto_nf");
                // The string is stored exactly as assigned; no trimming or case change happens in
                // this setter.
                _nome_produto_nf = StructuralObject.SetValidValue(value, true, "nome_produto_nf");
                ReportPropertyChanged("nome_produto_nf");
                Onnome_produto_nfChanged();
            }
        }
        private string _nome_produto_nf;
        partial void Onnome_produto_nfChanging(string value);
        partial void Onnome_produto_nfChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_por_unidade_nf
        {
            get
            {
                return _qtde_por_unidade_nf;
            }
            set
            {
                // The decimal is stored as given, and nothing in this class multiplies or divides
                // other quantities by it.
                Onqtde_por_unidade_nfChanging(value);
                ReportPropertyChanging("qtde_por_unidade_nf");
                _qtde_por_unidade_nf = StructuralObject.SetValidValue(value, "qtde_por_unidade_nf");
                ReportPropertyChanged("qtde_por_unidade_nf");
                Onqtde_por_unidade_nfChanged();
            }
        }
        /// <summary>
        /// Setting this field directly skips ReportPropertyChanging and ReportPropertyChanged, so
        /// the tracker would miss the change.
        /// </summary>
        private Nullable<decimal> _qtde_por_unidade_nf;
        partial void Onqtde_por_unidade_nfChanging(Nullable<decimal> value);
        partial void Onqtde_por_unidade_nfChanged();

        #endregion
    }
}
