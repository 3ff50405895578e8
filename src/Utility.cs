/*
 * Helper routines: parsing "name=value" settings into a lookup with lower-case keys, wrapping
 * CryptographyHelper with a fixed key, formatting phone numbers, and handing out SIP ports.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using GalleMex.Logging;
using static GalleMex.Logging.LogHelper;

namespace GalleMex
{
    public static class Utility
    {
        /// <summary>
        /// Mutable shared counter. GetNextSipPort returns the current value and then increments it,
        /// so the first call gives 6000 and the next gives 6001.
        /// </summary>
        public static int SIPPort = 6000;

        public static Dictionary<string, string> LookupFromNamedSettingsLower(List<string> namedSettings)
        {
            var lookup = new Dictionary<string, string>();

            foreach (string s in namedSettings)
            {
                // The string is split only at the first '=', so the value may contain '='. An
                // entry without '=' yields one part, and indexing [1] then throws.
                string[] splitString = s.Split(new[] {'='}, 2);
                // The key is trimmed and lower-cased but the value is kept as is, so "Port = 5060"
                // maps "port" to " 5060". Later duplicate keys overwrite earlier ones.
                lookup[splitString[0].Trim().ToLowerInvariant()] = splitString[1];
            }

            return lookup;
        }

        #region "USED FOR ENCRYPTION/DECRYPTION"

        public static string Decrypt(string input)
        {
            return CryptographyHelper.DecodeFromBase64(CryptographyHelper.DefaultEncoding, "ENCRYPTION_KEY_PLACEHOLDER_00000", input);
        }

        public static string Encrypt(string input)
        {
            return CryptographyHelper.EncodeToBase64(CryptographyHelper.DefaultEncoding, "ENCRYPTION_KEY_PLACEHOLDER_00000", input);
        }

        #endregion

        /// <summary>
        /// For example, "44", "2071234" and "12" give "+44 2071234x12". A blank code or extension
        /// is left out.
        /// </summary>
        public static string BuildFriendlyPhoneNumber(string cc, string phoneNumber, string extension)
        {
            var tempNumber = "";

            if (!string.IsNullOrWhiteSpace(cc))
            {
                tempNumber += "+" + cc + " ";
            }

            tempNumber += phoneNumber;

            if (!string.IsNullOrWhiteSpace(extension))
            {
                tempNumber += "x" + extension;
            }

            return tempNumber;
        }

        public static int GetNextSipPort()
        {
            return SIPPort++;
        }
    }
}
