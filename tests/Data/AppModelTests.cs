/*
 * Tests AppModel's static start-up state, the documents it creates, the checksum on written .lmp
 * files, and how user settings and the chosen language survive a save and reload. Each test
 * reloads the model and user settings first. Tests that write the user settings file go through
 * KeepingTheUserSettingsFile, which restores the file and reloads it whatever the job does, so
 * later tests start from the same settings.
 */
using System;
using System.IO;
using System.Linq;
using Max.LetatwinPro.Common;
using Max.LetatwinPro.Data;
using Max.LetatwinPro.Files;
using Xunit;

namespace Max.LetatwinPro.Tests.Data
{
    /// <summary>
    /// Start-up data of the program (md.dat and Supply/*.xml beside the program, region US) and
    /// the checksummed files. Tests sharing AppModel's state belong to one collection, so they run
    /// one at a time.
    /// </summary>
    [Collection(nameof(AppModel))]
    public class AppModelTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this reload runs before each one and
        /// undoes in-memory changes a previous test left in AppModel.
        /// </summary>
        public AppModelTests()
        {
            AppModel.LoadModelSetting();
            AppModel.LoadUserSettings();
        }

        [Fact]
        public void CreatesDocumentForPrinterAndMediaOfUsTables()
        {
            Assert.Equal(PrinterRegion.US, AppModel.Region);
            // The supply tables must be loaded before CreateDocument for the media option's back
            // image key asserted below to resolve.
            Assert.True(AppModel.LoadAllSupplyTables());

            var printer = PrinterModel.LM550X3;
            var media = new MediaOption(printer, MediaType.MaxTube, MediaSize.MaxTube032);
            var doc = AppModel.CreateDocument(printer, media, AppModel.GetUserDefaults(printer));

            Assert.Equal(PrinterRegion.US, doc.Region);
            Assert.Equal("TUBE_WHITE", doc.MediaOption.BackImageKey);
            // Assert.Same expects the document to keep the very defaults instance it was given,
            // not a copy.
            Assert.Same(AppModel.GetUserDefaults(printer), doc.UserDefaults);
            Assert.Equal(999, doc.MaxBlockCount);
        }

        [Fact]
        public void ChecksumCatchesChangedByteOfWrittenLmp()
        {
            var printer = PrinterModel.SDP;
            var media = new MediaOption(printer, MediaType.MaxTube, MediaSize.MaxTube032);
            var doc = AppModel.CreateDocument(printer, media, AppModel.GetUserDefaults(printer));
            // GetTempFileName creates an empty file, and the finally block deletes it even when an
            // assertion fails.
            string path = Path.GetTempFileName();
            try
            {
                Lmp.WriteLmp(path, doc);
                // A clean read first proves that the later failure comes only from the changed
                // byte.
                Assert.NotNull(Lmp.ReadLmp(path));

                byte[] bytes = File.ReadAllBytes(path);
                // XOR with 0xFF inverts all eight bits, so the byte always changes. For a 200-byte
                // file, byte 100 is changed.
                bytes[bytes.Length / 2] ^= 0xFF;
                File.WriteAllBytes(path, bytes);

                var ex = Assert.Throws<InvalidDataException>(() => Lmp.ReadLmp(path));
                Assert.Equal("checksum error", ex.Message);
            }
            finally
            {
                File.Delete(path);
            }
        }

        // Runs a job that writes the user settings file, then puts the file back as it was.
        private static void KeepingTheUserSettingsFile(Action job)
        {
            string path = FilePathHelper.UserSettingsPath;
            // A null value marks a file that did not exist, so the finally block deletes the file
            // and restores that absence.
            byte[] saved = File.Exists(path) ? File.ReadAllBytes(path) : null;
            try
            {
                job();
            }
            finally
            {
                if (saved != null)
                {
                    File.WriteAllBytes(path, saved);
                }
                else
                {
                    File.Delete(path);
                }
                // Reloading makes AppModel's in-memory settings match the restored file again.
                AppModel.LoadUserSettings();
            }
        }

        [Fact]
        public void UserSettingsAreWrittenAndReadBack()
        {
            KeepingTheUserSettingsFile(() =>
            {
                // Works out the unit the switch should give: from inch it expects millimeter,
                // otherwise inch.
                var unit = AppModel.IsLengthUnitInch ? LengthUnit.Millimeter : LengthUnit.Inch;
                AppModel.SwitchLengthUnit();
                AppModel.UserSettings.Product.SelectModel = PrinterModel.LM550X2;
                AppModel.SaveUserSettings();

                // Reloading replaces the in-memory values with those read from the file, so the
                // asserts check what was stored, not what was set.
                AppModel.LoadUserSettings();

                Assert.Equal(unit, AppModel.LengthUnit);
                Assert.Equal(PrinterModel.LM550X2, AppModel.UserSettings.Product.SelectModel);
                Assert.NotEqual(0, AppModel.UserSettings.Checksum);
            });
        }

        [Fact]
        public void ChosenLanguageIsStoredInTheUserSettingsAndReadBack()
        {
            // The list must be loaded before Language is read. First in the job throws if it holds
            // no language other than the current one.
            AppModel.LoadLanguageList();
            var current = AppModel.Language;
            KeepingTheUserSettingsFile(() =>
            {
                var other = AppModel.SupportedLanguages.Values.First(l => l != current);

                // File > Language > other (MainForm.ChangeResources), then the program closes and
                // starts again
                AppModel.SwitchLanguage(other);
                AppModel.SaveUserSettings();
                // Switching back before the reload leaves the file as the only way `other` can
                // come back.
                AppModel.SwitchLanguage(current);
                AppModel.LoadUserSettings();
                AppModel.LoadLanguageList();

                Assert.Equal(other, AppModel.Language);
            });
            // The helper's finally block has already reloaded the restored file; this call also
            // makes the original language active again for later tests.
            AppModel.SwitchLanguage(current);
        }
    }
}
