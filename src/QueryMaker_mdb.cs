/*
 * Declares an empty class that holds no state and has only a parameterless constructor.
 */
namespace DBManager
{
    public class QueryMaker_mdb
    {
        public QueryMaker_mdb()
        {
        }
    }
}
