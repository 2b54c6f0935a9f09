// Stand-in for the EF6 PostgreSQL provider (EntityFramework6.Npgsql), which no registry here serves.
namespace Npgsql {
    using System.Data;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.Common;
    using System.Data.Entity.Core.Common.CommandTrees;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.SqlServer;

    public class NpgsqlServices : DbProviderServices {
        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree) {
            // Only function trees work; others fail this cast, unlike the real provider, which
            // builds SQL for all trees.
            var tree = (DbFunctionCommandTree)commandTree;
            var command = new NpgsqlCommand(tree.EdmFunction.Name) { CommandType = CommandType.StoredProcedure };
            foreach (var parameter in tree.Parameters) {
                command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key });
            }
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection) {
            // Fixed here; the real provider reads the server version.
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) {
            return SqlProviderServices.Instance.GetProviderManifest(manifestToken);
        }
    }

    public class NpgsqlExecutionStrategy : DbExecutionStrategy {
        protected override bool ShouldRetryOn(System.Exception exception) {
            return exception is NpgsqlException npgsqlException && npgsqlException.IsTransient;
        }
    }

    public class NpgsqlConfiguration : DbConfiguration {
        public NpgsqlConfiguration() {
            SetProviderFactory("Npgsql", NpgsqlFactory.Instance);
            SetProviderServices("Npgsql", new NpgsqlServices());
            SetExecutionStrategy("Npgsql", () => new NpgsqlExecutionStrategy());
        }
    }
}
