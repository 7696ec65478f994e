/*
 * Gives shared access to the application Settings, which are reloaded when the provider is built,
 * through a lazily created instance, and parses the LicenseKeyBlocks setting into number and text
 * pairs.
 */
using System;
using System.Collections.Generic;
using Dalrivex.Uploader.IU_KeyRequester.Properties;
using Dalrivex.Uploader.IU_KeyRequester.Resources;

namespace Dalrivex.Uploader.IU_KeyRequester.Model
{
    internal class SettingsProvider
    {
        private static SettingsProvider _instance;
        public Settings Settings { get; private set; }

        public SettingsProvider()
        {
            Settings = new Settings();
            Settings.Reload();
        }

        /// <summary>
        /// The license file that PackageUpdater reads at start.
        /// </summary>
        public string LicenseFileName
        {
            get { return Settings.LicenseFileName; }
        }

        public static SettingsProvider Instance
        {
            get
            {
                // Created on first access and returned unchanged on every later access.
                if (_instance == null)
                {
                    _instance = new SettingsProvider();
                }
                return _instance;
            }
        }

        public IList<Pair<int, string>> GetLicenseBlocks()
        {
            string[] values = Settings.LicenseKeyBlocks.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            // The setting must be a semicolon separated list with a nonzero, even count of
            // non-empty items, alternating an integer and a text; empty items between semicolons
            // are dropped before counting.
            if (values.Length < 1 || values.Length % 2 != 0)
            {
                throw new ArgumentException(Exceptions.InvalidConfigFile);
            }

            Pair<int, string>[] pairs = new Pair<int, string>[values.Length / 2];

            try
            {
                for (int i = 0; i < pairs.Length; i++)
                {
                    // Example: 5;ABC;10;DEF gives the pairs (5, ABC) and (10, DEF).
                    pairs[i] = new Pair<int, string>(int.Parse(values[i * 2]), values[i * 2 + 1]);
                }
            }
            catch (Exception ex)
            {
                // A pair whose first item is not an integer is reported as ArgumentException
                // carrying the parse error message.
                throw new ArgumentException(string.Format(Exceptions.ErrorInConfigFile, ex.Message));
            }

            return pairs;
        }
    }
}
