namespace Quanevio.Reward
{
    /// <summary>
    /// A reward that a user can earn.
    /// </summary>
    public class RewardDto
    {
        public string Id { get; set; }
    }

    /// <summary>
    /// A reward that was awarded to a user.
    /// </summary>
    public class AwardedRewardDto
    {
        public string Id { get; set; }
    }

    /// <summary>
    /// An activity that led to a reward being awarded.
    /// </summary>
    public class SourceActivityDto
    {
        public string Id { get; set; }
    }
}
