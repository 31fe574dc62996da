using com.torvinex.network.proto;
namespace com.torvinex.rpc {
    /// <summary>
    /// The handler supplies the app version, fills outgoing headers and reads incoming ones, and is
    /// told of connection changes and errors that no command claims.
    /// </summary>
    public interface IRpcServicesHandler {
        /**
            The version passed to RpcServices is hashed and checked
            against the server. This allows newer clients to be rejected
            or other maintenance actions.
        */
        string AppVersion {get;}

        /**
            The network has connected meaning the
            session could be potentially restored.
            Called when the given network is initially created
            or via OnResume when the existing network connection was
            dropped during resume.
        */
        void OnNetworkConnected();

        /**
            This is called when the Network is closed and the 
            associated session is treated as dropped.
            This is called when the Network is explicitly closed 
            or during OnPause if the connection cannot remain active.
        */
        void OnNetworkDisconnected();

        /**
            This is invoked as a callback to allow extensions of a
            client header to be built. This is only invoked when a 
            Client Server Header is being transmitted.
        */
        void PopulateClientServerHeader(ClientServerMessageHeader header);

        /**
            This is invoked as a callback to allow extensions of a
            server header to be honored. This is only invoked when a 
            Server Client Header is received. Send the header back
            if it is different.
        */
        bool ReceiveServerClientHeader(ServerClientMessageHeader header);

        /**
            Received an error not tied to command by the server
        */
        void ReceivedUnhandledError(RpcError error);
        
        /**
            There's a network error
        */
        void OnNetworkError(network.NetworkErrorType error);
    }
}
