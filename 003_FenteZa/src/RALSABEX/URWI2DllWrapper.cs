/*
 * Exposes the URWI2 native entry points. Initialize writes the handle through ref, and Inventory
 * fills the caller's resp buffer. GetRcvLength then reports how many reply bytes there are,
 * GetRcvbuff returns the library's receive buffer as text, and Terminate closes the handle.
 */
using FenteZa.RALSABEX.Structs;
using System.Runtime.InteropServices;

namespace FenteZa.RALSABEX
{
    /// <summary>
    /// P/Invoke wrapper for URWI2USB.dll; every status is converted to RALSABEXStatus without
    /// checking that the value is defined.
    /// </summary>
    internal class URWI2DllWrapper
    {
        #region DLL取込み
        [DllImport("URWI2USB.dll")]
        public static extern int URWI2_Initialize(
            ref StructureHandle handle);

        [DllImport("URWI2USB.dll")]
        public static extern void URWI2_Terminate(
            StructureHandle handle);

        /// <summary>
        /// mask and resp are passed as pointers with no length, so resp must be large enough for
        /// the whole reply; RALSABEX_ICODE passes 1024 bytes.
        /// </summary>
        [DllImport("URWI2USB.dll")]
        public static extern int URWI2_Inventory(
            StructureHandle handle,
            byte flag,
            byte AFI,
            byte masklen,
            byte[] mask,
            byte[] resp);

        /// <summary>
        /// The library keeps the receive buffer, so the pointer is read as an ANSI string and
        /// never freed here.
        /// </summary>
        [DllImport("URWI2USB.dll")]
        public static extern System.IntPtr URWI2_GetRcvbuff(
            StructureHandle handle);

        [DllImport("URWI2USB.dll")]
        public static extern int URWI2_GetRcvLength(
            StructureHandle handle);
        #endregion

        public RALSABEXStatus Initialize(ref StructureHandle handle)
        {
            int status;

            status = URWI2_Initialize(ref handle);


            return (RALSABEXStatus)System.Enum.ToObject(typeof(RALSABEXStatus), status);
        }

        public void Terminate(StructureHandle handle)
        {
            URWI2_Terminate(handle);
        }

        /// <summary>
        /// params only changes how callers may write the last argument; a single array is passed
        /// through unchanged.
        /// </summary>
        public RALSABEXStatus Inventory(StructureHandle handle, byte flag, byte AFI, byte masklen, byte[] mask, params byte[] resp)
        {
            int status;
            
            status = URWI2_Inventory(handle, flag, AFI, masklen, mask, resp);

            return (RALSABEXStatus)System.Enum.ToObject(typeof(RALSABEXStatus), status);
        }

        public string GetRcvbuff(StructureHandle handle)
        {
            // PtrToStringAnsi stops at the first zero byte, so RALSABEX_ICODE reads binary replies
            // through GetRcvLength and resp instead.
            return Marshal.PtrToStringAnsi(URWI2_GetRcvbuff(handle));
        }

        public int GetRcvLength(StructureHandle handle)
        {
            return URWI2_GetRcvLength(handle);
        }
    }

}
