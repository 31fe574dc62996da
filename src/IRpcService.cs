namespace com.torvinex.rpc {
    /// <summary>
    /// A service is driven by its owning RpcServices, which forwards the app's pause, resume and
    /// update cycle to it.
    /// </summary>
    public interface IRpcService {
        /**
            The owner of the service
        */
        RpcServices Parent {get;set;}

        /**
            The app is resuming.
        */
        void OnResume();
        
        /**
            The app is pausing.
        */
        void OnPause();

        /**
            normal update cycle
        */
        void Update();
    }
}
