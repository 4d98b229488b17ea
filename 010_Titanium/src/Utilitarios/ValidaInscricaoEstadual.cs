/*
 * Checks a Brazilian state tax registration number (inscrição estadual) as a WPF binding
 * validation rule, using the rule of the unit of federation (UF) held in AbreviacaoUf. The UF is
 * set either directly or by assigning CodigoMunicipio, which looks up the municipality in the
 * database and copies its UF. Validate reads that UF, so it has to be set before validation runs.
 * Validate reduces the input to its digits, lets through empty or "ISENT" text, and then branches
 * on the UF. Each branch pads the digits, recomputes one or two check digits from weighted sums,
 * rebuilds the expected number and compares it with the reduced input.
 */
namespace Titanium.Utilitarios
{
    using System;
    using System.Globalization;
    using System.Windows.Controls;
    using System.Linq;

    /// <summary>
    /// Derives from ValidationRule, so a WPF binding passes the bound value to Validate and shows
    /// the returned error text. The rule holds no other state than the municipality code and the
    /// UF, and one instance checks against a single UF at a time.
    /// </summary>
    public class ValidaInscricaoEstadual : ValidationRule
    {
        /// <summary>
        /// Stays 0 until a lookup in the CodigoMunicipio setter finds a row, and afterwards keeps
        /// the last code that was found.
        /// </summary>
        short codigoMunicipio;

        /// <summary>
        /// The setter both validates the code and drives AbreviacaoUf, so assigning it is an
        /// alternative to setting the UF by hand.
        /// </summary>
        public short CodigoMunicipio
        {
            get
            {
                return codigoMunicipio;
            }
            set
            {
                // Opens a new TitaniumEntidades on Login.ConexaoStringTitanium for every
                // assignment and takes the first sistema_municipio row whose codi_municipio equals
                // the value; FirstOrDefault gives null when no row matches.
                sistema_municipio municipio = new TitaniumEntidades(Login.ConexaoStringTitanium).sistema_municipio.Where(p => p.codi_municipio == value).FirstOrDefault();

                // On no match neither field changes, so an unknown code leaves the previous code
                // and UF in effect.
                if(municipio != null)
                {
                    // The UF is copied from esta_municipio before the code is stored; both change
                    // together only when the row exists.
                    AbreviacaoUf = municipio.esta_municipio;
                    codigoMunicipio = value;
                }
            }
        }

        string abreviacaoUf;
        /// <summary>
        /// Drives the branch chosen in Validate and appears in the error text. The SP filter test
        /// ignores case and the branch choice upper-cases it, so "sp" and "SP" behave alike.
        /// </summary>
        public string AbreviacaoUf
        {
            get
            {
                return abreviacaoUf;
            }
            set
            {
                abreviacaoUf = value;
            }
        }

        /// <summary>
        /// Returns a valid result or an error carrying the UF in its message. Every branch sets
        /// okIe to true only when its rebuilt number equals the filtered input exactly, so extra
        /// digits, a wrong prefix or a wrong check digit all end as invalid.
        /// </summary>
        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Starts false, so any branch that breaks early, any unmatched prefix and the default
            // case all produce the invalid result.
            bool okIe = false;
            string wTexto;
            string Ie;
            // digIe is the filtered input, wTexto the padded working copy, Ie the rebuilt expected
            // number, and base_ie and digito the first and second check digits where a rule has
            // two.
            string digIe;
            string base_ie;
            string digito;
            int Sum;
            int p;
            int mult = 0;
            int Resto;
            int dv;
            wTexto = "";
            Ie = "";
            digIe = "";
            
            // Null and empty input both become "", which the next test accepts.
            string IeValidar = value == null || string.IsNullOrEmpty(value.ToString()) ? "" : value.ToString();

            // The "ISENT" test is a case-sensitive substring match, so "ISENTO" passes, while
            // lowercase text does not match it and goes on to the digit checks.
            if (IeValidar.Contains("ISENT") || string.IsNullOrEmpty(IeValidar))
                return new ValidationResult(true, null);

            // Keeps digits, plus P in either case for SP, and drops separators, so "12.345.678-9" becomes
            // "123456789".
            for (p = 1; p <= IeValidar.Trim().Length; p++)
            {
                // IndexOf returns -1 for a missing character, so adding 1 and testing above 0 is a
                // membership test; the matched character is appended as typed.
                if ((((string.Equals(AbreviacaoUf, "SP", StringComparison.OrdinalIgnoreCase) ? "0123456789P" : "0123456789").IndexOf(IeValidar.Substring(p - 1, 1), 0, StringComparison.OrdinalIgnoreCase) + 1)) > 0)
                    digIe += IeValidar.Substring(p - 1, 1);
            }

