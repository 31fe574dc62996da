/*
 * xUnit builds a new instance of the test class for each Fact, so every test starts with a fresh
 * App, a fresh RpcServices and empty Notes.
 */
using com.torvinex.example;
using com.torvinex.rpc;
using Xunit;

namespace com.torvinex.tests {
    public class RpcServicesTests {
        private App app = new App();
        private RpcServices services;

        public RpcServicesTests() {
            services = new RpcServices(app);
        }

        [Fact]
        public void Cycle() {
            services.Add(app);
            // The same App is registered twice, so every fanned-out call appears twice in Notes.
            services.Add(app);
            services.OnPause();
            services.OnResume();
            services.Update();
            Assert.Same(services, app.Parent);
            Assert.Equal(new[] {"OnPause", "OnPause", "OnResume", "OnResume", "Update", "Update"}, app.Notes);
        }

        [Fact]
        public void Body() {
            services.Execute(app, command => app.Notes.Add("executed"));
            // Execute only queues the body, so no note exists yet.
            Assert.Empty(app.Notes);
            // This App was never added as a service, so Update only steps the body and adds no
            // "Update" note.
            services.Update();
            Assert.Equal(new[] {"body started"}, app.Notes);
            services.Update();
            // The second Update finishes and removes the body, so the third finds nothing to run.
            services.Update();
            Assert.Equal(new[] {"body started", "executed"}, app.Notes);
        }

        [Fact]
        public void Replies() {
            services.Received(app, null, new byte[2]);
            // With ClaimsError set to true, the error stops at the command.
            app.ClaimsError = true;
            services.Received(app, new RpcError(), null);
            app.ClaimsError = false;
            // With ClaimsError set to false, the same error also reaches the handler as
            // ReceivedUnhandledError.
            services.Received(app, new RpcError(), null);
            Assert.Equal(new[] {"ReceivedResponseBody 2", "ReceivedError", "ReceivedError", "ReceivedUnhandledError"}, app.Notes);
        }
    }
}
