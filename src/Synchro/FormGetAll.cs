/*
 * Pairs a memberless request with a list of nullable Data items, whose Order and OperationId are
 * init-only while Id and Label stay settable.
 */
using dalrimex.Bus.Saga;

namespace dalrimex.ApplicationEvent.CustomFields.Synchro;
public static class FormGetAll
{
  public record Command;

  public record Response : EntityResponseGetAllBase<Data?>;

  public record Data
  {
    public Guid Id { get; set; }
    public string Label { get; set; } = string.Empty;
    public ushort Order { get; init; }
    public Guid OperationId { get; init; }
  }
}
