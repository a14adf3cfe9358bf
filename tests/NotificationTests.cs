/*
 * Publishes root and replication events through MediatR and checks that each one reaches Recorder
 * intact and in publish order. xUnit creates a new class instance for each test, so every test
 * gets its own Received list and its own container. Assembly scanning registers Recorder for all
 * six event types it implements. The registered Received instance is what the container injects
 * into Recorder, so the tests assert on the same list the handlers fill. Each Publish is awaited
 * before the next, which fixes the recorded order.
 */
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace dalrimex.ApplicationEvent.CustomFields.Tests;

public class NotificationTests
{
    private readonly Received received = new();
    private readonly IMediator mediator;

    public NotificationTests()
    {
        // AddSingleton registers this exact list, so every resolved Recorder adds to the list the
        // assertions read, whatever lifetime MediatR gives the handler.
        mediator = new ServiceCollection()
            .AddSingleton(received)
            .AddMediatR(configuration => configuration.RegisterServicesFromAssemblyContaining<NotificationTests>())
            .BuildServiceProvider()
            .GetRequiredService<IMediator>();
    }

    [Fact]
    public async Task Field_events_reach_their_handlers_with_every_value()
    {
        var created = new FieldEvent.Created(Guid.NewGuid(), FieldKind.Slider, "age", "Age", "Your age", "In years", "", 3, true,
            null, null, null, false, new RangeDto(18, 99), null, null, null, null, Orientation.Horizontal, null, null, Guid.NewGuid());
        var updated = new FieldEvent.Updated(created.Id, FieldKind.Date, "arrival", "Arrival", "", "", "", 4, false,
            null, DateKind.DateOnly, "calendar", null, null, null, null, null, null, null, null, null, created.BlockId);
        var deleted = new FieldEvent.Deleted(created.Id);

        await mediator.Publish(created);
        await mediator.Publish(updated);
        await mediator.Publish(deleted);

        // Comparing with an INotification array checks both the order of the events and each
        // recorded event's values.
        Assert.Equal(new INotification[] { created, updated, deleted }, received);
        // This passes with a fresh RangeDto only because RangeDto compares by value.
        Assert.Equal(new RangeDto(18, 99), ((FieldEvent.Created)received[0]).Range);
    }

    [Fact]
    public async Task Replication_events_reach_their_handlers_and_deconstruct_in_constructor_order()
    {
        // The replication field event takes more positional values than the root one, ending with
        // the display scope, a Guid and a nullable last value.
        var field = new Replication.FieldEvent.Created(Guid.NewGuid(), FieldKind.Select, "diet", "Diet", "", "", "", 1, false, "",
            null, "", null, new RangeDto(), "", "", null, null, Orientation.Vertical, true, "", false, DisplayScope.Both, Guid.NewGuid(), null);
        var form = new Replication.FormEvent.Created(Guid.NewGuid(), Scope.Speaker, "Talk details", "talk", 2, DisplayScope.FrontOffice, Guid.NewGuid());
        var item = new Replication.ItemEvent.Created(Guid.NewGuid(), "vegan", "Vegan", 5, Guid.NewGuid(), null);

        await mediator.Publish(field);
        await mediator.Publish(form);
        await mediator.Publish(item);

        Assert.Equal(new INotification[] { field, form, item }, received);
        // Deconstruction follows the primary constructor's parameter order, so this pins the
        // positions of same-typed neighbours such as label and key. Swapping two of them would
        // still pass plain record equality.
        var (formId, scope, label, key, order, displayScope, operationId) = (Replication.FormEvent.Created)received[1];
        Assert.Equal((form.Id, Scope.Speaker, "Talk details", "talk", (ushort)2, DisplayScope.FrontOffice, form.OperationId),
            (formId, scope, label, key, order, displayScope, operationId));
        // Discards skip the id, order and the Guid before the last position. The parent item id is
        // the final parameter and is null here.
        var (_, itemKey, itemLabel, _, _, parentItemId) = (Replication.ItemEvent.Created)received[2];
        Assert.Equal(("vegan", "Vegan", (Guid?)null), (itemKey, itemLabel, parentItemId));
    }
}

/// <summary>
/// A named list type, so the container can resolve it by type for Recorder's constructor.
/// </summary>
public class Received : List<INotification>;

/// <summary>
/// One handler class serves six notification types, and MediatR registers it once for each
/// interface.
/// </summary>
public class Recorder(Received received) :
    INotificationHandler<FieldEvent.Created>, INotificationHandler<FieldEvent.Updated>, INotificationHandler<FieldEvent.Deleted>,
    INotificationHandler<Replication.FieldEvent.Created>, INotificationHandler<Replication.FormEvent.Created>,
    INotificationHandler<Replication.ItemEvent.Created>
{
    /// <summary>
    /// Shared by every Handle overload. It appends in call order and finishes synchronously.
    /// </summary>
    private Task Record(INotification notification)
    {
        received.Add(notification);
        return Task.CompletedTask;
    }

    public Task Handle(FieldEvent.Created notification, CancellationToken cancellationToken) => Record(notification);
    public Task Handle(FieldEvent.Updated notification, CancellationToken cancellationToken) => Record(notification);
    public Task Handle(FieldEvent.Deleted notification, CancellationToken cancellationToken) => Record(notification);
    public Task Handle(Replication.FieldEvent.Created notification, CancellationToken cancellationToken) => Record(notification);
    public Task Handle(Replication.FormEvent.Created notification, CancellationToken cancellationToken) => Record(notification);
    public Task Handle(Replication.ItemEvent.Created notification, CancellationToken cancellationToken) => Record(notification);
}
