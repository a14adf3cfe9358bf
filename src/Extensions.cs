/*
 * Registers the same five custom-field enums with PostgreSQL in two places: the Npgsql data
 * source, which maps each enum to a named database type, and the EF Core model, which declares
 * those types in a schema. Both methods should get the same schema.
 */
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.Core.Extensions.Persistence;
using Microsoft.EntityFrameworkCore;
using Npgsql;

namespace dalrimex.ApplicationEvent.CustomFields
{
    public static class Extensions
    {
        public static void RegisterCustomFieldEnums(this NpgsqlDataSourceBuilder dataSourceBuilder, string schema)
        {
            // Each type name joins the schema and the enum name before ToSnakeCase; null leaves
            // member-label naming to the builder's default.
            dataSourceBuilder.MapEnum<FieldKind>(
                $"{schema}.FieldKind".ToSnakeCase(),
                null);

            dataSourceBuilder.MapEnum<DateKind>(
                $"{schema}.DateKind".ToSnakeCase(),
                null);

            dataSourceBuilder.MapEnum<Orientation>(
                $"{schema}.Orientation".ToSnakeCase(),
                null);

            dataSourceBuilder.MapEnum<Scope>(
                $"{schema}.Scope".ToSnakeCase(),
                null);

            dataSourceBuilder.MapEnum<DisplayScope>(
                $"{schema}.DisplayScope".ToSnakeCase(),
                null);
        }

        /// <summary>
        /// Declares each enum as a PostgreSQL type in the schema for EF Core; this list must match
        /// RegisterCustomFieldEnums.
        /// </summary>
        public static void UseCustomFieldsEnums(this ModelBuilder modelBuilder, string schema)
        {
            modelBuilder.HasPostgresEnum<FieldKind>(schema);

            modelBuilder.HasPostgresEnum<DateKind>(schema);

            modelBuilder.HasPostgresEnum<Orientation>(schema);

            modelBuilder.HasPostgresEnum<Scope>(schema);

            modelBuilder.HasPostgresEnum<DisplayScope>(schema);
        }
    }
}
