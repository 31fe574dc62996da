/*
 * Empty class, passed to ReceiveServerClientHeader, which App answers with false.
 */
namespace com.torvinex.network.proto {
    public class ServerClientMessageHeader {
    }
}
