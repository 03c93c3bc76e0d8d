/*
 * Entity Framework context for the connection string named PromoStandardEntities, exposing four
 * tables as DbSets. OnModelCreating throws UnintentionalCodeFirstException, so the model must come
 * from the mapping that this connection string names and not from Code First conventions.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace InventoryServiceFinal.App_Data
{
    public partial class PromoStandardEntities : DbContext
    {
        public PromoStandardEntities()
            : base("name=PromoStandardEntities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public virtual DbSet<tbl_Customer> tbl_Customer { get; set; }
        public virtual DbSet<tbl_zLogs> tbl_zLogs { get; set; }
        public virtual DbSet<tbl_Promostandard> tbl_Promostandard { get; set; }
        public virtual DbSet<tbl_Inventory> tbl_Inventory { get; set; }
    }
}
