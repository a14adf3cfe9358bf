using dalrimex.ApplicationEvent.CustomFields.Enums;
using Xunit;

namespace dalrimex.ApplicationEvent.CustomFields.Tests;

public class CustomFieldRulesTests
{
    [Fact]
    public void Html_has_no_value_and_scopes_inherit_their_direct_parents_only()
    {
        Assert.Equal(new[] { FieldKind.Html }, CustomField.WithoutValueFieldKinds);
        Assert.Equal(new[] { Scope.Faculty }, Scope.Chair.Inherits());
        Assert.Equal(new[] { Scope.Contact }, Scope.Participant.Inherits());
    }

    [Fact]
    public void Contact_has_no_parents_entry()
    {
        Assert.Throws<KeyNotFoundException>(() => Scope.Contact.Inherits());
    }
}
