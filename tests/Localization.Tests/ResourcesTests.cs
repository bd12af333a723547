/*
 * Checks the Resources class both by reflection and through its ResourceManager: how many string
 * properties it has, that none is empty, how keys are looked up, and which culture table answers.
 * Each test changes the static Resources.Culture or the thread's CurrentUICulture, and restores
 * both in finally so later tests start from the default culture.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Localization.Resx;
using Xunit;

namespace Localization.Tests
{
    public class ResourcesTests
    {
        /// <summary>
        /// Selecting by string type leaves out the ResourceManager and Culture properties.
        /// </summary>
        private static PropertyInfo[] StringProperties()
        {
            return typeof(Resources).GetProperties(BindingFlags.Public | BindingFlags.Static)
                .Where(p => p.PropertyType == typeof(string))
                .ToArray();
        }

        private static void AssertEveryPropertyHasText()
        {
            // The properties are static, so each is read with a null target. Names whose value is
            // null or empty are collected so that a failure lists the keys.
            var missing = StringProperties()
                .Where(p => string.IsNullOrEmpty((string)p.GetValue(null)))
                .Select(p => p.Name)
                .ToArray();

            Assert.Empty(missing);
        }

        [Fact]
        public void EveryPropertyReadsTheNeutralTable()
        {
            Resources.Culture = CultureInfo.InvariantCulture;
            try
            {
                // Fixed count of string resources; adding or removing a key means updating this
                // number.
                Assert.Equal(670, StringProperties().Length);
                AssertEveryPropertyHasText();
                Assert.Equal("Stop download", Resources.DownloadStop);
            }
            finally
            {
                Resources.Culture = null;
            }
        }

        [Fact]
        public void GetStringReadsDashedKeysAndGivesNullForUnknownOnes()
        {
            var uiCulture = CultureInfo.CurrentUICulture;
            CultureInfo.CurrentUICulture = new CultureInfo("en-US");
            try
            {
                // A key with a dash is exposed as the property en_GB, yet GetString still needs
                // the dashed name.
                Assert.Equal(Resources.en_GB, Resources.ResourceManager.GetString("en-GB"));
                Assert.Equal("English (United Kingdom)", Resources.ResourceManager.GetString("en-GB"));
                Assert.Null(Resources.ResourceManager.GetString("NoSuchKey"));
            }
            finally
            {
                CultureInfo.CurrentUICulture = uiCulture;
            }
        }

        [Fact]
        public void CultureSelectsItsTableAndFallsBackToEnglish()
        {
            var uiCulture = CultureInfo.CurrentUICulture;
            try
            {
                string english = Resources.ResourceManager.GetString("Cancel", CultureInfo.InvariantCulture);
                Resources.Culture = new CultureInfo("ko");
                AssertEveryPropertyHasText();
                Assert.NotEqual(english, Resources.Cancel);
                // The Korean table must hold exactly the keys of the neutral one; passing
                // tryParents false keeps fallback from filling its gaps.
                Assert.Equal(KeysOf(CultureInfo.InvariantCulture), KeysOf(Resources.Culture));

                Resources.Culture = new CultureInfo("ko-KR");
                Assert.Equal(Resources.ResourceManager.GetString("Cancel", new CultureInfo("ko")), Resources.Cancel);

                // French text falls back to the neutral English text.
                Resources.Culture = new CultureInfo("fr");
                Assert.Equal(english, Resources.Cancel);

                // With Culture null, the property reads through CurrentUICulture.
                Resources.Culture = null;
                CultureInfo.CurrentUICulture = new CultureInfo("en-US");
                Assert.Equal(english, Resources.Cancel);
            }
            finally
            {
                Resources.Culture = null;
                CultureInfo.CurrentUICulture = uiCulture;
            }
        }

        private static string[] KeysOf(CultureInfo culture)
        {
            return Resources.ResourceManager.GetResourceSet(culture, true, false)
                .Cast<DictionaryEntry>()
                .Select(e => (string)e.Key)
                .OrderBy(k => k, StringComparer.Ordinal)
                .ToArray();
        }
    }
}
