/*
 * A plain data holder with twenty read/write auto-properties: strings, dates, small counts and
 * yes/no flags. It contains no logic or validation, so whichever code creates an instance must
 * fill every value and keep them consistent.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using MouseKeyboardLibrary;
using Titanium.Controles;
using Titanium.Utilitarios;
// ReSharper disable InconsistentNaming

namespace Titanium.Cadastro.Relacionamentos
{
    public class ItemAcessocli
    {
        public string nomeClienteValrazo { get; set; }

        public string nomeTitularCertificado { get; set; }

        public string nomeEmpresaFilial { get; set; }

        public string cnpjCpfEmpresaFilial { get; set; }

        public DateTime validadeCertificado { get; set; }

        public DateTime dataVersaoSistema { get; set; }

        public DateTime dataAcessoSistema { get; set; }

        public DateTime dataBackup { get; set; }

        public string nomeSistemaInstalado { get; set; }

        public string nomeBancoDeDados { get; set; }

        /// <summary>
        /// The four counts are short, so each holds at most 32767. Nothing here checks that an
        /// active count stays within its authorized count.
        /// </summary>
        public short licencasAutorizadas { get; set; }

        public short licencasAtivas { get; set; }

        public short empresasAutorizadas { get; set; }

        public short empresasAtivas { get; set; }

        /// <summary>
        /// Each flag is set on its own. No code here derives these flags from the counts or dates
        /// above.
        /// </summary>
        public bool alertaBackup { get; set; }

        public bool alertaSemLog { get; set; }

        public bool alertaLicenca { get; set; }

        public bool alertaEmpresas { get; set; }

        public bool alertaVersao { get; set; }
    }
}
