/*
 * Implements the handler, service and command interfaces in one class, appending a note to Notes
 * as each call reaches it, so callers can check the order of calls afterwards. The network hooks
 * do nothing, and ReceiveServerClientHeader returns false. ReceivedError returns ClaimsError, and
 * that return value decides whether RpcServices passes the error on to ReceivedUnhandledError.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.network;
using com.torvinex.network.proto;
using com.torvinex.rpc;

namespace com.torvinex.example {
    /// <summary>
    /// The app's side, noting each call that reaches it.
    /// </summary>
    public class App: IRpcServicesHandler, IRpcService, IRpcCommand {
        public List<string> Notes {get;set;} = new List<string>();
        public bool ClaimsError {get;set;}
        public RpcServices Parent {get;set;}
        public string AppVersion {get;}

        public void OnNetworkConnected() {}
        public void OnNetworkDisconnected() {}
        public void PopulateClientServerHeader(ClientServerMessageHeader header) {}
        public bool ReceiveServerClientHeader(ServerClientMessageHeader header) => false;
        public void OnNetworkError(NetworkErrorType error) {}
        public void ReceivedUnhandledError(RpcError error) => Notes.Add("ReceivedUnhandledError");
        public void OnResume() => Notes.Add("OnResume");
        public void OnPause() => Notes.Add("OnPause");
        public void Update() => Notes.Add("Update");

        public bool ReceivedError(RpcError error) {
            Notes.Add("ReceivedError");
            return ClaimsError;
        }

        public void ReceivedResponseBody(byte[] bytes) => Notes.Add($"ReceivedResponseBody {bytes.Length}");

        /// <summary>
        /// The first MoveNext notes "body started" and pauses at the yield. The second MoveNext
        /// calls executeMethod with this App and then ends, returning false, so the body takes two
        /// steps in all.
        /// </summary>
        public IEnumerator CoroutineExecution(Action<IRpcCommand> executeMethod) {
            Notes.Add("body started");
            yield return null;
            executeMethod(this);
        }
    }
}
