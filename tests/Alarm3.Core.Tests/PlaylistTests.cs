/*
 * Checks the static Playlist, which keeps one song list shared by every caller. xUnit builds a new
 * instance for each test, so the constructor clears Songs before every case. The tests cover what
 * Load keeps, a failed load, ordered and shuffled next-item choice, and Save writing or deleting
 * the file.
 */
using System.IO;
using System.Linq;
using BeldaLia.Alarm3.Core.Audio;
using Xunit;

namespace BeldaLia.Alarm3.Core.Tests
{
    public class PlaylistTests
    {
        private readonly string[] _songs;
        private readonly string _playlistFile;

        public PlaylistTests()
        {
            // "b.MP3" is in upper case to show that the extension check ignores case.
            _songs = new[] { TestSupport.NewFile("a.wav"), TestSupport.NewFile("b.MP3"), TestSupport.NewFile("c.wma") };
            _playlistFile = TestSupport.NewFile(Constants.MediaPlaylistFilename);
            Playlist.Songs.Clear();
        }

        [Fact]
        public void LoadKeepsOnlyExistingMediaFiles()
        {
            var notMedia = TestSupport.NewFile("notes.txt");
            var missing = Path.Combine(Path.GetDirectoryName(_songs[0]), "missing.mp3");
            // The text file, the blank line and the missing .mp3 are dropped, and the three songs
            // keep their order.
            File.WriteAllLines(_playlistFile, new[] { _songs[0], notMedia, "", missing, _songs[1], _songs[2] });

            Assert.True(Playlist.Load(_playlistFile));

            Assert.Equal(_songs, Playlist.Songs);
        }

        [Fact]
        public void LoadOfAMissingFileFailsAndEmptiesTheList()
        {
            // A song is put in first so the test shows that a failed Load empties the list rather
            // than leaving it alone.
            Playlist.Songs.Add(_songs[0]);

            Assert.False(Playlist.Load(_playlistFile + ".missing"));

            Assert.True(Playlist.IsEmpty());
            // An empty list gives an empty string rather than an exception.
            Assert.Equal(string.Empty, Playlist.GetNextItem(false));
        }

        [Fact]
        public void NextItemGoesInOrderAndStartsAgain()
        {
            File.WriteAllLines(_playlistFile, _songs);
            Playlist.Load(_playlistFile);

            // Four calls over three songs wrap back to the first, and Current follows the last one
            // returned.
            var played = Enumerable.Range(0, 4).Select(_ => Playlist.GetNextItem(false)).ToArray();

            Assert.Equal(new[] { _songs[0], _songs[1], _songs[2], _songs[0] }, played);
            Assert.Equal(_songs[0], Playlist.Current);
        }

        [Fact]
        public void ShuffledNextItemPlaysEachSongOnceAPass()
        {
            File.WriteAllLines(_playlistFile, _songs);
            Playlist.Load(_playlistFile);

            for (var pass = 0; pass < 3; pass++)
            {
                // Each pass of three shuffled picks, sorted, must equal the sorted songs. So no
                // song repeats and none is skipped within a pass.
                var played = Enumerable.Range(0, _songs.Length).Select(_ => Playlist.GetNextItem(true));
                Assert.Equal(_songs.OrderBy(song => song), played.OrderBy(song => song));
            }
        }

        [Fact]
        public void SaveWritesTheSongsAndAnEmptyListDeletesTheFile()
        {
            Playlist.Songs.AddRange(_songs);
            Assert.True(Playlist.Save(_playlistFile));
            Assert.Equal(_songs, File.ReadAllLines(_playlistFile));

            Playlist.Songs.Clear();
            // Saving an empty list deletes the file and still answers true.
            Assert.True(Playlist.Save(_playlistFile));
            Assert.False(File.Exists(_playlistFile));
        }
    }
}
