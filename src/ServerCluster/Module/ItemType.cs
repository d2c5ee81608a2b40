/*
 * Lists the item kinds with lowercase names, numbered from 0 in declaration order.
 */
namespace PELDEBEX.ServerCluster.Module
{
    public enum ItemType
    {
        email,
        scan,
        calendar,
        note,
        document,
        task
    }
}
