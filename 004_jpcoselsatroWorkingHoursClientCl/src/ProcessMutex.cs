/*
 * Prevents a second running instance by taking a non-blocking exclusive flock on a lock file in
 * the temp folder. The constructor opens or creates the file, WaitOne makes one attempt at the
 * lock, and Close releases it by closing the stream that holds the descriptor.
 */
using System.IO;
using System.Runtime.InteropServices;

namespace jp.co.selsatro.WorkingHours.Client.ClientApp
{
    /// <summary>
    /// 多重起動を防ぐ名前付きの排他（プロセス間で有効）。
    /// </summary>
    /// <remarks>
    /// Mono の名前付き Mutex はプロセス内でしか働かないため、一時フォルダのロックファイルに
    /// 排他ロック（flock）を掛けます。ロックはプロセスの終了で解放されます。
    /// </remarks>
    public sealed class ProcessMutex
    {
        private const int LOCK_EX = 2;
        private const int LOCK_NB = 4;

        [DllImport("libc", SetLastError = true)]
        private static extern int flock(int fd, int operation);

        private readonly FileStream lockFile;

        public ProcessMutex(string name)
        {
            lockFile = new FileStream(Path.Combine(Path.GetTempPath(), name + ".lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
        }

        /// <summary>
        /// 排他を取得する（待たずに結果を返す）。
        /// </summary>
        /// <returns>取得できた場合は true、他のプロセスが保持している場合は false</returns>
        public bool WaitOne(int millisecondsTimeout, bool exitContext)
        {
            // LOCK_EX | LOCK_NB requests an exclusive lock without waiting. flock returns 0 only
            // on success, so any other result gives false, including a lock already held by
            // another process.
            return flock(lockFile.SafeFileHandle.DangerousGetHandle().ToInt32(), LOCK_EX | LOCK_NB) == 0;
        }

        /// <summary>
        /// 排他を解放する。
        /// </summary>
        public void Close()
        {
            lockFile.Close();
        }
    }
}
