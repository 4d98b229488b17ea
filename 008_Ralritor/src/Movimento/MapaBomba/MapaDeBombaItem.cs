/*
 * Holds one line of a fuel pump map: the pump, its product code, previous and current meter
 * readings, unit price, liters sold and sale value, plus the cash-control entry it belongs to. It
 * is a plain property bag. Nothing here derives qtdeSaidaLitros or valorTotalSaida from the
 * readings or price, so whoever fills an item must set them. GeradorMapaDeBomba prints these
 * values as they are stored.
 */
using System;

namespace Ralritor.Movimento.MapaBomba
{
    public class MapaDeBombaItem
    {
        int _codigoCaixaDiarioControle, _codigoProduto;
        /// <summary>
        /// The map date is kept as a string rather than a DateTime, so no date validation or
        /// formatting happens here.
        /// </summary>
        string _nomeCaixaDiarioControle, _dataMapaBomba, _nomeBombaProduto;
        Decimal _leituraAnterior, _leituraAtual, _precoUnitario, _qtdeSaidaLitros, _valorTotalSaida;

        public int codigoCaixaDiarioControle { get { return _codigoCaixaDiarioControle; } set { _codigoCaixaDiarioControle = value; } }
        public int codigoProduto { get { return _codigoProduto; } set { _codigoProduto = value; } }
        public string nomeCaixaDiarioControle { get { return _nomeCaixaDiarioControle; } set { _nomeCaixaDiarioControle = value; } }
        public string dataMapaBomba { get { return _dataMapaBomba; } set { _dataMapaBomba = value; } }
        public string nomeBombaProduto { get { return _nomeBombaProduto; } set { _nomeBombaProduto = value; } }
        public Decimal leituraAnterior { get { return _leituraAnterior; } set { _leituraAnterior = value; } }
        public Decimal leituraAtual { get { return _leituraAtual; } set { _leituraAtual = value; } }
        public Decimal precoUnitario { get { return _precoUnitario; } set { _precoUnitario = value; } }
        public Decimal qtdeSaidaLitros { get { return _qtdeSaidaLitros; } set { _qtdeSaidaLitros = value; } }
        public Decimal valorTotalSaida { get { return _valorTotalSaida; } set { _valorTotalSaida = value; } }
      

    }
}
