// A caller's part: stores two custom fields through the library's PostgreSQL enum mapping, publishes a
// field event through MediatR and prints each scope's direct parents. The README's command runs it.
using dalrimex.ApplicationEvent.CustomFields;
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Npgsql;

// Reads the connection string from the environment and throws at once when it is missing, so the
// example never falls back to a default server.
var connectionString = Environment.GetEnvironmentVariable("CUSTOM_FIELDS_DB")
    ?? throw new InvalidOperationException("CUSTOM_FIELDS_DB is not set: run the example with the README's command, which starts PostgreSQL.");
var dataSourceBuilder = new NpgsqlDataSourceBuilder(connectionString);
// The enum mappings go on the builder before Build, because the built data source carries the
// mappings it was built with. The schema name matches the one passed to UseCustomFieldsEnums, so
// the driver and the model name the same database types.
dataSourceBuilder.RegisterCustomFieldEnums(FieldsContext.Schema);
await using var dataSource = dataSourceBuilder.Build();
// Writing in one context and reading in a second makes the printed rows come from the database
// rather than from the first context's change tracker.
await using (var db = new FieldsContext(dataSource))
{
    // EnsureCreatedAsync does nothing when the database already exists, so each later run appends
    // these two rows to the existing table.
    await db.Database.EnsureCreatedAsync();
    // Orientation is not nullable, so the first row stores that enum's default value, while the
    // second row's nullable DateKind stays null.
    db.Fields.AddRange(
        new FieldRow { Label = "Arrival", Kind = FieldKind.Date, DateKind = DateKind.DateOnly, Scope = Scope.Participant, DisplayScope = DisplayScope.Both },
        new FieldRow { Label = "Topics", Kind = FieldKind.CheckBoxList, Orientation = Orientation.Vertical, Scope = Scope.Speaker, DisplayScope = DisplayScope.BackOffice });
    await db.SaveChangesAsync();
}
await using (var db = new FieldsContext(dataSource))
{
    // Ordering by Id gives a stable print order across runs.
    foreach (var field in await db.Fields.OrderBy(field => field.Id).ToListAsync())
        Console.WriteLine($"saved: {field}");
}

// The bare service collection holds only MediatR and the handlers scanned from this assembly,
// which is how PrintCreatedField gets registered.
var mediator = new ServiceCollection()
    .AddMediatR(configuration => configuration.RegisterServicesFromAssemblyContaining<PrintCreatedField>())
    .BuildServiceProvider()
    .GetRequiredService<IMediator>();
// Publish hands the event to every registered handler of FieldEvent.Created. The arguments are
// positional in the record's constructor order, and both Guids are new on each run.
await mediator.Publish(new FieldEvent.Created(Guid.NewGuid(), FieldKind.Rating, "stars", "Stars", "", "", "", 1, false,
    null, null, null, null, new RangeDto(1, 5), "star-empty", "star-full", null, null, null, null, null, Guid.NewGuid()));

// Only scopes that have a key in Inheritance are printed here.
foreach (var scope in CustomField.Inheritance.Keys)
    Console.WriteLine($"{scope} inherits from {string.Join(", ", scope.Inherits())}");

public class PrintCreatedField : INotificationHandler<FieldEvent.Created>
{
    public Task Handle(FieldEvent.Created field, CancellationToken cancellationToken)
    {
        Console.WriteLine($"handler received: {field.Label} ({field.Kind}, {field.Range})");
        return Task.CompletedTask;
    }
}

public record FieldRow
{
    public int Id { get; set; }
    public string Label { get; set; } = string.Empty;
    public FieldKind Kind { get; set; }
    public DateKind? DateKind { get; set; }
    public Orientation Orientation { get; set; }
    public Scope Scope { get; set; }
    public DisplayScope DisplayScope { get; set; }
}

public class FieldsContext(NpgsqlDataSource dataSource) : DbContext
{
    public const string Schema = "custom_fields";

    public DbSet<FieldRow> Fields => Set<FieldRow>();

    /// <summary>
    /// Every context built on this shared data source gets the enum mappings registered on its
    /// builder.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder options) => options.UseNpgsql(dataSource);

    protected override void OnModelCreating(ModelBuilder modelBuilder) => modelBuilder.UseCustomFieldsEnums(Schema);
}
