using System.Collections.Generic;
using dalrimex.ApplicationEvent.CustomFields.Enums;

namespace dalrimex.ApplicationEvent.CustomFields
{
    public static class CustomField
    {
        public static IReadOnlyCollection<FieldKind> WithoutValueFieldKinds { get; } = new List<FieldKind> { FieldKind.Html };

        /// <summary>
        /// A new dictionary is built on every access.
        /// </summary>
        public static IReadOnlyDictionary<Scope, IEnumerable<Scope>> Inheritance => new Dictionary<Scope, IEnumerable<Scope>>
        {
            [Scope.Participant] = new List<Scope> { Scope.Contact },
            [Scope.Faculty] = new List<Scope> { Scope.Participant },
            [Scope.Chair] = new List<Scope> { Scope.Faculty },
            [Scope.Speaker] = new List<Scope> { Scope.Faculty }
        };

        /// <summary>
        /// Returns only direct parents, so Chair yields Faculty, not Participant. A scope with no
        /// entry, such as Contact, has no parents.
        /// </summary>
        public static IEnumerable<Scope> Inherits(this Scope scope)
        {
            return Inheritance.GetValueOrDefault(scope, new List<Scope>());
        }
    }
}
