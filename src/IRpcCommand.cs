using System;
using System.Collections;

namespace com.torvinex.rpc {
    /// <summary>
    /// A command both takes replies and errors from the server and runs its body as a coroutine, so
    /// it must satisfy the audit and network command contracts as well.
    /// </summary>
    public interface IRpcCommand: IAuditCommand, INetworkCommand {
        /**
            returns a boolean to determine if executed
        */
        bool ReceivedError(RpcError error);

        /**
            received a response from the server
        */
        void ReceivedResponseBody(byte[] bytes);

        /**
            called by the network thread to smoothly exec a body
        */
        IEnumerator CoroutineExecution(Action<IRpcCommand> executeMethod);
    }
}
