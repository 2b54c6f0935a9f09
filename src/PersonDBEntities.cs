/*
 * Exposes a person table and five stored procedures through one Entity Framework context. Each
 * wrapper method turns its arguments into named ObjectParameters, then runs the procedure by name
 * through the underlying ObjectContext. Write procedures return an int, and read procedures return
 * rows mapped onto result classes. The methods share only the context, so they can be called in
 * any order.
 */
namespace StoreEF_Example {
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public class PersonDBEntities : DbContext {
        /// <summary>
        /// The name= prefix makes Entity Framework look up a connection string called
        /// PersonDBEntities in the application configuration and fail if none exists, instead of
        /// treating the text as a database name.
        /// </summary>
        public PersonDBEntities() : base("name=PersonDBEntities") {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder) {
            // Entity Framework calls this only when it would build the model from code classes;
            // throwing blocks that, so the model must come from the connection string's metadata.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Persons> Persons { get; set; }

        public virtual int Persons_DeleteRow(Nullable<int> personID) {
            // A null ID still yields a PersonID parameter, typed int with no value, so the
            // procedure receives NULL rather than a missing argument.
            var personIDParameter = personID.HasValue ?
                new ObjectParameter("PersonID", personID) :
                new ObjectParameter("PersonID", typeof(int));
            ObjectContext objectContext = ((IObjectContextAdapter)this).ObjectContext;
            // Runs at once and returns the affected-row count the provider reports.
            return objectContext.ExecuteFunction("Persons_DeleteRow", personIDParameter);
        }

        public virtual int Persons_Insert(string personName, string personFamily, Nullable<int> personAge) {
            // Only a null reference becomes a typed NULL parameter; an empty string is sent as a
            // value.
            var personNameParameter = personName != null ?
                new ObjectParameter("PersonName", personName) :
                new ObjectParameter("PersonName", typeof(string));
    
            var personFamilyParameter = personFamily != null ?
                new ObjectParameter("PersonFamily", personFamily) :
                new ObjectParameter("PersonFamily", typeof(string));
    
            var personAgeParameter = personAge.HasValue ?
                new ObjectParameter("PersonAge", personAge) :
                new ObjectParameter("PersonAge", typeof(int));
            ObjectContext objectContext = ((IObjectContextAdapter)this).ObjectContext;
            return objectContext.ExecuteFunction("Persons_Insert", personNameParameter, personFamilyParameter, personAgeParameter);
        }

        public virtual ObjectResult<Persons_SelectAll_Result> Persons_SelectAll() {
            ObjectContext objectContext = ((IObjectContextAdapter)this).ObjectContext;
            // The procedure runs now, but rows are read while the ObjectResult is enumerated, and
            // it can be enumerated only once.
            return objectContext.ExecuteFunction<Persons_SelectAll_Result>("Persons_SelectAll");
        }

        public virtual ObjectResult<Persons_SelectRow_Result> Persons_SelectRow(Nullable<int> personID) {
            var personIDParameter = personID.HasValue ?
                new ObjectParameter("PersonID", personID) :
                new ObjectParameter("PersonID", typeof(int));
            ObjectContext objectContext = ((IObjectContextAdapter)this).ObjectContext;
            return objectContext.ExecuteFunction<Persons_SelectRow_Result>("Persons_SelectRow", personIDParameter);
        }

        public virtual int Persons_Update(Nullable<int> personID, string personName, string personFamily, Nullable<int> personAge) {
            var personIDParameter = personID.HasValue ?
                new ObjectParameter("PersonID", personID) :
                new ObjectParameter("PersonID", typeof(int));
    
            var personNameParameter = personName != null ?
                new ObjectParameter("PersonName", personName) :
                new ObjectParameter("PersonName", typeof(string));
    
            var personFamilyParameter = personFamily != null ?
                new ObjectParameter("PersonFamily", personFamily) :
                new ObjectParameter("PersonFamily", typeof(string));
    
            var personAgeParameter = personAge.HasValue ?
                new ObjectParameter("PersonAge", personAge) :
                new ObjectParameter("PersonAge", typeof(int));
            ObjectContext objectContext = ((IObjectContextAdapter)this).ObjectContext;
            // All four parameters are always sent, so a null name or age reaches the procedure as
            // NULL.
            return objectContext.ExecuteFunction("Persons_Update", personIDParameter, personNameParameter, personFamilyParameter, personAgeParameter);
        }
    }
}
