/*
 * Enum with no named values; App.OnNetworkError takes one and ignores it.
 */
namespace com.torvinex.network {
    public enum NetworkErrorType {
    }
}
