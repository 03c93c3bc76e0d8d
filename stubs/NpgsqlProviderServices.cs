// Stand-in for SQL Server's EF6 provider (System.Data.Entity.SqlServer): no EF6 provider for
// PostgreSQL is served, so this small one turns the command trees that the service produces
// (its LINQ queries and the insert into tbl_zLogs) into PostgreSQL SQL, every value a parameter,
// and runs them through Npgsql. A tree it does not know is refused with NotSupportedException.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;
using Npgsql;

namespace Stubs
{
    public sealed class NpgsqlProviderServices : DbProviderServices
    {
        public static readonly NpgsqlProviderServices Instance = new NpgsqlProviderServices();

        /// <summary>
        /// Only query and insert command trees are translated: Generate throws
        /// NotSupportedException for any other kind, such as update, delete or function trees,
        /// which SQL Server's EF6 provider does generate SQL for.
        /// </summary>
        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = new NpgsqlCommand();
            command.CommandText = new NpgsqlSqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(command);
        }

        /// <summary>
        /// The connection argument is ignored and the fixed token is returned without contacting
        /// the server, unlike SQL Server's provider, which derives its manifest token from the
        /// server's version.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return NpgsqlProviderManifest.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new NpgsqlProviderManifest();
        }
    }

    public sealed class NpgsqlProviderManifest : DbXmlEnabledProviderManifest
    {
        public const string Token = "15";

        /// <summary>
        /// The manifest declares only five store types and no store functions, unlike SQL Server's
        /// provider manifest, which declares many of both.
        /// </summary>
        const string Manifest = @"<ProviderManifest Namespace='Npgsql' xmlns='http://schemas.microsoft.com/ado/2006/04/edm/providermanifest'>
  <Types>
    <Type Name='int4' PrimitiveTypeKind='Int32' />
    <Type Name='int2' PrimitiveTypeKind='Int16' />
    <Type Name='numeric' PrimitiveTypeKind='Decimal'>
      <FacetDescriptions>
        <Precision Minimum='1' Maximum='1000' DefaultValue='28' Constant='false' />
        <Scale Minimum='0' Maximum='1000' DefaultValue='0' Constant='false' />
      </FacetDescriptions>
    </Type>
    <Type Name='text' PrimitiveTypeKind='String'>
      <FacetDescriptions>
        <MaxLength DefaultValue='1073741823' Constant='true' />
        <Unicode DefaultValue='true' Constant='true' />
        <FixedLength DefaultValue='false' Constant='true' />
      </FacetDescriptions>
    </Type>
    <Type Name='timestamp' PrimitiveTypeKind='DateTime'>
      <FacetDescriptions>
        <Precision Minimum='0' Maximum='6' DefaultValue='6' Constant='false' />
      </FacetDescriptions>
    </Type>
  </Types>
  <Functions />
</ProviderManifest>";

        public NpgsqlProviderManifest() : base(XmlReader.Create(new StringReader(Manifest)))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == kind));
        }

        /// <summary>
        /// Every information type throws here, so this manifest supplies none of the store schema
        /// definition or mapping XML that SQL Server's provider manifest returns.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new NotSupportedException(informationType);
        }
    }

    class NpgsqlSqlGenerator
    {
        readonly NpgsqlCommand command;

        public NpgsqlSqlGenerator(NpgsqlCommand command)
        {
            this.command = command;
        }

        public string Generate(DbCommandTree tree)
        {
            foreach (var parameter in tree.Parameters)
                AddParameter(parameter.Key, parameter.Value, null);

            var query = tree as DbQueryCommandTree;
            if (query != null)
                return Sql(query.Query);

            var insert = tree as DbInsertCommandTree;
            if (insert == null)
                throw new NotSupportedException(tree.CommandTreeKind.ToString());
            var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
            var returning = insert.Returning as DbNewInstanceExpression;
            return "INSERT INTO " + Sql(insert.Target.Expression)
                + " (" + string.Join(", ", clauses.Select(c => Column(c.Property))) + ")"
                + " VALUES (" + string.Join(", ", clauses.Select(c => Sql(c.Value))) + ")"
                + (returning == null ? "" : " RETURNING " + string.Join(", ", returning.Arguments.Select(Column)));
        }

        string Sql(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    var set = ((DbScanExpression)e).Target;
                    return (set.Schema == null ? "" : Quote(set.Schema) + ".") + Quote(set.Table ?? set.Name);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return "SELECT * FROM " + From(filter.Input) + " WHERE " + Sql(filter.Predicate);
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    var row = (DbNewInstanceExpression)project.Projection;
                    var names = ((RowType)row.ResultType.EdmType).Properties;
                    return "SELECT " + string.Join(", ", row.Arguments.Select((a, i) => Sql(a) + " AS " + Quote(names[i].Name)))
                        + " FROM " + From(project.Input);
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    return Sql(property.Instance) + "." + Quote(property.Property.Name);
                case DbExpressionKind.VariableReference:
                    return Quote(((DbVariableReferenceExpression)e).VariableName);
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Constant:
                    var constant = (DbConstantExpression)e;
                    return "@" + AddParameter("c" + command.Parameters.Count, constant.ResultType, constant.Value);
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.Equals:
                    return Binary(e, " = ");
                case DbExpressionKind.NotEquals:
                    return Binary(e, " <> ");
                case DbExpressionKind.GreaterThan:
                    return Binary(e, " > ");
                case DbExpressionKind.And:
                    return Binary(e, " AND ");
                case DbExpressionKind.Or:
                    return Binary(e, " OR ");
                case DbExpressionKind.Not:
                    return "(NOT " + Sql(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.IsNull:
                    return "(" + Sql(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.Function:
                    var function = (DbFunctionExpression)e;
                    // IndexOf(toFind, toSearch), 1-based and 0 when absent: what String.Contains turns into
                    if (function.Function.FullName == "Edm.IndexOf")
                        return "strpos(" + Sql(function.Arguments[1]) + ", " + Sql(function.Arguments[0]) + ")";
                    throw new NotSupportedException(function.Function.FullName);
                default:
                    throw new NotSupportedException(e.ExpressionKind.ToString());
            }
        }

        string Binary(DbExpression e, string op)
        {
            var binary = (DbBinaryExpression)e;
            return "(" + Sql(binary.Left) + op + Sql(binary.Right) + ")";
        }

        string From(DbExpressionBinding input)
        {
            var source = Sql(input.Expression);
            return (input.Expression.ExpressionKind == DbExpressionKind.Scan ? source : "(" + source + ")") + " AS " + Quote(input.VariableName);
        }

        static string Column(DbExpression e)
        {
            return Quote(((DbPropertyExpression)e).Property.Name);
        }

        static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        string AddParameter(string name, TypeUsage type, object value)
        {
            var kind = ((PrimitiveType)type.EdmType).PrimitiveTypeKind;
            command.Parameters.Add(new NpgsqlParameter(name, (DbType)Enum.Parse(typeof(DbType), kind.ToString())) { Value = value ?? DBNull.Value });
            return name;
        }
    }
}
