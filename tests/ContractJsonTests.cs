/*
 * Checks that each bus contract survives serialization and deserialization with System.Text.Json's
 * default options and comes back equal. Records compare by value, so Assert.Equal on the
 * round-tripped copy catches any lost or altered property. Get-all responses are compared through
 * their Entities lists rather than as whole records. A record's equality compares a List<T> member
 * by reference, so two equal responses would still differ. The cases cover positional event
 * records, the parameterless is-up command, null entries and null properties.
 */
using System.Text.Json;
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using Xunit;

namespace dalrimex.ApplicationEvent.CustomFields.Tests;

/// <summary>
/// The domain events, get-all contracts and the is-up command cross the bus as JSON.
/// </summary>
public class ContractJsonTests
{
    /// <summary>
    /// Default options write property names as declared and enums as numbers. The null-forgiving
    /// operator covers Deserialize's nullable return, which is null only for a JSON null.
    /// </summary>
    private static T RoundTrip<T>(T value) => JsonSerializer.Deserialize<T>(JsonSerializer.Serialize(value))!;

    private static void AssertRoundTrips<T>(T value) => Assert.Equal(value, RoundTrip(value));

    [Fact]
    public void Bus_contracts_survive_a_json_round_trip()
    {
        AssertRoundTrips(new FormEvent.Created(Guid.NewGuid(), "Registration", 1, Guid.NewGuid()));
        AssertRoundTrips(new ItemEvent.Updated(Guid.NewGuid(), "Twin room", 2, Guid.NewGuid()));
        AssertRoundTrips(new ItemEvent.Deleted(Guid.NewGuid()));
        AssertRoundTrips(new Replication.SectionEvent.Updated(Guid.NewGuid(), "travel", "Travel", 4, DisplayScope.BackOffice, Guid.NewGuid()));
        AssertRoundTrips(new Replication.BlockEvent.Created(Guid.NewGuid(), "Hotel", 3, true, Guid.NewGuid()));
        AssertRoundTrips(new CustomFieldIsUp());

        // The null entry checks that a missing element in the list comes back as null and keeps
        // its position.
        var synchroFields = new Synchro.FieldGetAll.Response
        {
            Entities = { null, new() { Id = Guid.NewGuid(), Kind = FieldKind.Rating, Label = "Stars", Range = new RangeDto(1, 5) } }
        };
        var synchroFieldsBack = RoundTrip(synchroFields).Entities;
        Assert.Equal(synchroFields.Entities, synchroFieldsBack);
        // Slug is never set, so the empty string read back here is the Data record's initial value
        // carried through JSON, not a null.
        Assert.Equal(string.Empty, synchroFieldsBack[1]!.Slug);
        var synchroForms = new Synchro.FormGetAll.Response { Entities = { new() { Id = Guid.NewGuid(), Label = "Hotel", Order = 1 }, null } };
        Assert.Equal(synchroForms.Entities, RoundTrip(synchroForms).Entities);
        var synchroBlocks = new Synchro.BlockGetAll.Response { Entities = { new() { Label = "Travel", FormId = Guid.NewGuid() } } };
        Assert.Equal(synchroBlocks.Entities, RoundTrip(synchroBlocks).Entities);

        var sagaIds = new Saga.FieldGetAll.IdsResponse { Entities = { Guid.NewGuid(), Guid.NewGuid() } };
        Assert.Equal(sagaIds.Entities, RoundTrip(sagaIds).Entities);
        // Setting PlaceHolder to null explicitly checks that a null property round-trips as null.
        var sagaFields = new Saga.FieldGetAll.Response
        {
            Entities = { new() { Key = "diet", Kind = FieldKind.Radio, PlaceHolder = null, InheritsValueOfId = Guid.NewGuid(), DisplayScope = DisplayScope.Both } }
        };
        Assert.Equal(sagaFields.Entities, RoundTrip(sagaFields).Entities);
        var sagaBlocks = new Saga.BlockGetAll.Response { Entities = { new() { Label = "Hotel", IsBackOfficeOnly = true } } };
        Assert.Equal(sagaBlocks.Entities, RoundTrip(sagaBlocks).Entities);
    }
}
