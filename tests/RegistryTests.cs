/*
 * Writes one value of each kind (a string, a negative int, a bool and a color) to a fresh key
 * under the current user, then reads each one back. It also checks that reading a missing name
 * returns the default passed in.
 */
using System;
using System.Drawing;
using Microsoft.Win32;
using Xunit;

namespace PdfFactory.Tests
{
    public class RegistryTests
    {
        [Fact]
        public void ValuesAreWrittenAndReadBack()
        {
            // The GUID name keeps separate runs from reading each other's values.
            string keyName = @"Software\PdfFactory.Tests\" + Guid.NewGuid();
            try
            {
                using (RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(keyName))
                {
                    Registry.WriteStringToRegistry(key, "String", "Zieldatei.pdf");
                    Registry.WriteIntToRegistry(key, "Int", -7);
                    Registry.WriteBoolToRegistry(key, "Bool", true);
                    Registry.WriteColorToRegistry(key, "Color", Color.FromArgb(1, 2, 3));

                    Assert.Equal("Zieldatei.pdf", Registry.ReadStringFromRegistry(key, "String", ""));
                    Assert.Equal(-7, Registry.ReadIntFromRegistry(key, "Int", 0));
                    Assert.True(Registry.ReadBoolFromRegistry(key, "Bool", false));
                    Assert.Equal(Color.FromArgb(1, 2, 3), Registry.ReadColorFromRegistry(key, "Color", Color.White));

                    Assert.Equal("default", Registry.ReadStringFromRegistry(key, "Missing", "default"));
                    Assert.True(Registry.ReadBoolFromRegistry(key, "Missing", true));
                }
            }
            finally
            {
                // Deletes the whole test parent key, including keys from earlier runs; it exists
                // here because it was created above.
                Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\PdfFactory.Tests");
            }
        }
    }
}
