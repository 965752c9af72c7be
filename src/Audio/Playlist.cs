/*
 * Keeps one song list shared by the whole program, loaded from and saved to a text file with one
 * path per line. GetNextItem walks the list either in order or through a shuffled order of
 * indexes. That shuffled order is built on Load and rebuilt whenever a pass ends or the list size
 * changes.
 */
using System.Collections.Generic;
using System.IO;
using BeldaLia.Alarm3.Core.Settings;
using BeldaLia.Util;

namespace BeldaLia.Alarm3.Core.Audio
{
    public static class Playlist
    {
        private static int[] _randomPlaylistIndexes;
        private static int _currentPlaylistIndex;

        public static string Current { get; private set; }
        public static List<string> Songs { get; private set; }

        static Playlist()
        {
            Songs = new List<string>();
        }

        public static string GetNextItem(bool isRandom)
        {
            var nextSong = string.Empty;
            // For an empty list this block is skipped, so the empty string becomes both Current
            // and the result.
            if (Songs.Count != 0)
            {
                // Start up and reset
                if (_currentPlaylistIndex == Songs.Count || _randomPlaylistIndexes.Length != Songs.Count)
                {
                    _currentPlaylistIndex = 0;
                    CreateRandomPlaylist();
                }
                
                // Example with three songs and a shuffle of [2, 0, 1]: random calls return
                // Songs[2], Songs[0] and Songs[1], and the fourth call finds the index at 3,
                // reshuffles and starts over. Both modes share one index, so switching modes
                // partway through a pass continues from the same position.
                var currentArrayIndex = isRandom ? _randomPlaylistIndexes[_currentPlaylistIndex] : _currentPlaylistIndex;

                nextSong = Songs[currentArrayIndex];
                _currentPlaylistIndex++;
            }

            Current = nextSong;
            return nextSong;
        }

        public static bool IsEmpty()
        {
            return Songs.Count == 0;
        }

        public static bool Load(string filename)
        {
            _currentPlaylistIndex = 0; 
            bool returnValue;

            StreamReader sr = null;
            try
            {
                sr = new StreamReader(filename);
                // Lines are appended to any songs already in the list, and only lines that
                // MediaUtils.IsValidMediaFile accepts are kept.
                while (sr.Peek() != -1)
                {
                    var line = sr.ReadLine();
                    if(MediaUtils.IsValidMediaFile(line))
                    {
                        Songs.Add(line);
                    }
                }
                returnValue = true;
            }
            catch
            {
                // A failure empties the whole list, including songs that were held before this
                // call.
                returnValue = false;
                Songs.Clear();
            }
            finally
            {
                sr?.Close();
            }

            // This runs even after a failure, so the shuffle is rebuilt to match the new list
            // size.
            CreateRandomPlaylist();

            return returnValue;
        } 

        public static bool Save(string filename)
        {
            bool returnValue;
            try
            {
                // An empty list deletes any existing file instead of writing one, so a later Load
                // finds no file and returns false.
                if(Songs.Count != 0)
                {
                    var sw = new StreamWriter(filename);
                    foreach (string song in Songs)
                    {
                        sw.WriteLine(song);
                    }
                    sw.Close();
                }
                else if(File.Exists(filename))
                {
                    File.Delete(filename);
                }
                returnValue = true;
            } 
            catch
            {
                returnValue = false;
            }
            return returnValue;
        }

        private static void CreateRandomPlaylist()
        {
            var itemAssigned = new bool[Songs.Count];
            // The seed comes from Clock.Now's ticks reduced modulo int.MaxValue so that it fits an
            // int.
            var rand = new System.Random((int)(Clock.Now.Ticks % int.MaxValue));

            _randomPlaylistIndexes = new int[Songs.Count];
            
            for (var i = 0; i < Songs.Count; i++)
            {
                itemAssigned[i] = false;
            }

            // Draws random indexes and redraws any index already used, so the result is a
            // permutation of 0 to Count - 1; an empty list gives an empty array.
            for (var i = 0; i < Songs.Count; i++)
            {
                int tester;
                do
                {
                    tester = rand.Next(Songs.Count);
                } while (itemAssigned[tester]);

                _randomPlaylistIndexes[i] = tester;
                itemAssigned[tester] = true;
            }
        }
    }
}
