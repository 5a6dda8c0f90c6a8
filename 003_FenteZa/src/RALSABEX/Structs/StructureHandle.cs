/*
 * Single-int native handle; 0 marks a reader that is not open.
 */
namespace FenteZa.RALSABEX.Structs
{
    public struct StructureHandle
    {
        public int Handle;
    }

}
