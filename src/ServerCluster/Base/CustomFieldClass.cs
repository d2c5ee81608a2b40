/*
 * Holds one constant, the custom-field column prefix "CF".
 */
namespace PELDEBEX.ServerCluster.Base
{
    public class CustomFieldClass
    {
        public const string ColumnPrefix = "CF";
    }
}
