/*
 * Enumerations classifying custom fields by input kind, attached entity, date granularity, display
 * location and layout orientation; members take implicit values from zero in declaration order, so
 * reordering changes stored numbers.
 */
namespace dalrimex.ApplicationEvent.CustomFields.Enums;

public enum FieldKind
{
    CheckBox,
    Date,
    Email,
    Numeric,
    Rating,
    Slider,
    Switch,
    Text,
    TextArea,
    Upload,
    CheckBoxList,
    Radio,
    Select,
    ToggleList,
    Html
}

public enum Scope
{
    Contact,
    Participant,
    Faculty,
    Chair,
    Speaker,
    Session,
    Presentation
}

public enum DateKind
{
    DateTime,
    DateOnly,
    TimeOnly
}

public enum DisplayScope
{
    BackOffice,
    FrontOffice,
    Both
}

public enum Orientation
{
    Horizontal,
    Vertical
}