            // ToUpper lets a lowercase UF pick its branch. Most branches pad digIe on the left
            // with zeros first, so an input that omits leading zeros still matches; input longer
            // than the padded width is cut in wTexto, and then Ie can no longer equal digIe.
            switch (AbreviacaoUf.ToUpper())
            {
                case "AC":
                    // Only a 13-digit number starting with "01" can match, since Ie is built as 11
                    // digits plus two check digits and is compared with the whole digIe.
                    digIe = digIe.PadLeft(11, '0');
                    wTexto = (digIe.Trim() + "00000000000").Substring(0, 11);
                    if (wTexto.Substring(0, 2) == "01")
                    {
                        Sum = 0;
                        mult = 4;
                        // Weights run 4,3,2 and then wrap to 9 down to 2 across the 11 digits,
                        // because mult is reset to 9 whenever it reaches 1.
                        for (p = 1; p <= 11; p++)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            if (mult == 1) mult = 9;
                            Sum += (dv * mult);
                            mult = mult - 1;
                        }
                        Resto = Sum % 11;
                        // Remainders 0 and 1 give digit 0, others give 11 minus the remainder,
                        // which is always one digit here, so the Substring keeps the whole string.
                        base_ie = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring(((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto))).Length - 1);
                        Sum = 0;
                        // The second sum covers 12 digits of the input, including the typed first
                        // check digit, with weights 5,4,3,2 then 9 down to 2.
                        wTexto = (digIe.Trim() + "000000000000").Substring(0, 12);
                        mult = 5;
                        for (p = 1; p <= 12; p++)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            if (mult == 1) mult = 9;
                            Sum += (dv * mult);
                            mult = mult - 1;
                        }
                        Resto = Sum % 11;
                        digito = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring(((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto))).Length - 1);
                        // Rebuilds from the input's first 11 digits and both computed digits, so a
                        // wrong first check digit fails the comparison even though the second sum
                        // used it.
                        Ie = wTexto.Substring(0, 11) + base_ie + digito;
                        if (Ie == digIe)
                            okIe = true;
                    }
                    break;
                case "AL":
                    // Requires the prefix "24" and a 9-digit number; weights run 9 down to 2 over
                    // the first eight digits.
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    if (wTexto.Substring(0, 2) == "24")
                    {
                        Sum = 0;
                        mult = 9;
                        for (p = 1; p <= 8; p++)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            Sum += (dv * mult);
                            mult = mult - 1;
                        }
                        // The sum is multiplied by 10 before the modulo. Example: "24000000" gives
                        // 2×9+4×8 = 50, 500 mod 11 = 5, so "240000005" is valid.
                        Sum *= 10;
                        Resto = Sum % 11;
                        // A remainder of 10 becomes 0; any other remainder is the digit itself.
                        base_ie = (Resto == 10 ? "0" : System.Convert.ToString(Resto)).Substring((Resto == 10 ? "0" : System.Convert.ToString(Resto)).Length - 1);
                        Ie = wTexto.Substring(0, 8) + base_ie;
                        if (Ie == digIe)
                            okIe = true;
                    }
                    break;
                case "AM":
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    Sum = 0;
                    mult = 9;
                    // Weights 9 down to 2 over the first eight digits, with no prefix check for
                    // this UF.
                    for (p = 1; p <= 8; p++)
                    {
                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                        Sum += (dv * mult);
                        mult = mult - 1;
                    }
                    Resto = Sum % 11;
                    // Sums below 11 use 11 minus the sum directly instead of the remainder rule.
                    // Example: "00000001" sums to 2, so the digit is 9 and "000000019" is valid.
                    if (Sum < 11)
                        base_ie = (11 - Sum).ToString();
                    else
                        base_ie = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring(((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto))).Length - 1);
                    Ie = wTexto.Substring(0, 8) + base_ie;
                    if (Ie == digIe)
                        okIe = true;
                    break;
                case "AP":
                    // Requires the prefix "03"; mult starts at 9 and falls to 2 over eight digits.
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    mult = 9;
                    if (wTexto.Substring(0, 2) == "03")
                    {
                        wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                        Sum = 0;
                        for (p = 1; p <= 8; p++)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            Sum += (dv * mult);
                            mult = mult - 1;
                        }
                        Resto = Sum % 11;
                        // 11 minus the remainder can be 10 or 11; the Substring keeps the last
                        // character, so remainder 1 gives "0" and remainder 0 gives "1".
                        dv = 11 - Resto;
                        base_ie = System.Convert.ToString(dv).Substring((System.Convert.ToString(dv)).Length - 1);
                        Ie = wTexto.Substring(0, 8) + base_ie;
                        if (Ie == digIe)
                            okIe = true;
                    }
                    break;
                case "BA":
                    // No padding here: only 8- or 9-digit input fills wTexto, and any other length
                    // leaves it "" so the branch is skipped and the result is invalid.
                    if (digIe.Length == 8)
                        wTexto = (digIe.Trim() + "00000000").Substring(0, 8);
                    else if(digIe.Length == 9)
                        wTexto = (digIe.Trim() + "00000000").Substring(0, 9);

                    if (!string.IsNullOrEmpty(wTexto))
                    {
                        // 8 digits starting with 0-5 or 8 use modulo 10. The last check digit is
                        // computed first from the first six digits with weights 7 down to 2, and
                        // the typed seventh digit is not checked at this step.
                        if ((("0123458".IndexOf(wTexto.Substring(0, 1), 0, StringComparison.OrdinalIgnoreCase) + 1)) > 0 && wTexto.Length == 8)
                        {
                            Sum = 0;
                            for (p = 1; p <= 6; p++)
                            {
                                dv = int.Parse(wTexto.Substring(p - 1, 1));
                                if (p == 1) mult = 7;
                                Sum += (dv * mult);
                                mult = mult - 1;
                            }
                            // Modulo-10 rule: remainder 0 gives 0, otherwise 10 minus the
                            // remainder, so remainder 3 gives 7.
                            Resto = Sum % 10;
                            digito = (Resto == 0 ? "0" : System.Convert.ToString(10 - Resto)).Substring((Resto == 0 ? "0" : System.Convert.ToString(10 - Resto)).Length - 1);
                            Ie = wTexto.Substring(0, 7) + digito;
                            if (Ie == digIe)
                            {
                                okIe = true;
                            }
                            // The second pass runs only when the last digit already matched; it
                            // then decides the result alone.
                            if (okIe)
                            {
                                Sum = 0;
                                for (p = 1; p <= 7; p++)
                                {
                                    dv = int.Parse(wTexto.Substring(p - 1, 1));
                                    // At the seventh step the loop reads the eighth character, so
                                    // the first check digit is computed over the first six digits
                                    // plus the already checked last digit, with weights 8 down to
                                    // 2.
                                    if (p == 7) dv = int.Parse(wTexto.Substring(p, 1));
                                    if (p == 1) mult = 8;
                                    Sum += (dv * mult);
                                    mult = mult - 1;
                                }
                                Resto = Sum % 10;
                                base_ie = (Resto == 0 ? "0" : System.Convert.ToString(10 - Resto)).Substring((Resto == 0 ? "0" : System.Convert.ToString(10 - Resto)).Length - 1);
                                Ie = wTexto.Substring(0, 6) + base_ie + digito;
                                okIe = Ie == digIe;
                            }
                        }
                        else
                        {
                            // 8 digits starting with 6, 7 or 9 repeat the same two passes with
                            // modulo 11; remainder 0 gives 0, and remainder 1 gives "10", whose
                            // last character 0 is kept.
                            if ((("679".IndexOf(wTexto.Substring(0, 1), 0, StringComparison.OrdinalIgnoreCase) + 1)) > 0 && wTexto.Length == 8)
                            {
                                Sum = 0;
                                for (p = 1; p <= 6; p++)
                                {
                                    dv = int.Parse(wTexto.Substring(p - 1, 1));
                                    if (p == 1) mult = 7;
                                    Sum += (dv * mult);
                                    mult = mult - 1;
                                }
                                Resto = Sum % 11;
                                digito = (Resto == 0 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto == 0 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                                Ie = wTexto.Substring(0, 7) + digito;
                                if (Ie == digIe)
                                {
                                    okIe = true;
                                }
                                if (okIe)
                                {
                                    Sum = 0;
                                    for (p = 1; p <= 7; p++)
                                    {
                                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                                        if (p == 7) dv = int.Parse(wTexto.Substring(p, 1));
                                        if (p == 1) mult = 8;
                                        Sum += (dv * mult);
                                        mult = mult - 1;
                                    }
                                    Resto = Sum % 11;
                                    base_ie = (Resto == 0 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto == 0 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                                    Ie = wTexto.Substring(0, 6) + base_ie + digito;
                                    okIe = Ie == digIe;
                                }
                            }
                            else
                            {
                                // For 9 digits the second digit chooses the rule: 0-5 or 8 use
                                // modulo 10; the first eight digits with weights 8 down to 2 give
                                // the last check digit.
                                if ((("0123458".IndexOf(wTexto.Substring(1, 1), 0, StringComparison.OrdinalIgnoreCase) + 1)) > 0 && wTexto.Length == 9)
                                {
                                    Sum = 0;
                                    for (p = 1; p <= 7; p++)
                                    {
                                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                                        if (p == 1) mult = 8;
                                        Sum += (dv * mult);
                                        mult = mult - 1;
                                    }
                                    Resto = Sum % 10;
                                    digito = (Resto == 0 ? "0" : System.Convert.ToString(10 - Resto)).Substring((Resto == 0 ? "0" : System.Convert.ToString(10 - Resto)).Length - 1);
                                    Ie = wTexto.Substring(0, 8) + digito;
                                    if (Ie == digIe)
                                    {
                                        okIe = true;
                                    }
                                    if (okIe)
                                    {
                                        Sum = 0;
                                        for (p = 1; p <= 8; p++)
                                        {
                                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                                            // At the eighth step the ninth character is read, so
                                            // the first check digit covers seven digits plus the
                                            // last check digit, with weights 9 down to 2.
                                            if (p == 8) dv = int.Parse(wTexto.Substring(p, 1));
                                            if (p == 1) mult = 9;
                                            Sum += (dv * mult);
                                            mult = mult - 1;
                                        }
                                        Resto = Sum % 10;
                                        base_ie = (Resto == 0 ? "0" : System.Convert.ToString(10 - Resto)).Substring((Resto == 0 ? "0" : System.Convert.ToString(10 - Resto)).Length - 1);
                                        Ie = wTexto.Substring(0, 7) + base_ie + digito;
                                        okIe = Ie == digIe;
                                    }
                                }
                                else if ((("679".IndexOf(wTexto.Substring(1, 1), 0, StringComparison.OrdinalIgnoreCase) + 1)) > 0 && wTexto.Length == 9)
                                {
                                    Sum = 0;
                                    for (p = 1; p <= 7; p++)
                                    {
                                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                                        if (p == 1) mult = 8;
                                        Sum += (dv * mult);
                                        mult = mult - 1;
                                    }
                                    Resto = Sum % 11;
                                    digito = (Resto == 0 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto == 0 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                                    Ie = wTexto.Substring(0, 8) + digito;
                                    if (Ie == digIe)
                                    {
                                        okIe = true;
                                    }
                                    if (okIe)
                                    {
                                        Sum = 0;
                                        for (p = 1; p <= 8; p++)
                                        {
                                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                                            if (p == 8) dv = int.Parse(wTexto.Substring(p, 1));
                                            if (p == 1) mult = 9;
                                            Sum += (dv * mult);
                                            mult = mult - 1;
                                        }
                                        Resto = Sum % 11;
                                        base_ie = (Resto == 0 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto == 0 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                                        Ie = wTexto.Substring(0, 7) + base_ie + digito;
                                        okIe = Ie == digIe;
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "CE":
                    // Weights 9 down to 2 (10 - p) over eight digits. Example: "12345678" sums to
                    // 156, 156 mod 11 = 2, 11 - 2 = 9, so "123456789" is valid.
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    Sum = 0;
                    for (p = 1; p <= 8; p++)
                    {
                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                        dv = dv * (10 - p);
                        Sum = Sum + dv;
                    }
                    Resto = Sum % 11;
                    dv = 11 - Resto;
                    // Remainders 0 and 1 make 11 or 10, and both become digit 0.
                    if (dv > 9)
                        dv = 0;
                    base_ie = System.Convert.ToString(dv).Substring((System.Convert.ToString(dv)).Length - 1);
                    Ie = wTexto.Substring(0, 8) + base_ie;
                    if (Ie == digIe)
                        okIe = true;
                    break;
                case "DF":
                    // Only a 13-digit number with prefix "073" can match.
                    digIe = digIe.PadLeft(13, '0');
                    wTexto = (digIe.Trim() + "0000000000000").Substring(0, 13);
                    if (wTexto.Substring(0, 3) == "073")
                    {
                        Sum = 0;
                        mult = 2;
                        // Walks from the eleventh digit back to the first with weights 2 up to 9,
                        // wrapping to 2, which gives left-to-right weights 4,3,2,9,8,7,6,5,4,3,2.
                        for (p = 11; p >= 1; p += -1)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            dv = dv * mult;
                            Sum = Sum + dv;
                            mult = mult + 1;
                            if (mult > 9)
                                mult = 2;
                        }
                        Resto = Sum % 11;
                        base_ie = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                        Ie = wTexto.Substring(0, 11) + base_ie;
                        Sum = 0;
                        mult = 2;
                        // The second sum covers 12 digits of the input, including the typed first
                        // check digit, with the same right-to-left weighting.
                        for (p = 12; p >= 1; p += -1)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            dv = dv * mult;
                            Sum = Sum + dv;
                            mult = mult + 1;
                            if (mult > 9)
                                mult = 2;
                        }
                        Resto = Sum % 11;
                        digito = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                        Ie += digito;
                        if (Ie == digIe)
                            okIe = true;
                    }
                    break;
                case "ES":
                    // Same weights as the CE branch, with remainders 0 and 1 giving 0; the
                    // "123456789" example holds here too.
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    Sum = 0;
                    for (p = 1; p <= 8; p++)
                    {
                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                        dv = dv * (10 - p);
                        Sum = Sum + dv;
                    }
                    Resto = Sum % 11;
                    base_ie = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                    Ie = wTexto.Substring(0, 8) + base_ie;
                    if (Ie == digIe)
                        okIe = true;
                    break;
                case "GO":
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    // IndexOf finds the two-digit prefix anywhere in the list; among digit pairs
                    // only 10, 11 and 15 occur in it.
                    if ((("10,11,15".IndexOf(wTexto.Substring(0, 2), 0, StringComparison.OrdinalIgnoreCase) + 1)) > 0)
                    {
                        Sum = 0;
                        for (p = 1; p <= 8; p++)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            dv = dv * (10 - p);
                            Sum = Sum + dv;
                        }
                        Resto = Sum % 11;
                        int valor;
                        // Remainder 0 gives 0, and other remainders from 2 up give 11 minus the
                        // remainder.
                        if (Resto == 0)
                            base_ie = "0";
                        else if (Resto == 1)
                        {
                            // For remainder 1 the first eight digits are read as a number, and the
                            // digit is 1 only inside 10103105 to 10119997 inclusive, otherwise 0.
                            valor = int.Parse(wTexto.Substring(0, 8));
                            base_ie = ((valor >= 10103105) && (valor <= 10119997) ? "1" : "0").Substring(((valor >= 10103105) && (valor <= 10119997) ? "1" : "0").Length - 1);
                        }
                        else
                            base_ie = System.Convert.ToString(11 - Resto).Substring((System.Convert.ToString(11 - Resto)).Length - 1);
                        Ie = wTexto.Substring(0, 8) + base_ie;
                        if (Ie == digIe)
                            okIe = true;
                    }
                    break;
                case "MA":
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    // Requires the prefix "12" and then applies the ES rule, so "123456789" is
                    // valid here as well.
                    if (wTexto.Substring(0, 2) == "12")
                    {
                        Sum = 0;
                        for (p = 1; p <= 8; p++)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            dv = dv * (10 - p);
                            Sum = Sum + dv;
                        }
                        Resto = Sum % 11;
                        base_ie = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                        Ie = wTexto.Substring(0, 8) + base_ie;
                        if (Ie == digIe)
                            okIe = true;
                    }
                    break;
                case "MT":
                    // Fewer than nine filtered digits ends the branch at once with the invalid
                    // result.
                    if (digIe.Length < 9)
                        break;
                    digIe = digIe.PadLeft(11, '0');
                    wTexto = (digIe.Trim() + "0000000000").Substring(0, 10);
                    Sum = 0;
                    mult = 2;
                    // Ten digits are weighted from the right 2 up to 9, wrapping, which gives
                    // left-to-right weights 3,2,9,8,7,6,5,4,3,2; the check digit makes an 11-digit
                    // number.
                    for (p = 10; p >= 1; p += -1)
                    {
                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                        dv = dv * mult;
                        Sum = Sum + dv;
                        mult = mult + 1;
                        if (mult > 9)
                            mult = 2;
                    }
                    Resto = Sum % 11;
                    base_ie = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                    Ie = wTexto.Substring(0, 10) + base_ie;
                    if (Ie == digIe)
                        okIe = true;
                    break;
                case "MS":
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    // Requires the prefix "28" and then uses the ES weights and remainder rule.
                    if (wTexto.Substring(0, 2) == "28")
                    {
                        Sum = 0;
                        for (p = 1; p <= 8; p++)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            dv = dv * (10 - p);
                            Sum = Sum + dv;
                        }
                        Resto = Sum % 11;
                        base_ie = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                        Ie = wTexto.Substring(0, 8) + base_ie;
                        if (Ie == digIe)
                            okIe = true;
                    }
                    break;
                case "MG":
                    // A 13-digit number with two check digits; the first check looks only at the
                    // first 12 digits of the input.
                    digIe = digIe.PadLeft(13, '0');
                    wTexto = (digIe.Trim() + "0000000000000").Substring(0, 13);
                    // Builds a 12-character string by inserting "0" after the first three digits
                    // and keeping digits 4 to 11.
                    Ie = wTexto.Substring(0, 3) + "0" + wTexto.Substring(3, 8);
                    mult = 2;
                    string nrValida = "";
                    for (p = 1; p <= 12; p++)
                    {
                        dv = int.Parse(Ie.Substring(p - 1, 1));
                        // mult flips before each use and starts from 2, so the weights alternate
                        // 1,2,1,2 from the left.
                        mult = mult == 2 ? 1 : 2;
                        dv = dv * mult;
                        // Products are joined as text so that a product like 14 later counts as 1
                        // + 4.
                        nrValida += dv.ToString();
                    }

                    Sum = 0;
                    for (int i = 0; i < nrValida.Length; i++)
                    {
                        // Adds the single digits of all products, not the products themselves.
                        Sum += int.Parse(nrValida.Substring(i, 1));
                    }

                    var nrBase = Sum.ToString();

                    // Rounds the sum up to the next multiple of ten. Example: sum 37 gives 40 and
                    // digit 3; sum 40 gives 50, a difference of 10, which the next line turns into
                    // 0.
                    var validador = Sum + (10 - int.Parse(nrBase.Substring(nrBase.Length - 1, 1)));

                    var baseValida = validador - Sum <= 9 ? (validador - Sum).ToString() : "0";

                    base_ie = baseValida;
                    string digitoValida = wTexto.Substring(0, 11) + base_ie;

                    // Only the first 12 digits are compared here, so the second check digit is
                    // handled by the next pass.
                    if (digitoValida == digIe.Substring(0, 12))
                        okIe = true;

                    if (okIe)
                    {
                        Sum = 0;
                        mult = 2;
                        // Walks all 12 digits from the right with weights 2 up to 11 and then back
                        // to 2, which gives left-to-right weights 3,2,11,10,9,8,7,6,5,4,3,2.
                        for (p = 11; p >= 0; p += -1)
                        {
                            dv = int.Parse(wTexto.Substring(p, 1));
                            if (mult > 11)
                                mult = 2;
                            Sum += (dv * mult);
                            mult = mult + 1;
                        }
                        Resto = Sum % 11;
                        // Remainders of 0 and 1 become 11, so that 11 minus them yields the digit 0.
                        if (Resto < 2)
                            Resto = 11;
                        Resto = 11 - Resto;
                        base_ie = System.Convert.ToString(Resto);
                        Ie = wTexto.Substring(0, 12) + base_ie;
                        okIe = Ie == digIe;
                    }
                    break;
                case "PA":
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    // Requires the prefix "15" and then uses the ES weights and remainder rule.
                    if (wTexto.Substring(0, 2) == "15")
                    {
                        Sum = 0;
                        for (p = 1; p <= 8; p++)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            dv = dv * (10 - p);
                            Sum = Sum + dv;
                        }
                        Resto = Sum % 11;
                        base_ie = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                        Ie = wTexto.Substring(0, 8) + base_ie;
                        if (Ie == digIe)
                            okIe = true;
                    }
                    break;
                case "PB":
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    // Same computation as the CE branch, with remainders 0 and 1 giving 0.
                    Sum = 0;
                    for (p = 1; p <= 8; p++)
                    {
                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                        dv = dv * (10 - p);
                        Sum = Sum + dv;
                    }
                    Resto = Sum % 11;
                    dv = 11 - Resto;
                    if (dv > 9)
                        dv = 0;
                    base_ie = System.Convert.ToString(dv).Substring((System.Convert.ToString(dv)).Length - 1);
                    Ie = wTexto.Substring(0, 8) + base_ie;
                    if (Ie == digIe)
                        okIe = true;
                    break;
                case "PE":
                    digIe = digIe.PadLeft(9, '0');
                    // Padded to 9 digits; wTexto gets trailing zeros to 14 characters so the fixed
                    // positions below stay in range.
                    wTexto = (digIe.Trim() + "00000000000000").Substring(0, 14);
                    Sum = 0;
                    mult = 2;
                    // The first seven digits are weighted 2 up to 8 from the right; 11 minus the
                    // remainder above 9 becomes 0.
                    for (p = 7; p >= 1; p += -1)
                    {
                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                        dv = dv * mult;
                        Sum = Sum + dv;
                        mult = mult + 1;
                        if (mult > 9)
                            mult = 2;
                    }
                    Resto = Sum % 11;
                    dv = 11 - Resto;
                    if (dv > 9)
                        dv = 0;
                    base_ie = System.Convert.ToString(dv).Substring((System.Convert.ToString(dv)).Length - 1);
                    Ie = wTexto.Substring(0, 7) + base_ie;
                    // Compares against the first eight digits of the input only, leaving the last
                    // digit for the second pass.
                    if (Ie == digIe.Substring(0, 8))
                        okIe = true;
                    if (okIe)
                    {
                        Sum = 0;
                        mult = 2;
                        for (p = 8; p >= 1; p += -1)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            dv = dv * mult;
                            Sum = Sum + dv;
                            mult = mult + 1;
                            if (mult > 9)
                                mult = 2;
                        }
                        Resto = Sum % 11;
                        dv = 11 - Resto;
                        // Here 10 becomes 0 and 11 becomes 1, unlike the first digit, where both
                        // become 0.
                        if (dv > 9)
                            dv = dv - 10;
                        digito = System.Convert.ToString(dv).Substring((System.Convert.ToString(dv)).Length - 1);
                        Ie = wTexto.Substring(0, 8) + digito;
                        // The full comparison makes only exactly nine digits valid for this UF.
                        okIe = Ie == digIe;
                    }
                    break;
                case "PI":
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    Sum = 0;
                    for (p = 1; p <= 8; p++)
                    {
                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                        dv = dv * (10 - p);
                        Sum = Sum + dv;
                    }
                    Resto = Sum % 11;
                    base_ie = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                    Ie = wTexto.Substring(0, 8) + base_ie;
                    if (Ie == digIe)
                        okIe = true;
                    break;
                case "PR":
                    // A 10-digit number; the first eight digits are weighted from the right 2 up
                    // to 7, wrapping, which gives left-to-right weights 3,2,7,6,5,4,3,2.
                    digIe = digIe.PadLeft(10, '0');
                    wTexto = (digIe.Trim() + "0000000000").Substring(0, 10);
                    Sum = 0;
                    mult = 2;
                    for (p = 8; p >= 1; p += -1)
                    {
                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                        dv = dv * mult;
                        Sum = Sum + dv;
                        mult = mult + 1;
                        if (mult > 7)
                            mult = 2;
                    }
                    Resto = Sum % 11;
                    base_ie = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                    Ie = wTexto.Substring(0, 8) + base_ie;
                    Sum = 0;
                    mult = 2;
                    // The second sum reads Ie, which ends in the computed first digit and not the
                    // typed one, with left-to-right weights 4,3,2,7,6,5,4,3,2.
                    for (p = 9; p >= 1; p += -1)
                    {
                        dv = int.Parse(Ie.Substring(p - 1, 1));
                        dv = dv * mult;
                        Sum = Sum + dv;
                        mult = mult + 1;
                        if (mult > 7)
                            mult = 2;
                    }
                    Resto = Sum % 11;
                    digito = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                    Ie += digito;
                    if (Ie == digIe)
                        okIe = true;
                    break;
                case "RJ":
                    // Eight digits; the first seven are weighted 2 up to 7 from the right and then
                    // wrap, which gives left-to-right weights 2,7,6,5,4,3,2.
                    digIe = digIe.PadLeft(8, '0');
                    wTexto = (digIe.Trim() + "00000000").Substring(0, 8);
                    Sum = 0;
                    mult = 2;
                    for (p = 7; p >= 1; p += -1)
                    {
                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                        dv = dv * mult;
                        Sum = Sum + dv;
                        mult = mult + 1;
                        if (mult > 7)
                            mult = 2;
                    }
                    Resto = Sum % 11;
                    base_ie = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                    Ie = wTexto.Substring(0, 7) + base_ie;
                    if (Ie == digIe)
                        okIe = true;
                    break;
                case "RN":
                    // No padding: only 9- or 10-digit input fills wTexto, so other lengths reach
                    // neither branch and stay invalid.
                    if (digIe.Length == 9)
                        wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    else if (digIe.Length == 10)
                        wTexto = (digIe.Trim() + "000000000").Substring(0, 10);
                    // The 9-digit form needs the prefix "20" and uses weights 9 down to 2 with the
                    // sum multiplied by 10, like AL, with remainder 10 giving 0.
                    if (wTexto.Length == 9 && wTexto.Substring(0, 2) == "20")
                    {
                        Sum = 0;
                        for (p = 1; p <= 8; p++)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            dv = dv * (10 - p);
                            Sum = Sum + dv;
                        }
                        Sum = Sum * 10;
                        Resto = Sum % 11;
                        base_ie = (Resto > 9 ? "0" : System.Convert.ToString(Resto)).Substring((Resto > 9 ? "0" : System.Convert.ToString(Resto)).Length - 1);
                        Ie = wTexto.Substring(0, 8) + base_ie;
                        if (Ie == digIe)
                            okIe = true;
                    }
                    else
                        if (wTexto.Length == 10)
                    {
                        // The 10-digit form has no prefix check and weights nine digits 10 down to
                        // 2; a remainder of 10 becomes "10", and the Substring keeps its last
                        // character 0.
                        Sum = 0;
                        for (p = 1; p <= 9; p++)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            dv = dv * (11 - p);
                            Sum = Sum + dv;
                        }
                        Sum = Sum * 10;
                        Resto = Sum % 11;
                        base_ie = (Resto > 10 ? "0" : System.Convert.ToString(Resto)).Substring((Resto > 10 ? "0" : System.Convert.ToString(Resto)).Length - 1);
                        Ie = wTexto.Substring(0, 9) + base_ie;
                        if (Ie == digIe)
                            okIe = true;
                    }
                    break;
                case "RO":
                    {
                        // Padded to 14 digits; weights run 6 down to 2 and then 9 down to 2 over
                        // the first 13, since peso is reset to 9 when it drops below 2.
                        int peso = 6;
                        Sum = 0;
                        digIe = digIe.PadLeft(14, '0');
                        for (p = 1; p <= 13; p++)
                        {
                            dv = (int.Parse(digIe.Substring(p - 1, 1)) * peso);
                            Sum = Sum + dv;
                            peso = peso - 1;
                            if (peso < 2)
                                peso = 9;
                        }
                        Resto = Sum % 11;
                        dv = 11 - Resto;
                        // 10 and 11 become 0 and 1 by subtracting ten.
                        if (dv > 9)
                            dv = dv - 10;
                        base_ie = System.Convert.ToString(dv);
                        // Only the fourteenth digit is compared with the computed check digit.
                        if (base_ie == digIe.Substring(13, 1))
                            okIe = true;
                        break;
                    }
                case "RR":
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    // Requires the prefix "24"; digits are weighted 1 to 8 from the left and the
                    // check digit is the sum modulo 9. Example: "24000000" gives 2 + 8 = 10, 10
                    // mod 9 = 1, so "240000001" is valid.
                    if (wTexto.Substring(0, 2) == "24")
                    {
                        Sum = 0;
                        for (p = 1; p <= 8; p++)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            dv = dv * p;
                            Sum = Sum + dv;
                        }
                        Resto = Sum % 9;
                        base_ie = System.Convert.ToString(Resto).Substring((System.Convert.ToString(Resto)).Length - 1);
                        Ie = wTexto.Substring(0, 8) + base_ie;
                        if (Ie == digIe)
                            okIe = true;
                    }
                    break;
                case "RS":
                    digIe = digIe.PadLeft(10, '0');
                    wTexto = (digIe.Trim() + "0000000000").Substring(0, 10);
                    // The first three digits, read as a number, must be 1 to 467 inclusive.
                    int prefixo = int.Parse(wTexto.Substring(0, 3));
                    if (prefixo > 0 && prefixo < 468)
                    {
                        Sum = 0;
                        mult = 2;
                        // Nine digits are weighted from the right 2 up to 9 and then 2, which
                        // gives left-to-right weights 2,9,8,7,6,5,4,3,2; 11 minus the remainder
                        // above 9 becomes 0.
                        for (p = 9; p >= 1; p += -1)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            dv = dv * mult;
                            Sum = Sum + dv;
                            mult = mult + 1;
                            if (mult > 9)
                                mult = 2;
                        }
                        Resto = Sum % 11;
                        dv = 11 - Resto;
                        if (dv > 9)
                            dv = 0;
                        base_ie = System.Convert.ToString(dv).Substring((System.Convert.ToString(dv)).Length - 1);
                        Ie = wTexto.Substring(0, 9) + base_ie;
                        if (Ie == digIe)
                            okIe = true;
                    }
                    break;
                case "SC":
                    // Same weights and remainder rule as ES, with no prefix check.
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    Sum = 0;
                    for (p = 1; p <= 8; p++)
                    {
                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                        dv = dv * (10 - p);
                        Sum = Sum + dv;
                    }
                    Resto = Sum % 11;
                    base_ie = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                    Ie = wTexto.Substring(0, 8) + base_ie;
                    if (Ie == digIe)
                        okIe = true;
                    break;
                case "SE":
                    digIe = digIe.PadLeft(9, '0');
                    wTexto = (digIe.Trim() + "000000000").Substring(0, 9);
                    // Same computation as CE and PB.
                    Sum = 0;
                    for (p = 1; p <= 8; p++)
                    {
                        dv = int.Parse(wTexto.Substring(p - 1, 1));
                        dv = dv * (10 - p);
                        Sum = Sum + dv;
                    }
                    Resto = Sum % 11;
                    dv = 11 - Resto;
                    if (dv > 9)
                        dv = 0;
                    base_ie = System.Convert.ToString(dv).Substring((System.Convert.ToString(dv)).Length - 1);
                    Ie = wTexto.Substring(0, 8) + base_ie;
                    if (Ie == digIe)
                        okIe = true;
                    break;
                case "SP":
                    // Input starting with P (allowed only for SP by the filter) has the layout P,
                    // eight digits, a check digit and three more digits.
                    if (digIe.StartsWith("P", StringComparison.OrdinalIgnoreCase))
                    {
                        wTexto = (digIe.Trim() + "0000000000000").Substring(0, 13);
                        Ie = wTexto.Substring(1, 8);
                        Sum = 0;
                        mult = 1;
                        // Starting after the P, the eight digits are weighted 1,3,4,5,6,7,8,10,
                        // because mult skips 2 and 9.
                        for (p = 1; p <= 8; p++)
                        {
                            dv = int.Parse(wTexto.Substring(p, 1));
                            dv = dv * mult;
                            Sum = Sum + dv;
                            mult = mult + 1;
                            if (mult == 2)
                                mult = 3;
                            if (mult == 9)
                                mult = 10;
                        }
                        Resto = Sum % 11;
                        base_ie = System.Convert.ToString(Resto).Substring((System.Convert.ToString(Resto)).Length - 1);
                        // The check digit is the remainder's last character, so remainder 10 gives
                        // 0; it is placed tenth, after the P and eight digits, and the trailing
                        // three digits are copied from the input.
                        Ie = wTexto.Substring(0, 9) + base_ie + wTexto.Substring(10, 3);
                    }
                    else
                    {
                        // The plain form has 12 digits with check digits in the ninth and twelfth
                        // places.
                        wTexto = (digIe.Trim() + "000000000000").Substring(0, 12);
                        Sum = 0;
                        mult = 1;
                        for (p = 1; p <= 8; p++)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            dv = dv * mult;
                            Sum = Sum + dv;
                            mult = mult + 1;
                            if (mult == 2)
                                mult = 3;
                            if (mult == 9)
                                mult = 10;
                        }
                        Resto = Sum % 11;
                        base_ie = System.Convert.ToString(Resto).Substring((System.Convert.ToString(Resto)).Length - 1);
                        // The first check digit from the 1,3,4,5,6,7,8,10 weighting goes ninth,
                        // and digits 10 and 11 are copied from the input.
                        Ie = wTexto.Substring(0, 8) + base_ie + wTexto.Substring(9, 2);
                        Sum = 0;
                        mult = 2;
                        // Eleven input digits, including the typed ninth, are weighted from the
                        // right 2 up to 10, wrapping, which gives left-to-right weights
                        // 3,2,10,9,8,7,6,5,4,3,2.
                        for (p = 11; p >= 1; p += -1)
                        {
                            dv = int.Parse(wTexto.Substring(p - 1, 1));
                            dv = dv * mult;
                            Sum = Sum + dv;
                            mult = mult + 1;
                            if (mult > 10)
                                mult = 2;
                        }
                        Resto = Sum % 11;
                        // As with the first digit, the remainder's last character is kept, so 10
                        // gives 0.
                        digito = System.Convert.ToString(Resto).Substring((System.Convert.ToString(Resto)).Length - 1);
                        Ie += digito;
                    }
                    if (Ie == digIe)
                        okIe = true;
                    break;
                case "TO":
                    digIe = digIe.PadLeft(11, '0');
                    wTexto = (digIe.Trim() + "00000000000").Substring(0, 11);
                    // The third and fourth digits must be 01, 02, 03 or 99, the only digit pairs
                    // the substring search can find in that list.
                    if (("01,02,03,99".IndexOf(wTexto.Substring(2, 2), 0, StringComparison.OrdinalIgnoreCase) + 1) > 0)
                    {
                        // The check sum skips the third and fourth digits: digits 1-2 and 5-10 are
                        // weighted 9 down to 2.
                        Ie = wTexto.Substring(0, 2) +
                        wTexto.Substring(4, 6);
                        Sum = 0;
                        for (p = 1; p <= 8; p++)
                        {
                            dv = int.Parse(Ie.Substring(p - 1, 1));
                            dv = dv * (10 - p);
                            Sum = Sum + dv;
                        }
                        Resto = Sum % 11;
                        base_ie = (Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Substring((Resto < 2 ? "0" : System.Convert.ToString(11 - Resto)).Length - 1);
                        // The check digit is appended to all first ten digits, including the
                        // skipped pair, to give the 11-digit expected number.
                        Ie = wTexto.Substring(0, 10) + base_ie;
                        if (Ie == digIe)
                            okIe = true;
                    }
                    break;
                // Any UF not listed leaves okIe false, so every input except empty or "ISENT" text
                // fails for it.
                default:
                    break;
            }
            // Only the valid result carries no error content; the error text names the UF that was
            // checked.
            return okIe ? new ValidationResult(true, null) : new ValidationResult(false, $"INSCRIÇÃO ESTADUAL INVÁLIDA PARA UF {AbreviacaoUf}");
        }
    }
}
