using System;
using System.Collections.Generic;

namespace Dalmemex.Tools
{
    /// <summary>
    /// Zum Formatieren und auf Gültigkeit prüfen der Mobilen Rufnummern
    /// </summary>
    public class FormatMobilNo
    {
        //Standart Prefix 
        private readonly int defaultPrefex = 49;
        private static FormatMobilNo instance;
        /// <summary>
        /// Singleton Methode
        /// </summary>
        public static FormatMobilNo Current
        {
            get
            {
                if (instance == null)
                {
                    instance = new FormatMobilNo();
                }
                return instance;
            }
        }
        /// <summary>
        /// Formatiert Mobielfunknummern ungleich denn regionalen mit dem Ortsvorwahl,
        /// Die Umwandlung wird so geschrieben, dass es ein international gültiges SMS-senden ermöglicht.
        /// </summary>
        /// <param name="mobilNo">Mobilfunknummer.</param>
        /// <returns>Mobilfunknummer im international gültigem Format zurück.</returns>
        public string Format(string mobilNo)
        {
            return Format(mobilNo, defaultPrefex);
        }

        /// <summary>
        /// Formatiert Mobielfunknummern ungleich denn regionalen mit dem Ortsvorwahl,
        /// Die Umwandlung wird so geschrieben, dass es ein international gültiges SMS-senden ermöglicht.
        /// </summary>
        /// <param name="mobilNo">Mobilfunknummer.</param>
        /// <param name="prefix">Ländervorwahl</param>
        /// 
        /// <returns>Mobilfunknummer im international gültigem Format zurück.</returns>
        public string Format(string mobilNo, int prefix)
        {
            // Any exception, such as an index past the end, gives an empty string instead of a
            // number.
            try
            {
                //Die empfangende Mobilfunknummer auf nichts prüfen
                if (string.IsNullOrEmpty(mobilNo)) return string.Empty;

                //Die falsche Buchstaben entfernen  
                mobilNo = DeleteUnwishedLetters(mobilNo);

                //Die Mobilfunknummer auf nichts prüfen
                if (mobilNo.Length <= 4) return string.Empty;

                //Bei ungültigem Prefix den Standard-Prefix setzen
                if (!(prefix > 0)) prefix = defaultPrefex;

                //wenn Mobilfunknummer mit "00" anfängt, dann diese Stelle durch "+" ersetzten.
                if (mobilNo.StartsWith("00")) mobilNo = "+" + mobilNo.TrimStart('0');

                //wenn Mobilfunknunmmer mit "+49" anfängt, dann die Mobilnummer zurückgeben.
                if (mobilNo.StartsWith("+" + prefix.ToString()))
                {
                    //"+49073358" --> "+49 0 73358" --> "+4973358" ; Die Stelle "0" wird nicht benötigt!
                    if (mobilNo[prefix.ToString().Length + 1] == '0')
                    {
                        // Drops a trunk zero right after the country code, e.g. "+49015112"
                        // becomes "+4915112".
                        mobilNo = mobilNo.Remove(prefix.ToString().Length + 1, 1);
                    }
                    return mobilNo;
                }

                //wenn Mobilfunknunmmer mit "+48" anfängt, dann die Mobilnummer zurückgeben.
                if (mobilNo.StartsWith("+"))
                {
                    // A number with a different country code is kept unchanged.
                    return mobilNo;
                }

                //wenn Mobilfunnnummer mit "49" anfängt, so wird ein "+" vor der Mobilnummer gestetzt.
                if (mobilNo.StartsWith(prefix.ToString()) && mobilNo.Length > prefix.ToString().Length + 1)
                {
                    //"49073358" --> "49 0 7358" --> "+49 7358" ; Die Stelle "0" wird nicht benötigt!
                    if (mobilNo[prefix.ToString().Length] == '0')
                    {
                        // E.g. with prefix 49, "4901511" becomes "+491511"; the length check above
                        // keeps the index inside the string.
                        mobilNo = mobilNo.Remove(prefix.ToString().Length, 1);
                    }
                    return "+" + mobilNo;
                }

                // A national number gets the country code in place of its leading zeros, e.g.
                // "01511234" becomes "+491511234".
                return "+" + prefix + mobilNo.TrimStart('0');
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Entfernt alle unwichtige Zeichen aus dem String
        /// </summary>
        /// <param name="mobilNo">Mobilfunknummer</param>
        /// <returns>String ohne unwichtige Zeichen</returns>
        public string DeleteUnwishedLetters(string mobilNo)
        {
            // Spaces are removed first so a "(0" with a space inside still matches below.
            mobilNo = mobilNo.Replace(" ", string.Empty);

            if (mobilNo.StartsWith("(")) mobilNo = mobilNo.Remove(0, 1);

            // Removes a bracketed trunk zero such as in "+49 (0)151", leaving "+49)151" whose
            // bracket the filter drops.
            mobilNo = mobilNo.Replace("(0", string.Empty);

            string buf = string.Empty;
            for (int i = 0; i < mobilNo.Length; i++)
            {
                // A plus is kept only as first character; every other non-digit is dropped.
                if ((i == 0 && mobilNo[i] == '+') || char.IsDigit(mobilNo[i]))
                {
                    buf += mobilNo[i];
                }
            }
            return buf;
        }


        /// <summary>
        ///  Prüfen ob der Wert nur Nummerisch ist
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool IsNumericString(string data)
        {
            // Null and empty count as not numeric.
            if (string.IsNullOrEmpty(data)) return false;

            for (int i = 0; i < data.Length; i++)
            {
                // Den Wert nummerisch prüfen
                if (char.IsDigit(data, i) == false) { return false; }
            }
            return true;
        }
    }
}
