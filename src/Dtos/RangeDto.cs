/*
 * Holds an integer lower and upper bound; the empty constructor leaves both at zero until the
 * setters assign them.
 */
namespace dalrimex.ApplicationEvent.CustomFields.Dtos
{
    public record RangeDto
    {
        public RangeDto() { }
        public RangeDto(int lowerBound, int upperBound)
        {
            this.LowerBound = lowerBound;
            this.UpperBound = upperBound;
        }
        public int LowerBound { get; set; }

        public int UpperBound { get; set; }
    }
}
