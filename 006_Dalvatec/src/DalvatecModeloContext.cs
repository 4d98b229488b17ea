namespace Dalvatec
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    
    public partial class DalvatecModeloContext : DbContext
    {
        /// <summary>
        /// Resolves the connection string named DalvatecModeloContext from the application config
        /// file.
        /// </summary>
        public DalvatecModeloContext()
            : base("name=DalvatecModeloContext")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First from building the model, so the mapping must come
            // from the named connection string's metadata.
            throw new UnintentionalCodeFirstException();
        }
    }
}
