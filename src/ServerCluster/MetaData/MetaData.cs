/*
 * Declares the contracts for entity metadata, an order index and a data type, and for auto items
 * that expose a name. It also lists the data types that such metadata can report.
 */
namespace PELDEBEX.ServerCluster.MetaData
{
    public interface IEntityMeta
    {
        int OrderIndex { get; }
        DataType DataType { get; }
    }

    public interface IEntityAutoItem
    {
        string ItemName { get; }
    }

    public enum DataType
    {
        String,
        Date,
        Time,
        DateTime,
        UTCDateTime,
        Boolean,
        Double,
        Money,
        MultiCodeTable
    }
}
