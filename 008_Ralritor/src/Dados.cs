/*
 * Adds to the partial Dados class a public table of decimal values keyed by ChaveCompostaRateio.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Windows.Controls;
using Titanium.Utilitarios;

namespace Ralritor
{
    public partial class Dados
    {
        /// <summary>
        /// No initializer here, so check that it is assigned before reading it.
        /// </summary>
        public Dictionary<ChaveCompostaRateio, decimal> ProporcaoRateio;
    }
}
