using System;
using System.Collections;
using System.Collections.Generic;

namespace com.torvinex.rpc {
    /// <summary>
    /// Owns the app's services and command bodies, and hands the server's replies to them.
    /// </summary>
    public class RpcServices {
        private IRpcServicesHandler handler;
        private List<IRpcService> services = new List<IRpcService>();
        private List<IEnumerator> bodies = new List<IEnumerator>();

        public RpcServices(IRpcServicesHandler handler) {
            this.handler = handler;
        }

        /**
            services are driven in the order added
        */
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

        /**
            updates each service, then moves each command body one step
        */
        public void Update() {
            foreach (IRpcService service in services) service.Update();
            foreach (IEnumerator body in bodies.ToArray()) {
                if (!body.MoveNext()) bodies.Remove(body);
            }
        }

        /**
            the body first runs at the next Update
        */
        public void Execute(IRpcCommand command, Action<IRpcCommand> executeMethod) {
            bodies.Add(command.CoroutineExecution(executeMethod));
        }

        /**
            the server's reply; an error that the command doesn't claim goes to the handler
        */
        public void Received(IRpcCommand command, RpcError error, byte[] bytes) {
            if (error == null) {
                command.ReceivedResponseBody(bytes);
            } else if (!command.ReceivedError(error)) {
                handler.ReceivedUnhandledError(error);
            }
        }
    }
}
