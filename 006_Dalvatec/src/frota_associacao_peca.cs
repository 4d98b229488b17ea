/*
 * Holds one row of the DalvatecModelo entity frota_associacao_peca as an Entity Framework
 * EntityObject. It has the same shape as frota_associacao_defensivo, except that its nullable int
 * is codi_peca. Each setter passes the value through the hook, report, store, report, hook
 * sequence, so the change tracker and property-change listeners observe every assignment. The key
 * setter alone drops writes of an unchanged value, and the factory sets only the key.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_associacao_peca")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_associacao_peca : EntityObject
    {
        /// <summary>
        /// Creates an untracked instance holding only the key. For example, passing 9 yields key 9,
        /// with codi_peca, both strings and the quantity all null.
        /// </summary>
        public static frota_associacao_peca Createfrota_associacao_peca(int codi_associacao_peca)
        {
            frota_associacao_peca frota_associacao_peca = new frota_associacao_peca();
            frota_associacao_peca.codi_associacao_peca = codi_associacao_peca;
            return frota_associacao_peca;
        }
        #region Primitive Properties
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_associacao_peca
        {
            get
            {
                return _codi_associacao_peca;
            }
            set
            {
                // Re-assigning the current key is a no-op, so neither hook runs and nothing is
                // reported.
                if (_codi_associacao_peca != value)
                {
                    // The Changing hook receives the new key while the backing field still holds
                    // the old one.
                    Oncodi_associacao_pecaChanging(value);
                    ReportPropertyChanging("codi_associacao_peca");
                    _codi_associacao_peca = StructuralObject.SetValidValue(value, "codi_associacao_peca");
                    ReportPropertyChanged("codi_associacao_peca");
                    Oncodi_associacao_pecaChanged();
                }
            }
        }
        private int _codi_associacao_peca;
        partial void Oncodi_associacao_pecaChanging(int value);
        partial void Oncodi_associacao_pecaChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_peca
        {
            get
            {
                return _codi_peca;
            }
            set
            {
                // This column is nullable and is not checked against any other entity here; every
                // assignment, even an equal one, fires the notifications.
                Oncodi_pecaChanging(value);
                ReportPropertyChanging("codi_peca");
                _codi_peca = StructuralObject.SetValidValue(value, "codi_peca");
                ReportPropertyChanged("codi_peca");
                Oncodi_pecaChanged();
            }
        }
        private Nullable<int> _codi_peca;
        partial void Oncodi_pecaChanging(Nullable<int> value);
        partial void Oncodi_pecaChanged();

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
                // Storing the value as a string keeps leading zeros and non-digit characters, and
                // the true argument lets it be null.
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
                // This setter applies no length limit; a value too long for its column fails only
                // when the entity is saved.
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
                Onqtde_por_unidade_nfChanging(value);
                ReportPropertyChanging("qtde_por_unidade_nf");
                // Fractional values are kept as decimals; no conversion is applied in this class.
                _qtde_por_unidade_nf = StructuralObject.SetValidValue(value, "qtde_por_unidade_nf");
                ReportPropertyChanged("qtde_por_unidade_nf");
                Onqtde_por_unidade_nfChanged();
            }
        }
        /// <summary>
        /// The getter reads this field; assigning it directly bypasses the property's hooks and
        /// reports.
        /// </summary>
        private Nullable<decimal> _qtde_por_unidade_nf;
        partial void Onqtde_por_unidade_nfChanging(Nullable<decimal> value);
        partial void Onqtde_por_unidade_nfChanged();

        #endregion
    }
}
