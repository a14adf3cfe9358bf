// Stand-in for the maker's dalrimex.Core.Extensions.Persistence package: snake-cases a
// schema-qualified name part by part, keeping the dots ("custom_fields.FieldKind" gives
// "custom_fields.field_kind"), with Npgsql's own translator doing each part.
using Npgsql.NameTranslation;

namespace dalrimex.Core.Extensions.Persistence;

public static class StringExtensions
{
    public static string ToSnakeCase(this string value) =>
        string.Join('.', value.Split('.').Select(part => NpgsqlSnakeCaseNameTranslator.ConvertToSnakeCase(part)));
}
