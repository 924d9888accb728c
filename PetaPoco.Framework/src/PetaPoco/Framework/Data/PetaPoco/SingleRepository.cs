/*
 * Fills in the inherited connection string name at construction, so callers need not assign it.
 */
namespace PetaPoco.Framework.Data.PetaPoco
{
    public class SingleRepository<T> : PetaPocoRepository<T> where T : new()
    {
        public SingleRepository()
        {
            // Set here because every Db access builds a new Database from this name.
            ConnectionStringName = SingleDbFactory.GetKeyFrom(this);
        }
    }
}
