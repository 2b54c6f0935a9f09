/*
 * Entity class the Persons DbSet maps, one instance per table row.
 */
namespace StoreEF_Example
{
    public class Persons
    {
        public int PersonID { get; set; }
        public string PersonName { get; set; }
        public string PersonFamily { get; set; }
        public int PersonAge { get; set; }
    }
}
