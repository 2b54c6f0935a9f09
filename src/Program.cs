/*
 * Calls each stored-procedure wrapper once through a single context, in this order: select all,
 * insert, update ID 1, delete ID 1, then select ID 1.
 */
namespace StoreEF_Example
{
    using System.Data.Entity.Core.Objects;

    class Program
    {
        static void Main(string[] args)
        {

            PersonDBEntities pdb = new PersonDBEntities();

            ObjectResult<Persons_SelectAll_Result> persons = pdb.Persons_SelectAll();
            pdb.Persons_Insert("علی","کریمی",29);
            pdb.Persons_Update(1,"علی","کریمی",30);
            pdb.Persons_DeleteRow(1);
            var row = pdb.Persons_SelectRow(1);


        }
    }
}
