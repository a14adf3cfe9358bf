/*
 * Saves FieldRow instances through the example's FieldsContext and reads them back. It then
 * queries information_schema to check that every enum column has the schema's snake_case enum
 * type, and that the stored labels are the snake_case forms of the member names.
 */
using dalrimex.ApplicationEvent.CustomFields.Enums;
using Microsoft.EntityFrameworkCore;
using Npgsql;
using Xunit;

namespace dalrimex.ApplicationEvent.CustomFields.Tests;

/// <summary>
/// Runs against the PostgreSQL server that .ci/run starts, named by CUSTOM_FIELDS_DB, through the example's
/// FieldsContext.
/// </summary>
public class EnumMappingTests
{
    [Fact]
    public async Task Enums_are_stored_as_the_schemas_enum_types_and_read_back()
    {
        var connectionString = Environment.GetEnvironmentVariable("CUSTOM_FIELDS_DB")
            ?? throw new InvalidOperationException("CUSTOM_FIELDS_DB is not set: run the tests with `bash .ci/run`, which starts PostgreSQL.");
        var dataSourceBuilder = new NpgsqlDataSourceBuilder(connectionString);
        dataSourceBuilder.RegisterCustomFieldEnums(FieldsContext.Schema);
        await using var dataSource = dataSourceBuilder.Build();
        var saved = new[]
        {
            new FieldRow { Kind = FieldKind.CheckBoxList, Orientation = Orientation.Vertical, Scope = Scope.Chair, DisplayScope = DisplayScope.Both },
            new FieldRow { Kind = FieldKind.Date, DateKind = DateKind.TimeOnly, Scope = Scope.Contact, DisplayScope = DisplayScope.FrontOffice }
        };
        await using (var db = new FieldsContext(dataSource))
        {
            // Dropping and recreating the database leaves the table holding only these two rows,
            // with Ids starting afresh. Otherwise rows from earlier runs would make the later
            // comparison fail.
            await db.Database.EnsureDeletedAsync();
            await db.Database.EnsureCreatedAsync();
            db.Fields.AddRange(saved);
            await db.SaveChangesAsync();
        }

        await using (var db = new FieldsContext(dataSource))
        {
            // FieldRow compares by value. SaveChanges writes the generated Ids back onto the saved
            // instances, so Id takes part in the match.
            Assert.Equal(saved, await db.Fields.OrderBy(field => field.Id).ToListAsync());
        }
        // The USER-DEFINED data type picks out the enum columns. The column names stay as
        // declared, because the model snake-cases only the enum type names, for example Kind
        // becomes custom_fields.field_kind.
        await using var columns = dataSource.CreateCommand(
            "select column_name || ' ' || udt_schema || '.' || udt_name from information_schema.columns where table_name = 'Fields' and data_type = 'USER-DEFINED' order by column_name");
        Assert.Equal(
            new[] { "DateKind custom_fields.date_kind", "DisplayScope custom_fields.display_scope", "Kind custom_fields.field_kind",
                "Orientation custom_fields.orientation", "Scope custom_fields.scope" },
            await ReadStrings(columns));
        // Casting to text yields the stored enum label, so FieldKind.CheckBoxList reads back as
        // check_box_list.
        await using var labels = dataSource.CreateCommand("select \"Kind\"::text from \"Fields\" order by \"Id\"");
        Assert.Equal(new[] { "check_box_list", "date" }, await ReadStrings(labels));
    }

    /// <summary>
    /// Collects the first column of each row as a string, in the order the query returns them.
    /// </summary>
    private static async Task<List<string>> ReadStrings(NpgsqlCommand command)
    {
        await using var reader = await command.ExecuteReaderAsync();
        var values = new List<string>();
        while (await reader.ReadAsync()) values.Add(reader.GetString(0));
        return values;
    }
}
