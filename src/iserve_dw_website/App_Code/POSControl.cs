// Other pages of the site use these; this page only constructs them.
namespace POSMySQL.POSControl
{
    /// <summary>
    /// Has no members, so constructing one yields an object with no state.
    /// </summary>
    public class CDBUtil
    {
    }
}

namespace InventoryStockCount
{
    public class ProductLevel
    {
    }

    public class Material
    {
    }
}
