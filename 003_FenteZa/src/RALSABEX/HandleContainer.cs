/*
 * Pins objects with GCHandle so the garbage collector cannot move them, keeps each handle in a
 * list and releases them all together in FreeHandles. The RALSABEX classes pin on a successful
 * init and free on finalize.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FenteZa.RALSABEX
{
    public class HandleContainer
    {
        #region メンバ変数
        private List<GCHandle> handles = new List<GCHandle>();
        #endregion
            
        public void Allocate(object value)
        {
            GCHandle gcHandle = GCHandle.Alloc(value, GCHandleType.Pinned);
            handles.Add(gcHandle);
        }

        public int AllocateAndGetAddress(object value)
        {
            GCHandle gcHandle = GCHandle.Alloc(value, GCHandleType.Pinned);
            handles.Add(gcHandle);
            return gcHandle.AddrOfPinnedObject().ToInt32();
        }

        public void FreeHandles()
        {
            foreach (GCHandle handle in handles)
            {
                if (handle.IsAllocated)
                {
                    handle.Free();
                }
            }
            // Clearing the list lets the same container be reused after the next initialization.
            handles.Clear();
        }
    }
}
