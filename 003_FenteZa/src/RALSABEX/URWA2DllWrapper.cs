/*
 * Exposes the URWA native entry points and converts their int results. Initialize writes a new
 * handle through ref, Request and Anticollision fill caller-allocated byte arrays, and Terminate
 * closes the handle. Every call except Initialize passes the handle struct by value.
 */
using FenteZa.RALSABEX.Structs;
using System.Runtime.InteropServices;

namespace FenteZa.RALSABEX
{
    /// <summary>
    /// P/Invoke wrapper for URWAUSB.dll; each call maps the native int return into RALSABEXStatus.
    /// </summary>
    internal class URWA2DllWrapper
    {
        #region DLL取込み
        [DllImport("URWAUSB.dll")]
        public static extern int URWA_Initialize(
            ref StructureHandle handle);

        /// <summary>
        /// Returns nothing, so a failed close cannot be seen from managed code.
        /// </summary>
        [DllImport("URWAUSB.dll")]
        public static extern void URWA_Terminate(
            StructureHandle handle);

        /// <summary>
        /// Byte arrays are passed as pointers to their first element, so the library writes into
        /// the caller's buffers. No lengths are passed, so callers must size them; RALSABEX_MiFare
        /// uses 2 bytes for ATQA and 4 for the serial.
        /// </summary>
        [DllImport("URWAUSB.dll")]
        public static extern int URWA_Request(
            StructureHandle handle,
            byte Data,
            byte[] lpATQA,
            byte[] lpNumberOfBytesRead);

        [DllImport("URWAUSB.dll")]
        public static extern int URWA_Anticollision(
            StructureHandle handle,
            byte[] lpSer,
            byte[] lpNumberOfBytesRead);
        #endregion

        public RALSABEXStatus Initialize(ref StructureHandle handle)
        {
            int status;

            status = URWA_Initialize(ref handle);
          

            // Enum.ToObject does not validate, so a code missing from RALSABEXStatus passes
            // through as a plain number, not an error.
            return (RALSABEXStatus)System.Enum.ToObject(typeof(RALSABEXStatus), status);
        }

        public void Terminate(StructureHandle handle)
        {
            URWA_Terminate(handle);
        }

        public RALSABEXStatus Request(StructureHandle handle, byte Data, byte[] lpATQA, byte[] lpNumberOfBytesRead)
        {
            int status;

            status = URWA_Request(handle, Data, lpATQA, lpNumberOfBytesRead);

            return (RALSABEXStatus)System.Enum.ToObject(typeof(RALSABEXStatus), status);
        }

        public RALSABEXStatus Anticollision(StructureHandle handle, byte[] lpSer, byte[] lpNumberOfBytesRead)
        {
            int status;

            status = URWA_Anticollision(handle, lpSer, lpNumberOfBytesRead);

            return (RALSABEXStatus)System.Enum.ToObject(typeof(RALSABEXStatus), status);
        }


    }
}
