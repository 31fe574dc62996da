/*
 * Class with no members; a non-null instance makes Received treat a reply as an error.
 */
namespace com.torvinex.rpc {
    public class RpcError {
    }
}
