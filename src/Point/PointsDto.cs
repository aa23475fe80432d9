namespace Quanevio.Point
{
    /// <summary>
    /// A point type, as part of a user's points.
    /// </summary>
    public class PointDto
    {
        public string Id { get; set; }
    }
}
