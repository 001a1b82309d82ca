/*
 * Gives every scene test its own data folder and captured console. The constructor points
 * Application.persistentDataPath at a new GUID-named temporary folder and redirects Console.Out
 * and Console.Error into string writers. Dispose restores both writers and deletes the folder
 * recursively. Tests are serialised because the data path and the console are process-wide
 * statics.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Each test plays in a fresh data folder; scenes, the log and the coin count are the engine's and the game's statics.</summary>
    public abstract class SceneTest : IDisposable
    {
        /// <summary>
        /// The original writers are kept so that Dispose can restore them once the test ends.
        /// </summary>
        private readonly TextWriter console = Console.Out;
        private readonly TextWriter errorConsole = Console.Error;
        private readonly StringWriter log = new StringWriter();
        private readonly StringWriter errorLog = new StringWriter();

        protected SceneTest()
        {
            // A new GUID per test means no test reads files left behind by another.
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "dorvizo-telnerel-tests", Guid.NewGuid().ToString());
            Console.SetOut(log);
            Console.SetError(errorLog);
        }

        protected string Log => log.ToString();

        protected string ErrorLog => errorLog.ToString();

        /// <summary>
        /// The file is read from the current test's folder; File.ReadAllText throws if the game
        /// never wrote it.
        /// </summary>
        protected static string DataFile(string fileName) => File.ReadAllText(Path.Combine(Application.persistentDataPath, fileName));

        public void Dispose()
        {
            Console.SetOut(console);
            Console.SetError(errorConsole);
            Directory.Delete(Application.persistentDataPath, true);
        }
    }
}
