/*
 * Tests update checking. Each test points the updater at a local UpdateSite serving a JSON reply,
 * or at a port where nothing answers, then calls IsUpdateAvailable with the shared configuration
 * singleton. It asserts on the returned details and on the LastUpdateCheck stamp. The constructor
 * resets the update fields before each test, since xUnit builds a new instance per test while the
 * singleton persists.
 */
using System;
using BeldaLia.Alarm3.Core.Settings;
using BeldaLia.Alarm3.Core.Update;
using Xunit;

namespace BeldaLia.Alarm3.Core.Tests
{
    public class UpdateTests
    {
        /// <summary>
        /// A reply carrying every field; the test expects version 9.0.1 to count as newer than the
        /// running version.
        /// </summary>
        private const string Record = "{\"Version\":\"9.0.1\",\"ReleaseDate\":\"2026-11-30T00:00:00\",\"InstallerUrl\":\"http://127.0.0.1/Alarm-9.0.1.exe\","
            + "\"ReleaseNotesUrl\":\"http://127.0.0.1/notes\",\"SaveAsFilename\":\"Alarm-9.0.1.exe\",\"Sha256Checksum\":\"ab12\"}";

        /// <summary>
        /// A process-wide singleton, so any setting a test writes carries over into later tests.
        /// </summary>
        private readonly IConfiguration _config = ConfigurationSingleton.Instance;
        private readonly AlarmUpdater _updater = new AlarmUpdater();

        public UpdateTests()
        {
            _config.UpdateBranch = "Release";
            // Zero means no check has been stamped yet; the error test asserts it stays zero.
            _config.LastUpdateCheck = 0;
            _config.IsInitialStartup = false;
            _config.CheckForUpdates = true;
        }

        [Fact]
        public void ANewVersionIsReportedWithTheRecordsFields()
        {
            IUpdateCheckDetails details;
            using (var site = new UpdateSite(Record))
            {
                details = _updater.IsUpdateAvailable(_config);
                // The path ends in the UpdateBranch value set in the constructor.
                Assert.Equal("/Update/v1/Alarm/Windows/Release", site.RequestedPath);
            }

            Assert.True(details.IsAvailable);
            Assert.False(details.ErrorOccurred);
            Assert.Equal("9.0.1", details.Version);
            Assert.Equal(new DateTime(2026, 11, 30), details.ReleaseDate);
            Assert.Equal("http://127.0.0.1/Alarm-9.0.1.exe", details.InstallerUrl);
            Assert.Equal("http://127.0.0.1/notes", details.ReleaseNotesUrl);
            Assert.Equal("Alarm-9.0.1.exe", details.SaveAsFilename);
            Assert.Equal("ab12", details.Sha256Checksum);
        }

        [Fact]
        public void TheSameVersionOrARecordWithoutOneReportsNoUpdate()
        {
            // Two replies, the running version itself and an object with no Version, must both
            // report no update and no error.
            foreach (var reply in new[] { "{\"Version\":\"" + Constants.AppVersion + "\"}", "{}" })
            {
                using (new UpdateSite(reply))
                {
                    var details = _updater.IsUpdateAvailable(_config);
                    Assert.False(details.IsAvailable);
                    Assert.False(details.ErrorOccurred);
                }
            }
        }

        [Fact]
        public void ASiteThatDoesNotAnswerIsAnErrorAndLeavesTheLastCheck()
        {
            // No UpdateSite is started for this port, so the request cannot be answered.
            TestSupport.PointUpdateSiteAt(TestSupport.FreePort());

            var details = _updater.IsUpdateAvailable(_config);
            // Cleared before the asserts, so a failing assert cannot leave it set for later tests.
            Environment.SetEnvironmentVariable("ALARM_UPDATE_SITE", null);

            Assert.True(details.ErrorOccurred);
            Assert.False(details.IsAvailable);
            Assert.Equal(0, _config.LastUpdateCheck);
        }

        [Fact]
        public void ACheckIsNeededOnceItsIntervalHasPassedSinceTheStampedDownload()
        {
            using (new UpdateSite("{}"))
            {
                _updater.IsUpdateAvailable(_config);
            }
            // Serves as today's stamp, from which the helper subtracts day counts.
            var today = _config.LastUpdateCheck;
            Assert.NotEqual(0, today);

            bool Needed(int occurrence, int daysAgo)
            {
                _config.UpdateOccurrence = occurrence;
                _config.LastUpdateCheck = today - daysAgo;
                return _updater.IsUpdateCheckNeeded(_config);
            }

            // Occurrence 0 always needs a check, 1 after one day, 2 after seven, 3 after thirty,
            // and 4 never, even after 1000 days.
            Assert.True(Needed(0, 0));
            Assert.False(Needed(1, 0));
            Assert.True(Needed(1, 1));
            Assert.False(Needed(2, 6));
            Assert.True(Needed(2, 7));
            Assert.False(Needed(3, 29));
            Assert.True(Needed(3, 30));
            Assert.False(Needed(4, 1000));

            // Initial startup, or CheckForUpdates off, blocks a check even for occurrence 0.
            _config.IsInitialStartup = true;
            Assert.False(Needed(0, 0));
            _config.IsInitialStartup = false;
            _config.CheckForUpdates = false;
            Assert.False(Needed(0, 0));
        }
    }
}
