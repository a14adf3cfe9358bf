/*
 * Groups a memberless request record with the list response it returns, and that response's items
 * are nullable Data records, so readers must allow for null entries. In Data, the string
 * properties start empty rather than null, while the nullable properties stay null until they are
 * set.
 */
using dalrimex.ApplicationEvent.CustomFields.Dtos;
using dalrimex.ApplicationEvent.CustomFields.Enums;
using dalrimex.Bus.Saga;
namespace dalrimex.ApplicationEvent.CustomFields.Synchro;

public static class FieldGetAll
{
  /// <summary>
  /// Has no members, so a request cannot narrow or filter the result.
  /// </summary>
  public record Command;

  public record Response : EntityResponseGetAllBase<Data?>;

  public record Data
  {
    public Guid Id { get; set; }
    public FieldKind Kind { get; set; }
    public string Slug { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
    public string PlaceHolder { get; set; } = string.Empty;
    public string Tooltip { get; set; } = string.Empty;
    public string Legend { get; set; } = string.Empty;
    /// <summary>
    /// Being a ushort, Order ranges from 0 to 65535 and can never be negative.
    /// </summary>
    public ushort Order { get; set; }
    public bool Required { get; set; }

    public string Regex { get; set; } = string.Empty;

    public DateKind? DateKind { get; set; }

    public string? Icon { get; set; }
    public bool? Decimal { get; set; }
    public RangeDto? Range { get; set; }

    public string? EmptyIcon { get; set; }
    public string? FilledIcon { get; set; }

    public int? Number { get; set; }
    public int? Rows { get; set; }
    public Orientation? Orientation { get; set; }
    public bool? IsMultiSelect { get; set; }
    public string? Text { get; set; }
    public Guid BlockId { get; set; }
  }
}
