/*
 * Runs one App through a full cycle on RpcServices, including a pending body, a body reply and an
 * unclaimed error, then prints its notes.
 */
using System;
using com.torvinex.example;
using com.torvinex.rpc;

App app = new App();
RpcServices services = new RpcServices(app);
services.Add(app);
services.Execute(app, command => app.Notes.Add("executeMethod"));
services.Update();
services.Update();
services.OnPause();
services.OnResume();
// ClaimsError is still false here, so the error reply in the next call also reaches
// ReceivedUnhandledError.
services.Received(app, null, new byte[3]);
services.Received(app, new RpcError(), null);
app.Notes.ForEach(Console.WriteLine);
