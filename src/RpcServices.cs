/*
 * Keeps one handler, a list of registered services and a list of pending command bodies. OnPause,
 * OnResume and Update pass each call to the services in the order they were registered. Execute
 * only queues a command's coroutine, and nothing runs until Update, which moves every queued body
 * one step after the services have updated. Received sends each reply either to the command or,
 * for an error the command does not claim, to the handler.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace com.torvinex.rpc {
    /// <summary>
    /// Drives the app's services and command bodies and routes the server's replies.
    /// </summary>
    public class RpcServices {
        private IRpcServicesHandler handler;
        private List<IRpcService> services = new List<IRpcService>();
        private List<IEnumerator> bodies = new List<IEnumerator>();

        public RpcServices(IRpcServicesHandler handler) {
            this.handler = handler;
        }

        /// <summary>
        /// Duplicates are not rejected, so a service added twice receives every fanned-out call
        /// twice.
        /// </summary>
        public void Add(IRpcService service) {
            service.Parent = this;
            services.Add(service);
        }

        public void OnResume() {
            foreach (IRpcService service in services) service.OnResume();
        }

        public void OnPause() {
            foreach (IRpcService service in services) service.OnPause();
        }

        public void Update() {
            foreach (IRpcService service in services) service.Update();
            // A body whose MoveNext returns false has finished and is removed in the same pass.
            // For example, App's body is removed on the second Update.
            bodies.RemoveAll(body => !body.MoveNext());
        }

        public void Execute(IRpcCommand command, Action<IRpcCommand> executeMethod) {
            bodies.Add(command.CoroutineExecution(executeMethod));
        }

        public void Received(IRpcCommand command, RpcError error, byte[] bytes) {
            if (error == null) {
                command.ReceivedResponseBody(bytes);
            } else if (!command.ReceivedError(error)) {
                handler.ReceivedUnhandledError(error);
            }
        }
    }
}
