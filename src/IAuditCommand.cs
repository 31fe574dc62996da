/*
 * Interface that declares no members, in the rpc namespace.
 */
namespace com.torvinex.rpc {
    public interface IAuditCommand {
    }
}
