/*
 * Declares an internal msclr.interop class holding one static flag set to true.
 */
using global::msclr.interop;

namespace msclr.interop {
  internal class context_node_base
  {
    public static bool _Needs_Context = true;
    
    public context_node_base() {
    }
  }
}
